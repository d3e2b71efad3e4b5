/*
 * Reads a composite material description from an XML file whose root element is MCT, checks that
 * its version lies between 3.0 and 6.0, and builds a MaterialFile with a type label, fiber volume
 * fraction, reference temperature, environments and one EngConst set per environment. The
 * constructor parses in a fixed order: the version first, because it selects tag names and the
 * geometry layout, then the environment list, composite settings, geometry, harness count, type
 * label and finally the constants. The _engConst array and _engConstIndex are shared by Constants,
 * ChangeTemp, ConvertTo and ToString; the index is 0 once construction finishes and ChangeTemp
 * moves it. ConvertTo rescales every stored value in place between the four unit systems in Units,
 * using the static factor tables at the end of the class.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MCT_Melmedex
{
	#region -- Support Objects --

	/// <summary>
	/// Labels for one unit system. Text is the key that FindIndexOfUnit and ConvertTo(string) match
	/// on, and TempUnit decides whether ConvertTo rescales temperatures.
	/// </summary>
	public class UnitValue
    {
		/// <summary>
		/// Matched after trimming, so "N/mm/K " still selects the second entry of Units.
		/// </summary>
		public string Text { get; set; }
        public string Unit { get; set; }
        public string AlphaUnit { get; set; }
        /// <summary>
        /// Only the values "K" and "R" are tested by ConvertTo; converting between two systems with
        /// the same TempUnit leaves temperatures untouched.
        /// </summary>
        public string TempUnit { get; set; }

        public UnitValue(string text, string unit, string alphaUnit, string tempUnit)
        {
            this.Text = text;
            this.Unit = unit;
            this.AlphaUnit = alphaUnit;
            this.TempUnit = tempUnit;
        }
    }

	/// <summary>
	/// One temperature and moisture condition of the material. ConvertTo changes Temperature in
	/// place when it moves between kelvin and rankine.
	/// </summary>
	public class MatEnv
    {
        public double Temperature;
        public string Moisture;
        public MatEnv(double temp, string moist)
        { this.Temperature = temp; this.Moisture = moist; }

        /// <summary>
        /// Formats the temperature with one decimal, e.g. 293.15 with moisture "dry" gives
        /// "293.2/dry"; the separator follows the thread culture, which the MaterialFile
        /// constructor sets to invariant.
        /// </summary>
        public string Display { get { return this.Temperature.ToString("0.0") + "/" + this.Moisture; } }

        public int MoistToInt()
        {
            int res = 0;
            // Only Moisture is lowercased before it is compared with the resource strings, so a
            // match also needs the resource text to be lowercase; anything that is neither ambient
            // nor dry, wet included, yields 2.
            if (this.Moisture.ToLower() == Properties.Resources.msgAmbient)
                res = 0;
            else if (this.Moisture.ToLower() == Properties.Resources.msgDry)
                res = 1;
            else 
                res = 2;
            return res;
        }
    }

	#endregion

	/// <summary>
	/// Parses the file once in its constructor; afterwards only the current constant set, the unit
	/// system and the temperatures change, through ChangeTemp and ConvertTo.
	/// </summary>
	public class MaterialFile
    {
        # region -- Properties --

        /// <summary>
        /// Indicates whether this material file is valid
        /// </summary>
        public bool Valid { get; private set; }

        /// <summary>
        /// Full path to the material file.
        /// </summary>
        public string Path { get; protected set; }

        /// <summary>
        /// Composite Type
        /// </summary>
        public string Type { get; protected set; }

        /// <summary>
        /// Engineering constant values unit.
        /// </summary>
        public UnitValue Unit { get; internal set; }

        /// <summary>
        /// Indicates whether the material is a woven composite
        /// </summary>
        public bool IsWeaves { get; protected set; }

        #region Temperature Dependence

        /// <summary>
        /// Indicates whether the material constants are temperature dependent.
        /// </summary>
        public bool IsTemperatureDependent { get; protected set; }

        #endregion

		#region Harness

        /// <summary>
        /// Number of harness in the weave.
        /// </summary>
        public int NHarness { get; protected set; }

		#endregion

		/// <summary>
		/// Filled only for temperature dependent files, one entry per environment element and in
		/// the same order as _engConst, so an index passed to ChangeTemp also selects the matching
		/// entry here; for a single environment the list stays empty.
		/// </summary>
		public List<MatEnv> Envs { get; protected set; }

        /// <summary>
        /// Gets fiber volume fraction of the composite
        /// </summary>
        public double Fvf { get; protected set; }

        #region Fiber Direction Coordinate System


		/// <summary>
        /// Gets and sets fiber direction for composite material.
        /// </summary>
        /// <remarks>Set method can remove this feature. When set the fiber direction exp definition or index 
        /// need to be placed in property record. 
        /// </remarks>
        public int FiberDirection
        {
            get { return this._fiberDirection; }
            set { }
        }

        private int _fiberDirection = 1;

        #endregion

        /// <summary>
        /// Gets reference temperature of the composite.
        /// </summary>
        public double TRef { get; protected set; }

        /// <summary>
        /// Gets the current engineering constants.
        /// </summary>
        public EngConst Constants { get { return this._engConst[this._engConstIndex]; } }

        #endregion

        #region -- Global Variables --  

        /// <summary>
        /// 1 is Pascal, 2 is metric megapascal, 3 is English psi, and 4 is British psf.
        /// </summary>
        public static UnitValue[] Units = new UnitValue[]
        {
            new UnitValue("N/m/K", "Pa", "1/K", "K"),
            new UnitValue("N/mm/K", "MPa", "1/K", "K"),
            new UnitValue("lb/in/R", "psi", "1/R", "R"),
            new UnitValue("lb/ft/R", "psf", "1/R", "R")
        };

        /// <summary>
        /// Taken from the MCT version attribute and used to choose between schema layouts: below
        /// 4.5 for the old geometry elements, below 5 for temperature tags, and 6 or above for
        /// harness counts and constituent based type names.
        /// </summary>
        private double _version;

        /// <summary>
        /// Prefix for the constructor's error messages, holding the trimmed file path followed by a
        /// line break.
        /// </summary>
        private string invalidXmlErrMsg;

        /// <summary>
        /// Composites engineering constants at a give temperature.
        /// </summary>
        private EngConst[] _engConst;

		#region Temperature Dependence

        /// <summary>
        /// xml element name of which enviroments are defined.
        /// </summary>
        /// <remarks>engConstants for v3</remarks>
        private string envTag = "environment";

        /// <summary>
        /// xml element's attributes name of which temperature is defined.
        /// </summary>
        /// <remarks> engConstants for v3</remarks>
        private string envTempAttr = "temperature";

        /// <summary>
        /// the index into _engConst array
        /// </summary>
        private int _engConstIndex = -1;

        #endregion

        #endregion

        #region -- constructor --        

        /// <summary>
        /// Creates a new MaterialFile from the specified path
        /// </summary>
        /// <param name="path">A material file path</param>
        public MaterialFile(string path)
        {
            // Force the reading of the xml to use proper decimal place separators 
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            // A whitespace-only path is rejected as well, because it is trimmed before the
            // comparison with an empty string.
            if (string.IsNullOrEmpty(path) || path.Trim() == string.Empty || !File.Exists(path))
            {
                throw new ArgumentException(Properties.Resources.errorValidPath);
            }

            // Built before any parsing so that every later ApplicationException names the file it
            // came from.
            this.invalidXmlErrMsg = string.Format(Properties.Resources.errorMaterialFile, path.Trim()) + Environment.NewLine;

            XmlDocument xmldoc = new XmlDocument();
            // Loads from the trimmed path; malformed XML raises the XmlDocument exception rather
            // than one of the messages below.
            xmldoc.Load(path.Trim());

            if (xmldoc == null)
            {
                throw new ArgumentException(string.Format(Properties.Resources.errorXml, path));
            }

            // The root element must be named MCT and carry a version attribute, parsed with the
            // invariant culture set above, so "4.5" reads as four and a half.
            XmlNode xmlMCT = xmldoc.SelectSingleNode("MCT");
            this._version = Convert.ToDouble(xmlMCT.Attributes["version"].Value);

            // Versions outside 3.0 to 6.0 inclusive are refused; 6.0 itself is accepted and takes
            // the newest branches below.
            if (this._version < 3.0 || this._version > 6.0)
            {
                throw new ArgumentException(Properties.Resources.errorInvalidVersion + " " + this._version.ToString());
            }

            #region Temperature Dependence

            // The MCT 3.0 schema was modified to include temperature dependent and
            // non-temperature dependent in the same file, changing the basic structure.
            // The previous MCT 3.0 schema last modified date was 10 June 2008
            if (this._version < 5)
            {
                // Files below version 5 list their conditions as temperature elements with a value
                // attribute, e.g. version 4.5 is read as temperature/@value, while 5 and above use
                // environment/@temperature.
                this.envTag = "temperature";
                this.envTempAttr = "value";
            }

            // <environment ...> or <temperature ...>
            XmlNodeList xmlTempList = xmlMCT.SelectNodes(this.envTag);

            // At least one condition element is required, since the constant sets are built from
            // these nodes.
            if (xmlTempList == null || xmlTempList.Count < 1)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorXmlElement, this.invalidXmlErrMsg, this.envTag));
            }

            // material attribute
            if (xmlMCT.Attributes["material"] == null)
            {
                // The material attribute only has to be present; its value is not stored.
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingAttribute, this.invalidXmlErrMsg, "'material'", "'MCT'"));
            }

            // Two or more condition elements mark the material as temperature dependent; exactly
            // one builds a single constant set with no Envs entries.
            this.IsTemperatureDependent = xmlTempList.Count > 1;

            #endregion

            // The composite element holds tref, ncons and, for the oldest layout, FVF; UniGeom
            // relies on this check having passed before it reads composite/FVF.
            XmlNode xmlComposite = xmlMCT.SelectSingleNode("composite");
            if (xmlComposite == null)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'composite'", "'MCT/composite'"));
            }

            XmlNode xmlTref = xmlComposite.SelectSingleNode("tref");
            if (xmlTref == null || xmlTref.Attributes["value"] == null)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'tref'", "'MCT/composite'"));
            }
            // Stored in the file's units; ConvertTo later scales it by 1.8 when the temperature
            // unit changes between K and R.
            this.TRef = Convert.ToDouble(xmlTref.Attributes["value"].Value.Trim());

            XmlNode xmlNCons = xmlComposite.SelectSingleNode("ncons");
            if (xmlNCons == null || xmlNCons.Attributes["value"] == null)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'ncons'", "'MCT/composite'"));
            }

            /* 1 - 1d unidirectional
             * 2 - 2d unidirectional
             * 3 - plain woven **/
            this.IsWeaves = Convert.ToInt32(xmlNCons.Attributes["value"].Value) == 3;

            // Must run after IsWeaves and _version are set, because both decide which geometry
            // elements are read; each of the two methods sets Fvf.
            if (this.IsWeaves) this.WeaveGeom(xmlMCT);
            else this.UniGeom(xmlMCT);

		#region Harness

            // Defaults to one harness, which gives the plain weave label below; only version 6
            // weave files may override it.
            this.NHarness = 1;
            if (this.IsWeaves && this._version >= 6)
            {
                XmlNode xmlHarness = xmlComposite.SelectSingleNode("nharness");
                // When the nharness element is present it must also carry a value attribute to be
                // parsed.
                if (xmlHarness != null) this.NHarness = Convert.ToInt32(xmlHarness.Attributes["value"].Value);
            }

			#endregion
            
            // Before version 6 the label comes from the MCT type attribute, compared
            // case-insensitively; e.g. "CFRP" maps to the cfrp resource, and "xyz" becomes the
            // unknown text followed by " (xyz) ".
            if (this._version < 6.0)
            {
                if (xmlMCT.Attributes["type"] != null)
                {
                    switch (xmlMCT.Attributes["type"].Value.ToLower().Trim())
                    {
                        case "cfrp": this.Type = Properties.Resources.cfrp; break;
                        case "gfrp": this.Type = Properties.Resources.gfrp; break;
                        case "kfrp": this.Type = Properties.Resources.kfrp; break;
                        default: this.Type = Properties.Resources.msgUnknown + " (" + xmlMCT.Attributes["type"].Value + ") "; break;
                    }
                }
                else
                    this.Type = "";
            }
            else
            {
                // look for matrix type - should be last constituent with ATTRIBUTE number="2"
                XmlNode node;
                // For weaves the fiber and matrix constituents are looked up inside the
                // constituent numbered 2; for unidirectional files they are direct children of
                // MCT.
                if (this.IsWeaves)
                    node = xmlMCT.SelectSingleNode("./constituent[@number=2]");
                else
                    node = xmlMCT;
                if (node != null)
                {
                    // Number 1 is read as the matrix and number 2 as the fiber; if either is
                    // missing, Type stays unset and only the weave or unidirectional suffix below
                    // is added.
                    XmlNode matrix = node.SelectSingleNode("./constituent[@number=1]");
                    XmlNode fiber  = node.SelectSingleNode("./constituent[@number=2]");
                    if (matrix != null && fiber != null)
                    {
                        // ToTitleCase capitalises each word, so "carbon high" becomes "Carbon
                        // High" and matches the case below, while a word already in capitals such
                        // as "BMI" is kept as it is; "bmi" becomes "Bmi" and passes through
                        // unchanged.
                        string matString = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(matrix.Attributes["type"].Value);
                        string fibString = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(fiber.Attributes["type"].Value);
                        // handle synonyms
                        switch (matString)
                        {
                            case "BMI":                  matString = Properties.Resources.msgMatrixBMI; break;
                            case "Thermoplastic Polymer":matString = Properties.Resources.msgMatrixTPP; break;
                            case "Thermoset Polymer":    matString = Properties.Resources.msgMatrixTSP; break;
                        }
                        switch (fibString)
                        {
                            case "Carbon High":        fibString = Properties.Resources.msgFiberCFH; break;
                            case "Carbon Intermediate":fibString = Properties.Resources.msgFiberCFI; break;
                            case "Carbon Low":         fibString = Properties.Resources.msgFiberCFL; break;
                            case "Glass":              fibString = Properties.Resources.msgFiberGF; break;
                            case "Kevlar":             fibString = Properties.Resources.msgFiberKF; break;
                        }
                        // The label reads fiber then matrix, e.g. the carbon high resource text, a
                        // slash, then the BMI resource text.
                        Type = fibString + "/" + matString;
                    }
                }
            }
            // Appends the construction type, e.g. NHarness 5 inserts "5" into the harness satin
            // format and NHarness 1 adds the plain weave text.
            if (this.IsWeaves)
            {
                if (this.NHarness == 1)
                    this.Type = this.Type + " " + Properties.Resources.msgPlainWeave;
                else 
                    this.Type = this.Type + " " + string.Format(Properties.Resources.msgHarnessSatin, this.NHarness.ToString());
            }
            else
                this.Type = this.Type + " " + Properties.Resources.msgUnidirectional;

            // Values in the file are taken to be in the first unit system (N/m/K, Pa, K); every
            // EngConst is created with this unit, and ConvertTo uses it as the starting point.
            this.Unit = MaterialFile.Units[0];

            // Capacity is sized to the number of conditions, though entries are added only in the
            // temperature dependent branch.
            this.Envs = new List<MatEnv>(xmlTempList.Count);

            // Builds one constant set and one MatEnv per condition node, keeping both in document
            // order so that the same index refers to both.
            if (this.IsTemperatureDependent)
            {
                this._engConst = new EngConst[xmlTempList.Count];
                for (int i = 0; i < this._engConst.Length; i++)
                {
                    this._engConst[i] = new EngConst(
                        xmlTempList[i],
                        this.Unit,
                        this.IsWeaves,
                        this.IsTemperatureDependent,
						this._version);

                    // The temperature attribute name follows the version: value below 5,
                    // temperature from 5 on.
                    double t = Convert.ToDouble(xmlTempList[i].Attributes[this.envTempAttr].Value);
                    string m;
                    try
                    {
                        // Known moisture words are replaced by their localised resource text; any
                        // other word is kept in lowercase.
                        switch (xmlTempList[i].Attributes["moisture"].Value.ToLower())
                        {
                            case "ambient": m = Properties.Resources.msgAmbient;break;
                            case "dry":     m = Properties.Resources.msgDry;break;
                            case "wet":     m = Properties.Resources.msgWet;break;
                            default:        m = xmlTempList[i].Attributes["moisture"].Value.ToLower();break;
                        }
                    }
                    catch 
                    {
                        // A missing moisture attribute makes the lookup throw, and the condition
                        // then defaults to the literal "ambient".
                        m = "ambient";
                    }
                    this.Envs.Add(new MatEnv(t, m));
                }               
            }
            else
            {
                // With a single condition only one set is built from the first node and Envs
                // remains empty.
                this._engConst = new EngConst[1];                
                this._engConst[0] = new EngConst(
                    xmlTempList[0], 
                    this.Unit, 
                    this.IsWeaves, 
                    this.IsTemperatureDependent,
					this._version);
            }
            // Selects the first set; the Constants property indexes _engConst with this value, so
            // it must be a valid index once construction ends.
            this._engConstIndex = 0;
        }

        #endregion

        # region -- Methods --

        /// <summary>
        /// Reads fill and warp fractions for a woven composite and combines them into Fvf; every
        /// value must be present and parse as a double or an ApplicationException naming the
        /// element is thrown.
        /// </summary>
        private void WeaveGeom(XmlNode mct)
        {
            
            XmlNode xmlWarp;
            XmlNode fillFvf;
            XmlNode fillBvf;
            XmlNode warpFvf;
            XmlNode warpBvf;
            
            double fillFiberVf = 0.0;
            double warpFiberVf = 0.0;
            double fillBundleVf = 0.0;
            double warpBundleVf = 0.0;
            
            // Before version 4.5 the fill and warp elements sit directly under MCT with FVF and
            // BVF children.
            if (this._version < 4.5)
            {
                XmlNode xmlFill = mct.SelectSingleNode("fill");
                if (xmlFill == null)
                {
                    throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'fill'", "'MCT'"));
                }

                xmlWarp = mct.SelectSingleNode("warp");
                if (xmlWarp == null)
                {
                    throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'warp'", "'MCT'"));
                }

                fillFvf = xmlFill.SelectSingleNode("FVF");
                fillBvf = xmlFill.SelectSingleNode("BVF");
                warpFvf = xmlWarp.SelectSingleNode("FVF");
                warpBvf = xmlWarp.SelectSingleNode("BVF");
            }
            else
            {
                // From version 4.5 the bundles are constituents named fill and warp, each
                // containing a fiber constituent; the fiber fraction is the inner constituent's VF
                // and the bundle fraction the outer one's VF.
                XmlNode xmlFill = MaterialFile.GetConstituentHeader(mct, "fill");
                xmlWarp = MaterialFile.GetConstituentHeader(mct, "warp");
                XmlNode xmlFillF = MaterialFile.GetConstituentHeader(xmlFill, "fill_fiber");
                XmlNode xmlWarpF = MaterialFile.GetConstituentHeader(xmlWarp, "warp_fiber");
                
                fillFvf = xmlFillF.SelectSingleNode("VF");
                fillBvf = xmlFill.SelectSingleNode("VF");
                warpFvf = xmlWarpF.SelectSingleNode("VF");
                warpBvf = xmlWarp.SelectSingleNode("VF");
            }
            
            // The messages keep the old FVF and BVF element names for both layouts.
            if (fillFvf == null || fillFvf.Attributes["value"] == null)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'FVF'", "'MCT/fill'"));
            }
            if (fillBvf == null || fillBvf.Attributes["value"] == null)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'BVF'", "'MCT/fill'"));
            }
            if (warpFvf == null || warpFvf.Attributes["value"] == null)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'FVF'", "'MCT/warp'"));
            }
            if (warpBvf == null || warpBvf.Attributes["value"] == null)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'BVF'", "'MCT/warp'"));
            }

            // Parsed with the thread culture, which the constructor has already set to invariant,
            // so "0.7" reads as seven tenths.
            if (!Double.TryParse(fillFvf.Attributes["value"].Value.Trim(), out fillFiberVf))
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorDoubleConversion, "'" + fillFvf.Attributes["value"].Value + "'", "'MCT/fill/FVF'"));
            }
            if (!Double.TryParse(warpFvf.Attributes["value"].Value.Trim(), out warpFiberVf))
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorDoubleConversion, "'" + warpFvf.Attributes["value"].Value + "'", "'MCT/warp/FVF'"));
            }
            if (!Double.TryParse(fillBvf.Attributes["value"].Value.Trim(), out fillBundleVf))
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorDoubleConversion, "'" + fillBvf.Attributes["value"].Value + "'", "'MCT/fill/BVF'"));
            }
            if (!Double.TryParse(warpBvf.Attributes["value"].Value.Trim(), out warpBundleVf))
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorDoubleConversion, "'" + warpBvf.Attributes["value"].Value + "'", "'MCT/warp/BVF'"));
            }

            // Fiber volume fraction of the weave is each bundle's fiber fraction times its bundle
            // fraction, summed. For example 0.7 * 0.3 + 0.6 * 0.3 = 0.39.
            this.Fvf = fillFiberVf * fillBundleVf + warpFiberVf * warpBundleVf;
        }

        /// <summary>
        /// Sets Fvf for a unidirectional composite, read from composite/FVF before version 4.5 and
        /// from the VF element of the constituent named fiber afterwards.
        /// </summary>
        private void UniGeom(XmlNode parent)
        {
            XmlNode fvf;
            if (this._version < 4.5)
            {
                fvf = parent.SelectSingleNode("composite").SelectSingleNode("FVF");
                if (fvf == null || fvf.Attributes["value"] == null)
                {
                    throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'FVF'", "'MCT/composite'"));
                }

                // Only the old layout is checked for a missing element; in the newer layout
                // GetConstituentHeader throws if no fiber constituent exists.
                this.Fvf = Convert.ToDouble(fvf.Attributes["value"].Value.Trim());
            }
            else
            {
                XmlNode xmlConstituent = MaterialFile.GetConstituentHeader(parent, "fiber");
                this.Fvf = Convert.ToDouble(xmlConstituent.SelectSingleNode("VF").Attributes["value"].Value);
            }
        }

        /// <summary>
        /// Get the constituent header for constituent
        /// </summary>
        public static XmlNode GetConstituentHeader(XmlNode mct, string constName)
        {
            // Scans only the direct constituent children of the given node, comparing each child's
            // name/@value with constName, e.g. "fill" matches a constituent whose name element has
            // value fill.
            try
            {
                foreach (XmlNode constituent in mct.SelectNodes("constituent"))
                {
                    if (constituent.SelectSingleNode("name").Attributes["value"].Value == constName)
                    {
                        // The first match wins, so a duplicate name later in the file is ignored.
                        return constituent;
                    }
                }
            }
            catch { }
            // Reached when nothing matched or when any constituent lacked a name element or value
            // attribute, since the catch ends the whole scan; the message has no file prefix
            // because this method is static.
            throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, string.Empty, "'" + constName + "'", "'" + mct.Name + "'"));
        }

        /// <summary>
        /// Selects which constant set Constants and ToString use; e.g. with three conditions, 2
        /// selects the third and 5 or -1 fall back to 0 instead of throwing.
        /// </summary>
        public void ChangeTemp(int indexOfTemp)
        {
            if (indexOfTemp < 0 || indexOfTemp > this._engConst.GetUpperBound(0))
            {
                this._engConstIndex = 0;
                return;
            }

            this._engConstIndex = indexOfTemp;
        }

        /// <summary>
        /// Scales a stress-like value by force over length squared; e.g. Pa to MPa uses 1.0 / 1000²
        /// so 70e9 becomes 70000, and Pa to psi uses 0.224808943 / 39.370078² ≈ 1.4504e-4, so 1e6
        /// Pa becomes about 145.04.
        /// </summary>
        private static double ConvertSEG(double val, double fConv, double lConv)
        {
            return val * (fConv / Math.Pow(lConv, 2));
        }

        /// <summary>
        /// Divides a thermal expansion coefficient by the temperature factor; e.g. K to R uses 1.8,
        /// so 1.8e-5 per K becomes 1e-5 per R.
        /// </summary>
        private static double ConvertCTE(double cte, double tConv)
        {
            return (cte * (1 / tConv));
        }

        // convert from one unit system to the next
        public void ConvertTo(string unit)
        {
            // Looks the target up by its Text, e.g. "lb/in/R"; an unknown string leaves every
            // value and the current unit unchanged.
            foreach (var uv in Units)
                if (uv.Text == unit.Trim())
                {
                    // Hands the matching entry of Units to the overload that does the scaling.
                    this.ConvertTo(uv);
                    return;
                }
        }

        public void ConvertTo(UnitValue unit)
        {
            // 1 is N/m, 2 is metric N/mm, 3 is lb/in English, and 4 is lb/ft British.
            int from_i = FindIndexOfUnit(Units, this.Unit);
            // Both indices come from matching Text, so a UnitValue built elsewhere with the same
            // Text is accepted; if either system is not in Units nothing is changed.
            int to_i = FindIndexOfUnit(Units, unit);
            if (from_i < 0 || to_i < 0) return;

            // Factors are read as [from, to]; for example MPa to psi takes row 1, column 2.
            double force_conv  = _forceConversion[from_i, to_i];
            double temp_conv   = _tempConversion[from_i, to_i];
            double length_conv = _lengthConversion[from_i, to_i];

            // Set before the values are scaled; each constant set receives the same unit in the
            // loop below.
            this.Unit = unit;

            // Temperatures change only when the temperature unit changes, e.g. 300 K becomes 540
            // R; Pa to MPa leaves them alone.
            if (Units[from_i].TempUnit == "K" && Units[to_i].TempUnit == "R")
            {// temperature conversion kelvin to rankine
                // TRef and every environment temperature are scaled in place, so converting back
                // divides by the same 1.8.
                this.TRef *= 1.8;
                for (int i = 0; i < Envs.Count; i++)
                    this.Envs[i].Temperature *= 1.8;
            }

            // Reverse of the case above, e.g. 540 R returns to 300 K.
            if (Units[from_i].TempUnit == "R" && Units[to_i].TempUnit == "K")
            {// temperature conversion rankine to kelvin
                this.TRef /= 1.8;
                for (int i = 0; i < Envs.Count; i++)
                    this.Envs[i].Temperature /= 1.8;
            }

            // Every constant set is converted, not only the selected one, so ChangeTemp after a
            // conversion still returns values in the new unit.
            for (int t = 0; t < this._engConst.Length; t++)
            {
                this._engConst[t].Unit = unit;
                // Expansion coefficients use only the temperature factor.
                this._engConst[t].A11 = ConvertCTE(this._engConst[t].A11, temp_conv);
                this._engConst[t].A22 = ConvertCTE(this._engConst[t].A22, temp_conv);
                this._engConst[t].A33 = ConvertCTE(this._engConst[t].A33, temp_conv);
                // Moduli and the remaining stress values use the force and length factors;
                // converting to the same system multiplies each value by 1.
                this._engConst[t].E11 = ConvertSEG(this._engConst[t].E11, force_conv, length_conv);
                this._engConst[t].E22 = ConvertSEG(this._engConst[t].E22, force_conv, length_conv);
                this._engConst[t].E33 = ConvertSEG(this._engConst[t].E33, force_conv, length_conv);
                this._engConst[t].G12 = ConvertSEG(this._engConst[t].G12, force_conv, length_conv);
                this._engConst[t].G13 = ConvertSEG(this._engConst[t].G13, force_conv, length_conv);
                this._engConst[t].G23 = ConvertSEG(this._engConst[t].G23, force_conv, length_conv);
                this._engConst[t].Ns11 = ConvertSEG(this._engConst[t].Ns11, force_conv, length_conv);
                this._engConst[t].Ns11K = ConvertSEG(this._engConst[t].Ns11K, force_conv, length_conv);
                this._engConst[t].Ns11U = ConvertSEG(this._engConst[t].Ns11U, force_conv, length_conv);
                this._engConst[t].Ns22 = ConvertSEG(this._engConst[t].Ns22, force_conv, length_conv);
                this._engConst[t].Ns33 = ConvertSEG(this._engConst[t].Ns33, force_conv, length_conv);
                this._engConst[t].Ps11 = ConvertSEG(this._engConst[t].Ps11, force_conv, length_conv);
                this._engConst[t].Ps11K = ConvertSEG(this._engConst[t].Ps11K, force_conv, length_conv);
                this._engConst[t].Ps11U = ConvertSEG(this._engConst[t].Ps11U, force_conv, length_conv);
                this._engConst[t].Ps22 = ConvertSEG(this._engConst[t].Ps22, force_conv, length_conv);
                this._engConst[t].Ps33 = ConvertSEG(this._engConst[t].Ps33, force_conv, length_conv);
                this._engConst[t].S12 = ConvertSEG(this._engConst[t].S12, force_conv, length_conv);
                this._engConst[t].S12K = ConvertSEG(this._engConst[t].S12K, force_conv, length_conv);
                this._engConst[t].S12U = ConvertSEG(this._engConst[t].S12U, force_conv, length_conv);
                this._engConst[t].S13 = ConvertSEG(this._engConst[t].S13, force_conv, length_conv);
                this._engConst[t].S23 = ConvertSEG(this._engConst[t].S23, force_conv, length_conv);
            }
        }

        /// <summary>
        /// Returns the position in unitvalues whose trimmed Text equals that of uv, or -1 when uv
        /// is null or nothing matches.
        /// </summary>
        private static int FindIndexOfUnit(UnitValue[] unitvalues, UnitValue uv)
        {
            if (uv != null)
                for (var i = 0; i < unitvalues.Length; i++)
                {
                    if (unitvalues[i].Text.Trim() == uv.Text.Trim())
                        return i;
                }
            return -1;
        }

        /// <summary>
        /// Builds the text summary: a type line when Type is set, a line with the fiber volume
        /// fraction and, right-aligned on the same line, the reference temperature, then the text
        /// of the selected constant set.
        /// </summary>
        public string ToString()
        {
            // Target width of the fraction and temperature line.
            int textWidth = 94;

            System.Text.StringBuilder mstring = new System.Text.StringBuilder();
            
            if (!string.IsNullOrEmpty(this.Type))
            {
                mstring.Append(Properties.Resources.msgMaterialConstantType + " " + this.Type + Environment.NewLine + Environment.NewLine);
            }

            System.Text.StringBuilder constString = new System.Text.StringBuilder();

            // The "P" format multiplies by 100 and adds a percent sign, so an Fvf of 0.39 prints
            // as 39.00 with a percent sign.
            constString.Append(Properties.Resources.msgFiberVolumeFraction + this.Fvf.ToString("P"));
            
            // The temperature part is shown for temperature dependent files or when TRef is not
            // zero, labelled with the current TempUnit.
            if (this.IsTemperatureDependent || this.TRef !=0)
            {
                string matTemp = Properties.Resources.msgMaterialConstantTemp + " " + this.TRef.ToString("0.00") + " " + this.Unit.TempUnit;
                // Pads the temperature text so the line totals 94 characters; e.g. a 30-character
                // fraction part pads it to 64, and a longer temperature text is left unpadded.
                constString.Append(matTemp.PadLeft(textWidth-constString.Length));
            }
            mstring.Append(constString.ToString() + Environment.NewLine + Environment.NewLine);

            // The constant set is printed only when the index is inside the array bounds.
            if (this._engConstIndex >= this._engConst.GetLowerBound(0) && this._engConstIndex <= this._engConst.GetUpperBound(0))
            {
                mstring.Append(this._engConst[this._engConstIndex].ToString());
            }
            return mstring.ToString();
        }

        #endregion

        /// <summary>
        /// Force factors indexed [from, to] in Units order; newton based systems convert to pound
        /// based ones with 0.224808943, the reverse with 4.448221617, and systems sharing a force
        /// unit use 1.0.
        /// </summary>
        private static double[,] _forceConversion = new double[4, 4] {
            { 1.0, 1.0, 0.224808943, 0.224808943 },
            { 1.0, 1.0, 0.224808943, 0.224808943 },
            { 4.448221617, 4.448221617, 1.0, 1.0 },
            { 4.448221617, 4.448221617, 1.0, 1.0 }
        };

        /// <summary>
        /// Laid out like the other tables, row as source and column as target, in Units order.
        /// </summary>
        private static double[,] _massConversion = new double[4, 4] {
            { 1.0, 1.0, 2.204622622, 2.204622622 },
            { 1.0, 1.0, 2.204622622, 2.204622622 },
            { 0.45359237, 0.45359237, 1.0, 1.0 },
            { 0.45359237, 0.45359237, 1.0, 1.0 }
        };

        /// <summary>
        /// Temperature factors used by ConvertCTE, 1.8 from a K system to an R system and
        /// 0.555555556 in the other direction.
        /// </summary>
        private static double[,] _tempConversion = new double[4, 4] {
            { 1.0,  1.0, 1.8, 1.8 },
            { 1.0, 1.0, 1.8, 1.8 },
            { 0.555555556, 0.555555556, 1.0, 1.0 },
            { 0.555555556, 0.555555556, 1.0, 1.0 }
        };

        /// <summary>
        /// Length factors in Units order (m, mm, in, ft); e.g. [0, 1] is 1000 because one metre is
        /// 1000 millimetres, and ConvertSEG squares the factor for stress values.
        /// </summary>
        private static double[,] _lengthConversion = new double[4, 4] {
            { 1.0, 1000.0, 39.370078, 3.280839833 },
            { 0.001, 1.0, 0.039370078, 0.00328084 },
            { 0.0254, 25.40000048, 1.0, 0.083333333 }, 
            { 0.304800006, 304.8000057, 12.0, 1.0 }
        };
    }
}
