/*
 * Three-constituent woven material whose fiber and matrix lie inside a fill constituent, with fill
 * and warp fractions kept alongside a tow fiber fraction. Loading goes through the base
 * constructor. ProcessXmlRoot reads the fractions and degradation factors and derives FVF from
 * them, and ProcessXmlTemp reads knee and ultimate strengths and an optional shear curve into the
 * current environment. Constructors then set the lamina law to Ortho and the fiber and matrix laws
 * to Trans23 for every environment. IsValid checks moduli, strengths and fraction ranges, some
 * depending on harness count and the configured cell type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

namespace QuateRia
{
  public class Weave: Material
  {
    #region properties
    public double TowFVF { get; set; }
    public double FillVF { get; set; }
    public double WarpVF { get; set; }
    public double Thr { get; set; }
    public double M { get; set; }
    public double B { get; set; }
    public double[] P { get; set; }
    #endregion properties

    #region properties: overrides
    public override string MaterialType
    {
      get { return Properties.Resources.msgWovenComposite; }
    }

    public override int NCons
    {
      get { return 3; }
    }

    /// <summary>
    /// An NHarness above 1 counts as satin, and IsValid then requires FillVF to equal WarpVF
    /// exactly.
    /// </summary>
    public bool IsSatin
    {
      get  { return (this.NHarness > 1); }  
    }
    #endregion properties

    #region constructors
    /// <summary>
    /// Replaces the Iso matrix law of the base default environment.
    /// </summary>
    public Weave()
    {
      this.ResetLaws();
    }

    /// <summary>
    /// Runs after the base constructor has read every environment, so these laws override any read
    /// from the file.
    /// </summary>
    public Weave(XmlNode root):base(root, 3)
    {
      this.ResetLaws();
    }
    #endregion constructors

    #region methods
    public void ResetLaws()
    {
      foreach (MaterialEnvironment menv in this.Environs)
      {
        menv.Constants.Lamina.law = MaterialConstants.Elastic.Law.Ortho;
        menv.Constants.Fiber.law = MaterialConstants.Elastic.Law.Trans23;
        menv.Constants.Matrix.law = MaterialConstants.Elastic.Law.Trans23;
        menv.Constants.Lamina.EnforceTheLaw();
        menv.Constants.Fiber.EnforceTheLaw();
        menv.Constants.Matrix.EnforceTheLaw();
      }
    }

    /// <summary>
    /// Fill first, then warp, in a new array on each call.
    /// </summary>
    public double[] GetBVF()
    {
      return new double[2] { this.FillVF, this.WarpVF };
    }

    public override bool IsValid(ref string msg, bool isBalanced)
    {
      msg = string.Empty;
      if (String.IsNullOrEmpty(this.MaterialName))
        msg = msg + Properties.Resources.errorMaterialName + Environment.NewLine;
      // Range is 0.1 inclusive to 0.765 exclusive. For a loaded file, FVF is derived from the tow
      // and fill and warp fractions in ProcessXmlRoot.
      if (this.FVF.Value < 0.1 || this.FVF.Value >= 0.765)
        msg = msg + String.Format(Properties.Resources.errorFiberVolFraction, "0.1", "0.765") + Environment.NewLine;

      if (this.Density < 0)
        msg = msg + Properties.Resources.errorDensity + Environment.NewLine;

      // Read from a new EvnoliaConfig on each call; it controls the stress-strain check and the
      // satin ranges below.
      int cellType = new EvnoliaConfig().CellType;

      foreach (MaterialEnvironment menv in this.Environs)
      {
        // The lamina uses the Ortho law, so its G23 is not checked, unlike fiber and matrix.
        menv.Constants.Lamina.CheckProps(ref msg, Properties.Resources.msgLamina, new string[] { "E11", "E22", "G12" });
        menv.Constants.Fiber.CheckProps(ref msg, Properties.Resources.msgFiber, new string[] { "E11", "E22", "G12" , "G23" });
        menv.Constants.Matrix.CheckProps(ref msg, Properties.Resources.msgMatrix, new string[] { "E11", "E22", "G12" , "G23" });

        if (menv.Constants.T1.Value == 0 || menv.Constants.C1.Value == 0 || menv.Constants.S12.Value == 0)
          msg = msg + Properties.Resources.errorUltimateStrengths + Environment.NewLine;

        // Knee strengths are all-or-nothing: all zero passes and all nonzero passes, but T1K = 100
        // with C1K = 0 adds an error.
        if (menv.Constants.T1K != 0 || menv.Constants.C1K != 0 || menv.Constants.S12K != 0)
        {
          if (menv.Constants.T1K == 0 || menv.Constants.C1K == 0 || menv.Constants.S12K == 0)
            msg = msg + Properties.Resources.errorKneeStrengths + Environment.NewLine;
        }

        // E11 and E22 count as equal when they match to four significant digits: 70121 and 70124
        // both format as 7.012E+04, while 70120 and 70140 differ. FillVF and WarpVF are compared
        // with the same formatting.
        if (menv.Constants.Lamina.E11.Value.ToString("0.000E+00") == menv.Constants.Lamina.E22.Value.ToString("0.000E+00"))
        {
          if (this.WarpVF.ToString("0.000E+00") != this.FillVF.ToString("0.000E+00"))
            msg = msg + Properties.Resources.errorFillTowNotEqual + Environment.NewLine;
        }
        if (menv.Constants.Lamina.E11.Value.ToString("0.000E+00") != menv.Constants.Lamina.E22.Value.ToString("0.000E+00"))
        {
          // With differing moduli, equal fill and warp fractions pass only when the caller sets
          // isBalanced.
          if ((this.FillVF.ToString("0.000E+00") == this.WarpVF.ToString("0.000E+00")) && !isBalanced)
          {
            msg = msg + String.Format(Properties.Resources.errorE11E22Equal, "E11", "E22") + Environment.NewLine;
          }
        }
        // The sign check on the shear curve is skipped when the configured cell type is
        // LINEAR_QUAD.
        if (menv.s12e12 != null && cellType != (int)FELinearElement.CellType.LINEAR_QUAD)
        {
          foreach (StressStrainPoint p in menv.s12e12)
            if (p.sig < 0 || p.eps < 0)
            {
              msg = msg + Properties.Resources.errorStressStrainPoints + Environment.NewLine;
              break;
            }
        }
      }

      // Both ends of 0.3 to 0.9 are allowed here, unlike the FVF check.
      if (this.TowFVF < 0.3 || this.TowFVF > 0.9)
        msg = msg + String.Format(Properties.Resources.errorTowFiberVolume, "0.3", "0.9") + Environment.NewLine;

      // Compared exactly, not with the four-digit formatting used above.
      if (this.IsSatin && (this.FillVF != this.WarpVF))
        msg = msg + Properties.Resources.errorUnbalancedHarness + Environment.NewLine;

      //Satin weaves can be considered Design-balanced (FillVF = WarpVF) even if they don't adhere to the FillVF/WarpVF ranges 
      //   that are given for NHarness == 5 and NHarness == 8
      //   But, the WarpVF and FillVF need to be within certain ranges
      if (this.FillVF == this.WarpVF)
      {
        // Exact equality of the fractions selects this switch. Counts 2 and 3 have no range, 1
        // needs both strictly between 0.2 and 0.377, and 4 needs 0.24 to 0.4 inclusive. For 5 and
        // 8, the upper limit is 0.4 when cellType is 1, otherwise 0.42 or 0.41, and other counts
        // pass. Unequal fractions instead fail when their sum exceeds 0.68 or either is below 0.2,
        // so 0.35 and 0.34 fail with a sum of 0.69.
        switch (this.NHarness)
        {
          case 2:
          case 3:
            break;
          case 1:
            if (this.FillVF > 0.2 && this.FillVF < 0.377 && this.WarpVF > 0.2 && this.WarpVF < 0.377)
              break;
            msg = msg + Properties.Resources.errorBalancedWeave + Environment.NewLine;
            break;
          case 4:
            if (this.FillVF >= 0.24 && this.FillVF <= 0.4 && this.WarpVF >= 0.24 && this.WarpVF <= 0.4)
              break;
            msg = msg + Properties.Resources.error4HarnessWeave + Environment.NewLine;
            break;
          case 5:
            if (cellType == 1)
            {
              if (this.FillVF >= 0.28 && this.FillVF <= 0.4 && this.WarpVF >= 0.28 && this.WarpVF <= 0.4)
                break;
              msg = msg + Properties.Resources.error5HarnessWeaveRMS + Environment.NewLine;
            }
            else
            {
              if (this.FillVF >= 0.28 && this.FillVF <= 0.42 && this.WarpVF >= 0.28 && this.WarpVF <= 0.42)
                break;
              msg = msg + Properties.Resources.error5HarnessWeave + Environment.NewLine;
            }
            break;
          case 8:
            if (cellType == 1)
            {
              if (this.FillVF >= 0.25 && this.FillVF <= 0.4 && this.WarpVF >= 0.25 && this.WarpVF <= 0.4)
                break;
              msg = msg + Properties.Resources.error8HarnessWeaveRMS + Environment.NewLine;
            }
            else
            {
              if (this.FillVF >= 0.25 && this.FillVF <= 0.41 && this.WarpVF >= 0.25 && this.WarpVF <= 0.41)
                break;
              msg = msg + Properties.Resources.error8HarnessWeave + Environment.NewLine;
            }
            break;
        }
      }
      else if ((this.FillVF + this.WarpVF) > 0.68 || this.FillVF < 0.2 || this.WarpVF < 0.2)
        msg = msg + Properties.Resources.errorUnbalancedWeave + Environment.NewLine;

      // Degradation factors must lie in (0, 1]. A later-version file lacking a degradation node
      // reads 0 and fails here.
      if (this.FbrDeg > 1.0 || this.FbrDeg <= 0.0)
        msg = msg + Properties.Resources.errorFiberDegradationFactor + Environment.NewLine;

      if (this.MtxDeg > 1.0 || this.MtxDeg <= 0.0)
        msg = msg + Properties.Resources.errorMatrixDegradationFactor + Environment.NewLine;
      
      return string.IsNullOrEmpty(msg);
    }
    #endregion methods

    #region methods: protected methods
    protected override void ProcessXmlRoot(XmlNode root, double version)
    {
      // Files at 3.0 and 3.5 keep the fractions under fill and warp elements and store no
      // degradation factors, so FbrDeg and MtxDeg keep the defaults of 0.01 and 0.1.
      if (version == 3.0 || version == 3.5)
      {
        this.TowFVF = Material.DoubleFromNode(root.SelectSingleNode("./fill/FVF"));
        this.FillVF = Material.DoubleFromNode(root.SelectSingleNode("./fill/BVF"));
        this.WarpVF = Material.DoubleFromNode(root.SelectSingleNode("./warp/BVF"));
      }
      else
      {
        XmlNode fill = Material.ConstituentNode(root, "fill", version);
        XmlNode warp = Material.ConstituentNode(root, "warp", version);

        // The tow's fiber and matrix sit inside the fill constituent, the same layout the base
        // constructor reads for more than two constituents.
        XmlNode fiber = Material.ConstituentNode(fill, "fill_fiber", version);
        XmlNode matrix = Material.ConstituentNode(fill, "fill_matrix", version);

        this.TowFVF = Material.DoubleFromNode(fiber.SelectSingleNode("./VF"));
        this.FillVF = Material.DoubleFromNode(fill.SelectSingleNode("./VF"));
        this.WarpVF = Material.DoubleFromNode(warp.SelectSingleNode("./VF"));

        this.FbrDeg = Material.DoubleFromNode(fiber.SelectSingleNode("./degradation"));
        this.MtxDeg = Material.DoubleFromNode(matrix.SelectSingleNode("./degradation"));
      }
      // Derived rather than read: a TowFVF of 0.6 with fill and warp of 0.3 each gives 0.6 × 0.6 =
      // 0.36.
      this.FVF = this.TowFVF * (FillVF + WarpVF);
    }

    protected override void ProcessXmlTemp(XmlNode tcomp, XmlNode tfibr, XmlNode tmtrx, double version)
    {
      XmlNode tfail = tcomp.SelectSingleNode("./failcoeffs");
      XmlNode pre = tcomp.SelectSingleNode("./prefailNL");
      MaterialEnvironment env = this.CurrentEnviron;
      MaterialConstants consts = this.CurrentEnviron.Constants;

      // failcoeffs is read without a null check, so a missing node throws. Knee strengths are
      // plain numbers, while the ultimate strengths below are Variations.
      consts.T1K = Material.DoubleFromNode(tfail.SelectSingleNode("./PS11K"));
      consts.C1K = Material.DoubleFromNode(tfail.SelectSingleNode("./NS11K"));
      consts.S12K = Material.DoubleFromNode(tfail.SelectSingleNode("./S12K"));

      consts.T1 = Material.VariableFromNode(tfail.SelectSingleNode("./PS11U"));
      consts.C1 = Material.VariableFromNode(tfail.SelectSingleNode("./NS11U"));
      consts.S12 = Material.VariableFromNode(tfail.SelectSingleNode("./S12U"));

      // Read as in Uni: only exists="yes" loads the curve, and any failure leaves s12e12 null.
      try
      {
        if (pre != null && pre.Attributes["exists"].Value == "yes")
        {
          XmlNodeList pts = pre.SelectSingleNode("./shear_ss").SelectNodes("./pt");
          env.s12e12 = new List<StressStrainPoint>(pts.Count);
          foreach (XmlNode pt in pts)
          {
            double sig = Convert.ToDouble(pt.Attributes["stress"].Value, CultureInfo.InvariantCulture);
            double eps = Convert.ToDouble(pt.Attributes["strain"].Value, CultureInfo.InvariantCulture);
            env.s12e12.Add(new StressStrainPoint(sig, eps));
          }
        }
      }
      catch
      {
        env.s12e12 = null;
      }
    }
    #endregion methods: protected methods
  }
}
