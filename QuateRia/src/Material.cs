/*
 * Holds composite material data shared by Uni and Weave. It keeps material-wide values plus one
 * MaterialEnvironment per temperature and moisture condition, with CurrentEnviron marking the one
 * being read or edited. The XML constructor reads root values and lets the subclass read its own
 * through ProcessXmlRoot. Then, for each condition node, it builds a new environment, fills
 * lamina, fiber and matrix constants and optional cohesive, laminate and fatigue data, passes it
 * to ProcessXmlTemp, and appends it. Static helpers parse attribute values, turning missing or
 * unreadable ones mostly into zero. Unit conversion and the add, copy and delete methods all work
 * on the same list and on CurrentEnviron.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.ComponentModel;
using System.Reflection;
using System.Threading;

namespace QuateRia
{
  public abstract class Material : INotifyPropertyChanged
  {
    #region fields
    #region members
    /// <summary>
    /// Raised only by ConvertUnits, and only on Program.MainThread, for Density, LaminaThick and
    /// RefTemp. The auto-properties below raise nothing when set.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    #endregion members
    public string Directory;
    public string VersionString;
    public MatrixSystem MatrixType;
    public FiberSystem FiberType;
    /// <summary>
    /// One entry per temperature and moisture condition. AddEnvironment and CopyEnvironment refuse
    /// an entry with the same moisture and an exactly equal temperature.
    /// </summary>
    public List<MaterialEnvironment> Environs;
    /// <summary>
    /// The XML constructor, AddEnvironment and CopyEnvironment each point this at the environment
    /// they just appended. Subclass ProcessXmlTemp writes into it.
    /// </summary>
    public MaterialEnvironment CurrentEnviron;
    /// <summary>
    /// The units all stored values are expressed in. ConvertUnits uses it as the source units.
    /// </summary>
    public Units CurrentUnits;
    public Settings settings;
    #endregion fields

    #region constructors
    /// <summary>
    /// Starts with one environment whose matrix law is Iso, so a material built this way has a
    /// CurrentEnviron that is also in Environs. Subclass constructors later reset the laws.
    /// </summary>
    public Material()
    {
      MaterialName = string.Empty;
      Directory = string.Empty;
      VersionString = frmMain.NEW_MDATA_VERSION;
      Environs = new List<MaterialEnvironment>(1);
      FVF = new Variation();
      RefTemp = new Variation();
      LaminaThick = new Variation();
      Density = 0.0;
      MtxDeg = 0.1;
      FbrDeg = 0.01;
      CurrentUnits = Units.units[0];
      this.settings = new Settings(this);

      CurrentEnviron = new MaterialEnvironment();
      CurrentEnviron.Constants.Matrix.law = MaterialConstants.Elastic.Law.Iso;
      Environs.Add(CurrentEnviron);
    }
    #endregion constructors
    #region methods: static methods
    /// <summary>
    /// Rewrites D or d exponent markers to E so Fortran-style numbers parse: "1.5D+03" becomes
    /// "1.5E+03" and yields 1500. Parsing is culture-invariant, so a dot is the decimal separator,
    /// and bad text throws to the caller.
    /// </summary>
    public static double ValueToDouble(string val)
    {
      return Convert.ToDouble(val.Replace("D", "E").Replace("d", "E"), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A null node, a missing value attribute or text that is not an integer all give 0 rather than
    /// an error.
    /// </summary>
    public static int IntFromNode(XmlNode node)
    {
      if (node == null) return 0;
      try
      {
        return Convert.ToInt32(node.Attributes["value"].Value, CultureInfo.InvariantCulture);
      }
      catch
      {
        return 0;
      }
    }

    /// <summary>
    /// Falls back to 0 like IntFromNode. It does not rewrite D exponents the way VariableFromNode
    /// does, so such text lands in the catch and reads as 0.
    /// </summary>
    public static double DoubleFromNode(XmlNode node)
    {
      if (node == null) return 0;
      try
      {
        return Convert.ToDouble(node.Attributes["value"].Value, CultureInfo.InvariantCulture);
      }
      catch
      {
        return 0.0;
      }
    }

    /// <summary>
    /// added for reading weaving yarn orientation... default "1"
    /// because we don't use it anywhere for now
    /// </summary>
    public static string StringFromNode(XmlNode node)
    {
      if (node == null) return "1";
      try
      {
        return node.Attributes["value"].Value;
      }
      catch
      {
        return "1";
      }
    }

    /// <summary>
    /// Value, min and max are each parsed on their own, so a node with only a value gives min and
    /// max of 0. A null node gives all three as 0.
    /// </summary>
    public static Variation VariableFromNode(XmlNode node)
    {
      if (node == null) return new Variation(0.0, 0.0, 0.0);
      double val;
      try
      {
        val = ValueToDouble(node.Attributes["value"].Value);
      }
      catch
      {
        val = 0.0;
      }

      double minval;
      try
      {
        minval = ValueToDouble(node.Attributes["min"].Value);
      }
      catch
      {
        minval = 0.0;
      }

      double maxval;
      try
      {
        maxval = ValueToDouble(node.Attributes["max"].Value);
      }
      catch
      {
        maxval = 0.0;
      }

      Variation var = new Variation(val, minval, maxval);

      // Each distribution the Variation carries looks for a child element named after its
      // XmlTagName. When that child exists, every parameter reads its own attribute and defaults
      // to 0 on any failure; when it is absent, the distribution keeps whatever the Variation
      // constructor gave it.
      foreach (Distribution dist in var.Dists)
      {
        XmlNode subnode = node.SelectSingleNode("./" + dist.XmlTagName);
        if (subnode != null)
        {
          foreach (Distribution.Parameter param in dist.Parameters)
          {
            try
            {
              param.Value = Convert.ToDouble(subnode.Attributes[param.XmlAttrName].Value, CultureInfo.InvariantCulture);
            }
            catch
            {
              param.Value = 0.0;
            }
          }
        }
      }
      return var;
    }

    public static XmlNode ConstituentNode(XmlNode node, string name, double version)
    {
      if (version == 3.0 || version == 3.5)
      {
        return node.SelectSingleNode("./" + name);
      }
      else
      {
        return node.SelectSingleNode(string.Format("./constituent[./name/@value='{0}']", name));
      }
    }
    #endregion methods: static methods

    #region constructors
    /// <summary>
    /// Runs the parameterless constructor first, then replaces Environs with a fresh list, which
    /// discards the default environment. With no condition nodes, the list ends empty while
    /// CurrentEnviron still holds that default. An ncons of 2 reads fiber and matrix directly under
    /// each condition node; any other value reads fill_fiber and fill_matrix inside a fill
    /// constituent.
    /// </summary>
    protected Material(XmlNode root, int ncons)
      : this()
    {
      // A missing material or version attribute, or a missing composite node, throws, since these
      // lookups are unguarded.
      MaterialName = root.Attributes["material"].Value;
      VersionString = root.Attributes["version"].Value;
      // Parsed culture-invariant, so "5.5" gives 5.5; this number drives every version branch
      // below.
      double version = Convert.ToDouble(VersionString, CultureInfo.InvariantCulture);
      XmlNode comp = root.SelectSingleNode("./composite");

      Density = DoubleFromNode(comp.SelectSingleNode("./density"));
      RefTemp = VariableFromNode(comp.SelectSingleNode("./tref"));
      LaminaThick = VariableFromNode(comp.SelectSingleNode("./plyt"));
      NHarness = IntFromNode(comp.SelectSingleNode("./nharness"));
      XmlNodeList temps;
      // Before 5.0 each condition is a temperature node. From 5.0 on it is an environment node
      // carrying temperature and moisture attributes.
      if (version < 5)
        temps = root.SelectNodes("./temperature");
      else
        //Process the environment nodes for v5.0+
        temps = root.SelectNodes("./environment");

      Environs = new List<MaterialEnvironment>(temps.Count);
      // Runs before any environment is read, so root-level subclass values exist first.
      ProcessXmlRoot(root, version);

      XmlNode tcomp, tfibr, tmtrx;
      foreach (XmlNode temp in temps)
      {
        tcomp = temp.SelectSingleNode("./composite");
        if (ncons == 2)
        {
          tfibr = Material.ConstituentNode(temp, "fiber", version);
          tmtrx = Material.ConstituentNode(temp, "matrix", version);
        }
        else
        {
          XmlNode fill = Material.ConstituentNode(temp, "fill", version);
          tfibr = Material.ConstituentNode(fill, "fill_fiber", version);
          tmtrx = Material.ConstituentNode(fill, "fill_matrix", version);
        }

        // FiberType and MatrixType are material-wide, so when several conditions carry a type, the
        // last one read wins. An unknown type sets null, a missing attribute leaves the earlier
        // value, and matching ignores case, so "Glass" maps to GF.
        if (tfibr.Attributes["type"] != null)
          switch (tfibr.Attributes["type"].Value.ToLower())
          {
            case "carbon low": FiberType = FiberSystem.CFL; break;
            case "carbon intermediate": FiberType = FiberSystem.CFI; break;
            case "carbon high": FiberType = FiberSystem.CFH; break;
            case "glass": FiberType = FiberSystem.GF; break;
            case "kevlar": FiberType = FiberSystem.KF; break;
            default: FiberType = null; break;
          }

        if (tmtrx.Attributes["type"] != null)
          switch (tmtrx.Attributes["type"].Value.ToLower())
          {
            case "thermoset polymer": MatrixType = MatrixSystem.TSP; break;
            case "thermoplastic polymer": MatrixType = MatrixSystem.TPP; break;
            case "bmi": MatrixType = MatrixSystem.BMI; break;
            default: MatrixType = null; break;
          }

        // A fresh environment for each node, made current so ProcessXmlTemp below writes into it.
        CurrentEnviron = new MaterialEnvironment();
        //Set Temperature and Moisture for a version < 5.0 material file
        if (version < 5)
        {
          // Older files keep the temperature in the node's own value attribute.
          CurrentEnviron.Temperature = DoubleFromNode(temp);
        }
        else
        {
          //Set the temperature and moisture for the environment node of a v5.0+ material file
          try
          {
            CurrentEnviron.Temperature = Convert.ToDouble(temp.Attributes["temperature"].Value, CultureInfo.InvariantCulture);
          }
          catch
          {
            CurrentEnviron.Temperature = 0;
          }
        }
        try
        {
          // A missing moisture attribute, or any exception from MoistureFromString, falls back to
          // Ambient.
          CurrentEnviron.Moisture = MaterialEnvironment.MoistureFromString(temp.Attributes["moisture"].Value);

        }
        catch
        {
          CurrentEnviron.Moisture = MaterialEnvironment.MoistureContent.Ambient;
        }
        CurrentEnviron.SetId();

        CurrentEnviron.Constants.Lamina.SetPropertiesFromXmlNode(tcomp);
        CurrentEnviron.Constants.Fiber.SetPropertiesFromXmlNode(tfibr);
        CurrentEnviron.Constants.Matrix.SetPropertiesFromXmlNode(tmtrx);

        System.Xml.XmlNodeList xnlLaminateList;
        // Cohesive and laminate data are read only when Program.LanraDor is set and the file is
        // 5.5 or newer.
        if (Program.LanraDor && version >= 5.5)
        {
          XmlNode nCohesive = tcomp.SelectSingleNode("./cohesive");
          if (nCohesive != null)
          {
            // Reflection fills every public Variation-typed property of the cohesive object from a
            // child element with the property's name. A missing child yields an all-zero
            // Variation.
            foreach (PropertyInfo p in CurrentEnviron.Constants.cohesive.GetType().GetProperties())
            {
              if (p.PropertyType == typeof(Variation))
              {
                p.SetValue(CurrentEnviron.Constants.cohesive, VariableFromNode(nCohesive.SelectSingleNode("./" + p.Name)), null);
              }
            }
          }

          xnlLaminateList = temp.SelectNodes("laminate");
          if (xnlLaminateList.Count > 0)
          {
            List<Laminate> lsLaminates = new List<Laminate>(xnlLaminateList.Count);
            foreach (XmlNode xnLaminate in xnlLaminateList)
            {
              // Laminate reads are unguarded: a missing name, thickness_strengthening child or any
              // of c1 to c5 throws out of the constructor.
              Laminate lLaminate = new Laminate(xnLaminate.Attributes["name"].Value);
              XmlAttributeCollection xacThickStrength = xnLaminate.SelectSingleNode("./thickness_strengthening").Attributes;
              lLaminate.C1 = Convert.ToDouble(xacThickStrength["c1"].Value, CultureInfo.InvariantCulture);
              lLaminate.C2 = Convert.ToDouble(xacThickStrength["c2"].Value, CultureInfo.InvariantCulture);
              lLaminate.C3 = Convert.ToDouble(xacThickStrength["c3"].Value, CultureInfo.InvariantCulture);
              lLaminate.C4 = Convert.ToDouble(xacThickStrength["c4"].Value, CultureInfo.InvariantCulture);
              lLaminate.C5 = Convert.ToDouble(xacThickStrength["c5"].Value, CultureInfo.InvariantCulture);
              lsLaminates.Add(lLaminate);
            }
            CurrentEnviron.Laminates = lsLaminates;
            // The first laminate in file order becomes current.
            CurrentEnviron.CurrentLaminate = lsLaminates[0];
          }
        }

        // Called after the common constants are set and before the environment is appended.
        ProcessXmlTemp(tcomp, tfibr, tmtrx, version);

        if (version >= 5.7)
        {
          XmlNode nFatigue = tcomp.SelectSingleNode("./fatigue");
          if (nFatigue != null)
          {
            // The list is replaced only when the fatigue node has children. Otherwise FatigueSN
            // keeps what the new environment started with.
            if (nFatigue.ChildNodes.Count > 0)
            {
              CurrentEnviron.FatigueSN = new List<FatigueDataPoint>();
            }
            foreach (XmlNode nDataPoint in nFatigue.ChildNodes)
            {
              try
              {
                // Each point needs stress, life, f, R and theta. A child lacking any of them, such
                // as an XML comment that has no attributes, throws and is skipped.
                CurrentEnviron.FatigueSN.Add(new FatigueDataPoint(Convert.ToDouble(nDataPoint.Attributes["stress"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(nDataPoint.Attributes["life"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(nDataPoint.Attributes["f"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(nDataPoint.Attributes["R"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(nDataPoint.Attributes["theta"].Value, CultureInfo.InvariantCulture)));
              }
              catch
              {
                //Error processing fatigue data, skip the point
              }
            }
          }
        }
        Environs.Add(CurrentEnviron);
      }
    }
    #endregion constructors

    #region methods
    /// <summary>
    /// True whenever more than one environment exists, whether they differ in temperature or only
    /// in moisture.
    /// </summary>
    public bool IsTemperatureDependent()
    {
      return (Environs.Count > 1);
    }

    /// <summary>
    /// Counts as isotropic when E22 is within 1% of E11, relative to E11: E11 = 3.5 and E22 = 3.52
    /// gives 0.0057, so true. An E11 of 0 makes the ratio NaN or infinite, and the result is false.
    /// </summary>
    public bool IsMatrixIsotropic()
    {
      double e11 = CurrentEnviron.Constants.Matrix.E11.Value;
      return (Math.Abs((CurrentEnviron.Constants.Matrix.E22.Value - e11) / e11) < 0.01);
    }

    public abstract string MaterialType { get; }

    public abstract int NCons { get; }

    #region INotifyProperty Add Code
    public string MaterialName { get; set; }
    public Variation FVF { get; set; }
    public Variation RefTemp { get; set; }
    public Variation LaminaThick { get; set; }
    public double Density { get; set; }
    public double MtxDeg { get; set; }
    public double FbrDeg { get; set; }
    public int NHarness { get; set; }
    #endregion INotifyProperty Add Code

    /// <summary>
    /// A null CurrentUnits, or a target equal to the current units, makes this a no-op.
    /// </summary>
    public virtual void ConvertUnits(Units newunits)
    {
      if (CurrentUnits == null) return;
      if (CurrentUnits == newunits) return;

      Density = Units.ConvertDensity(CurrentUnits, newunits, Density);
      LaminaThick = Units.ConvertLength(CurrentUnits, newunits, LaminaThick);
      RefTemp = Units.ConvertTemp(CurrentUnits, newunits, RefTemp);
      // Events fire only on Program.MainThread, so a conversion on another thread changes the
      // values without notifying listeners.
      if (PropertyChanged != null && Thread.CurrentThread == Program.MainThread)
      {
        PropertyChanged(this, new PropertyChangedEventArgs("Density"));
        PropertyChanged(this, new PropertyChangedEventArgs("LaminaThick"));
        PropertyChanged(this, new PropertyChangedEventArgs("RefTemp"));
      }

      foreach (MaterialEnvironment menv in Environs)
      {
        // Each environment converts from CurrentUnits, so CurrentUnits must keep the old units
        // until this loop ends.
        menv.ConvertUnits(CurrentUnits, newunits);
      }

      CurrentUnits = newunits;
    }

    /// <summary>
    /// Adds a new environment to the material
    /// </summary>
    /// <param name="moist">the moisture condition of the new environment</param>
    /// <param name="temp">the temperature of the new environment</param>
    /// <returns>false if the environment already exists in the Environ List</returns>
    public bool AddEnvironment(string moist, double temp)
    {
      MaterialEnvironment.MoistureContent newMoist = MaterialEnvironment.MoistureFromString(moist);

      //Check for this config already existing
      foreach (MaterialEnvironment env in Environs)
      {
        // A duplicate needs the same moisture and an exactly equal temperature, so 20.0 and
        // 20.0000001 count as distinct.
        if (env.Moisture == newMoist)
        {
          if (env.Temperature == temp)
            return false;
        }
      }
      //Save the law types...
      MaterialConstants.Elastic.Law lami = CurrentEnviron.Constants.Lamina.law;
      MaterialConstants.Elastic.Law fibr = CurrentEnviron.Constants.Fiber.law;
      MaterialConstants.Elastic.Law mtrx = CurrentEnviron.Constants.Matrix.law;
      //create an empty environment with the specified conditions and laws
      CurrentEnviron = new MaterialEnvironment();
      // The new environment receives only the laws of the previously current one, no property
      // values, and becomes current itself.
      CurrentEnviron.Constants.Lamina.law = lami;
      CurrentEnviron.Constants.Fiber.law = fibr;
      CurrentEnviron.Constants.Matrix.law = mtrx;
      CurrentEnviron.Temperature = temp;
      CurrentEnviron.Moisture = newMoist;
      CurrentEnviron.SetId();

      Environs.Add(CurrentEnviron);
      return true;
    }

    /// <summary>
    /// Adds a new environment to the material based off a copy of another environment
    /// </summary>
    /// <param name="moist">the moisture condition of the new environment</param>
    /// <param name="copyFromMoist">the moisture condition of the environment to copy from</param>
    /// <param name="temp">the temperature of the new environment</param>
    /// <returns>false if the environment already exists in the Environ List or none has the copy moisture</returns>
    public bool CopyEnvironment(string moist, string copyFromMoist, double temp)
    {
      MaterialEnvironment.MoistureContent newMoist = MaterialEnvironment.MoistureFromString(moist);
      MaterialEnvironment.MoistureContent copyMoist = MaterialEnvironment.MoistureFromString(copyFromMoist);

      MaterialEnvironment copyEnv = null;

      //Check for the new config already existing & find the one to be copied
      foreach (MaterialEnvironment env in Environs)
      {
        // The duplicate check and the source search share one pass. When several environments have
        // the copy moisture, the last one in the list is the source.
        if (env.Moisture == newMoist)
        {
          if (env.Temperature == temp)
            return false;
        }

        if (env.Moisture == copyMoist)
          copyEnv = env;
      }

      //Create a copy environment
      if (copyEnv != null)
      {
        // The clone gets its own id, and its parent id points back to the source.
        MaterialEnvironment newEnv = (MaterialEnvironment)copyEnv.Clone();
        newEnv.Temperature = temp;
        newEnv.Moisture = newMoist;
        newEnv.SetId();
        newEnv.SetParentId(copyEnv.GetId());

        Environs.Add(newEnv);
        CurrentEnviron = newEnv;
      }
      // Returns false without adding anything when no environment has the copy moisture.
      return copyEnv != null;
    }

    /// <summary>
    /// At least one other environment must remain, since indexing an empty list throws. Afterwards
    /// the first environment becomes current, whichever one was removed.
    /// </summary>
    public void DeleteCurrentEnvironment()
    {
      Environs.Remove(CurrentEnviron);
      CurrentEnviron = Environs[0];
    }

    #region abstract members
    /// <summary>
    /// Uni and Weave clear msg, append one entry per problem found and return true only when
    /// nothing was appended.
    /// </summary>
    public abstract bool IsValid(ref string msg, bool isBalanced);
    /// <summary>
    /// Called once by the XML constructor, before any environment is read.
    /// </summary>
    protected abstract void ProcessXmlRoot(XmlNode root, double version);
    /// <summary>
    /// Called once per condition node, with CurrentEnviron already set to the environment being
    /// built and its common constants filled.
    /// </summary>
    protected abstract void ProcessXmlTemp(XmlNode tcomp, XmlNode tfibr, XmlNode tmtrx, double version);
    #endregion abstract members
    #endregion methods
  }
}
