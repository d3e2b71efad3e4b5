/*
 * Two-constituent material whose fiber and matrix sit directly under each condition node. Both
 * constructors end by setting every environment's lamina, fiber and matrix laws to Trans23, after
 * the base constructor has done all XML reading. During that reading, ProcessXmlRoot takes the
 * fiber volume fraction, and ProcessXmlTemp fills the current environment's strengths, optional
 * shear stress-strain curve, critical invariants and fracture values. It also notes old-style
 * onset criteria, which trigger a warning dialog. IsValid gathers every problem into one message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace QuateRia
{
  public class Uni : Material
  {
    #region fields
    /// <summary>
    /// Set during parsing when any environment's critical_invariants node has a max_shear or beta
    /// child. The value is ORed across environments, so at most one dialog appears after loading.
    /// </summary>
    bool OldOnsetCrit;
    #endregion fields

    #region properties
    public override string  MaterialType
    {
      get  { return Properties.Resources.msgUniComposite; }
    }

    public override int  NCons
    {
      get  { return 2; }
    }
    #endregion properties

    #region constructors
    /// <summary>
    /// Switches the base default environment, whose matrix law is Iso, to Trans23.
    /// </summary>
    public Uni()
    {
      this.ResetLaws();
    }

    /// <summary>
    /// The base constructor runs first and reads every environment, so ResetLaws overrides any laws
    /// read, and OldOnsetCrit already covers all environments.
    /// </summary>
    public Uni(XmlNode root)
      : base(root, 2)
    {
      this.ResetLaws();
      if (this.OldOnsetCrit) MessageBox.Show(Properties.Resources.errorOldOnsetCriteria, "Onset Critical Invariants");
    }
    #endregion constructors

    #region methods
    public void ResetLaws()
    {
      foreach (MaterialEnvironment menv in this.Environs)
      {
        menv.Constants.Lamina.law = MaterialConstants.Elastic.Law.Trans23;
        menv.Constants.Fiber.law = MaterialConstants.Elastic.Law.Trans23;
        menv.Constants.Matrix.law = MaterialConstants.Elastic.Law.Trans23;
        menv.Constants.Lamina.EnforceTheLaw();
        menv.Constants.Fiber.EnforceTheLaw();
        menv.Constants.Matrix.EnforceTheLaw();
      }
    }

    public override bool IsValid(ref string msg, bool isBalanced)
    {
      msg = string.Empty;
      if (String.IsNullOrEmpty(this.MaterialName))
        msg = msg + Properties.Resources.errorMaterialName + Environment.NewLine;
      // Accepted range is 0.3 inclusive to 0.9 exclusive: 0.3 passes, 0.9 fails.
      if (this.FVF.Value < 0.3 || this.FVF.Value >= 0.9)
        msg = msg + String.Format(Properties.Resources.errorFiberVolFraction, "0.3", "0.9") + Environment.NewLine;

      if (this.Density < 0)
        msg = msg + Properties.Resources.errorDensity + Environment.NewLine;

      // Messages accumulate per environment, so the same problem in two environments is reported
      // twice.
      foreach (MaterialEnvironment menv in this.Environs)
      {
        menv.Constants.Lamina.CheckProps(ref msg, Properties.Resources.msgLamina, new string[] {"E11", "E22", "G12", "G23" });
        menv.Constants.Fiber.CheckProps(ref msg, Properties.Resources.msgFiber, new string[] { "E11", "E22", "G12", "G23" });
        menv.Constants.Matrix.CheckProps(ref msg, Properties.Resources.msgMatrix, new string[] { "E11", "E22", "G12", "G23" });

        // T1, C1, S12, T2 and C2 only need to be nonzero, while S23 must be strictly positive.
        if (menv.Constants.T1.Value == 0 || menv.Constants.C1.Value == 0 || menv.Constants.S12.Value == 0 ||
          menv.Constants.T2.Value == 0 || menv.Constants.C2.Value == 0 || menv.Constants.S23.Value <= 0)
          msg = msg + String.Format(Properties.Resources.errorUltimateStrengths);

        // Adds at most one message per environment, on the first point with negative stress or
        // strain.
        if (menv.s12e12 != null)
          foreach (StressStrainPoint p in menv.s12e12)
            if (p.sig < 0 || p.eps < 0)
            {
              msg = msg + Properties.Resources.errorStressStrainPoints + Environment.NewLine;
              break;
            }
      }
      return string.IsNullOrEmpty(msg);
    }
    #endregion methods

    #region methods: protected methods
    protected override void ProcessXmlRoot(XmlNode root, double version)
    {
      if (version == 3.0 || version == 3.5)
      {
        // Files at 3.0 and 3.5 hold a single FVF number, taken as a Variation. Later files read VF,
        // with its range, from the fiber constituent.
        this.FVF = Material.DoubleFromNode(root.SelectSingleNode("./composite/FVF"));
      }
      else
      {
        // Later files need a fiber constituent at the root, since its VF child is read without a
        // null check.
        this.FVF = Material.VariableFromNode(Material.ConstituentNode(root, "fiber", version).SelectSingleNode("./VF"));
      }

    }

    protected override void ProcessXmlTemp(XmlNode tcomp, XmlNode tfibr, XmlNode tmtrx, double version)
    {
      XmlNode tfail = tcomp.SelectSingleNode("./failcoeffs");
      XmlNode pre = tcomp.SelectSingleNode("./prefailNL");
      XmlNode crit = tcomp.SelectSingleNode("./critical_invariants");
      XmlNode frac = tcomp.SelectSingleNode("./fracture");
      MaterialEnvironment env = this.CurrentEnviron;
      MaterialConstants consts = this.CurrentEnviron.Constants;

      // Without a failcoeffs node, the strengths keep the values the new environment started with.
      if (tfail != null)
      {
        consts.T1 = Material.VariableFromNode(tfail.SelectSingleNode("./pS11"));
        consts.C1 = Material.VariableFromNode(tfail.SelectSingleNode("./nS11"));
        consts.T2 = Material.VariableFromNode(tfail.SelectSingleNode("./pS22"));
        consts.C2 = Material.VariableFromNode(tfail.SelectSingleNode("./nS22"));
        consts.S12 = Material.VariableFromNode(tfail.SelectSingleNode("./S12"));
        consts.S23 = Material.VariableFromNode(tfail.SelectSingleNode("./S23"));
      }

      try
      {
        // The curve is read only when exists is exactly "yes". Any failure, such as a missing
        // shear_ss node or an unparsable point, discards the whole curve and leaves s12e12 null.
        if (pre != null && pre.Attributes["exists"].Value == "yes")
        {
          XmlNodeList pts = pre.SelectSingleNode("./shear_ss").SelectNodes("./pt");
          env.s12e12 = new List<StressStrainPoint>(pts.Count);
          foreach (XmlNode pt in pts)
          {
            double sig = Convert.ToDouble(pt.Attributes["stress"].Value, System.Globalization.CultureInfo.InvariantCulture);
            double eps = Convert.ToDouble(pt.Attributes["strain"].Value, System.Globalization.CultureInfo.InvariantCulture);
            env.s12e12.Add(new StressStrainPoint(sig, eps));
          }
        }
      }
      catch
      {
        env.s12e12 = null;
      }

      if (crit != null)
      {
        consts.Dilatation = Material.VariableFromNode(crit.SelectSingleNode("./dilatation"));
        consts.Distortion = Material.VariableFromNode(crit.SelectSingleNode("./distortion"));
        consts.TensileFibDist = Material.VariableFromNode(crit.SelectSingleNode("./tensileFiberDistortion"));
        consts.CompressiveFibDist = Material.VariableFromNode(crit.SelectSingleNode("./compressiveFiberDistortion"));
        consts.TensileStrain = Material.VariableFromNode(crit.SelectSingleNode("./tensileStrain"));
        consts.CompressiveStrain = Material.VariableFromNode(crit.SelectSingleNode("./compressiveStrain"));
        this.OldOnsetCrit = this.OldOnsetCrit || (crit.SelectSingleNode("./max_shear") != null || crit.SelectSingleNode("./beta") != null);
      }

      if (frac != null)
      {
        // Each name in FRAC_PROPS must be both a MaterialConstants property and a child element
        // name. A missing child gives an all-zero Variation, while a name with no matching
        // property throws.
        foreach (string strProp in UniXml.FRAC_PROPS)
        {
          consts.GetType().GetProperty(strProp).SetValue(consts, Material.VariableFromNode(frac.SelectSingleNode("./" + strProp)), null);
        }
      }

    }
    #endregion methods: protected methods
  }
}
