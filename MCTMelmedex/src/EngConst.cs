/*
 * Reads the lamina constants and failure coefficients of one environment from a material XML
 * document and formats them as text. The constructor finds the composite element under the given
 * environment node, then its props and failcoeffs children, and reads each value through GetValue
 * and GetNode, which throw ApplicationException as soon as an element, attribute or number is
 * missing or unreadable. Whether the woven or the unidirectional strengths are read, and printed
 * by ToString, depends on IsWeaves. ToString builds three-column lines through Line and Cell.
 */
using System;
using System.Xml;

namespace MCT_Melmedex
{
    /// <summary>
    /// Engineering constants of the composite in one environment: the lamina constants of props set 1
    /// and the failure coefficients, in the unit system of <see cref="Unit"/>.
    /// </summary>
    public class EngConst
    {
        #region -- Properties --

        /// <summary>
        /// Unit system of the stress-like values and the expansion coefficients.
        /// </summary>
        public UnitValue Unit { get; set; }

        /// <summary>
        /// Weaves carry knocked-down (K) and unknocked (U) strengths in place of the unidirectional ones.
        /// </summary>
        public bool IsWeaves { get; private set; }

        /// <summary>
        /// The stiffness values below are filled from elements of the same names under props,
        /// except that NU12 to NU23 feed Nu12 to Nu23.
        /// </summary>
        public double E11 { get; set; }
        public double E22 { get; set; }
        public double E33 { get; set; }
        public double Nu12 { get; set; }
        public double Nu13 { get; set; }
        public double Nu23 { get; set; }
        public double G12 { get; set; }
        public double G13 { get; set; }
        public double G23 { get; set; }
        /// <summary>
        /// The expansion coefficients are read from the elements CTE11, CTE22 and CTE33.
        /// </summary>
        public double A11 { get; set; }
        public double A22 { get; set; }
        public double A33 { get; set; }

        // unidirectional strengths
        public double Ps11 { get; set; }
        public double Ns11 { get; set; }
        public double Ps22 { get; set; }
        public double Ns22 { get; set; }
        public double Ps33 { get; set; }
        public double Ns33 { get; set; }
        public double S12 { get; set; }
        public double S13 { get; set; }
        public double S23 { get; set; }

        // woven strengths
        public double Ps11K { get; set; }
        public double Ns11K { get; set; }
        public double S12K { get; set; }
        public double Ps11U { get; set; }
        public double Ns11U { get; set; }
        public double S12U { get; set; }

        #endregion

        /// <summary>
        /// Holds the "Error in material file" line plus a newline, built once in the constructor
        /// and put in front of the missing-element and missing-attribute messages.
        /// </summary>
        private string invalidXmlErrMsg;

        #region -- constructor --

        /// <summary>
        /// Reads the constants under composite of an environment element (a temperature element before
        /// version 5).
        /// </summary>
        public EngConst(XmlNode environment, UnitValue unit, bool isWeaves, bool isTemperatureDependent, double version)
        {
            this.Unit = unit;
            this.IsWeaves = isWeaves;

            // The file name stays empty when the node has no owner document or that document has
            // no base URI; otherwise the URI is turned into a local path.
            string file = string.Empty;
            if (environment.OwnerDocument != null && !string.IsNullOrEmpty(environment.OwnerDocument.BaseURI))
                file = new Uri(environment.OwnerDocument.BaseURI).LocalPath;
            this.invalidXmlErrMsg = string.Format(Properties.Resources.errorMaterialFile, file) + Environment.NewLine;

            // These paths only feed error messages; for an environment element named env a missing
            // value reads as 'MCT/env/composite/props'.
            string envPath = "MCT/" + environment.Name;
            XmlNode xmlComposite = this.GetNode(environment, "composite", "composite", envPath);
            string compPath = envPath + "/composite";

            // The XPath picks the first props child whose set attribute is '1'; the message names
            // it plainly as 'props' so the predicate does not show.
            XmlNode xmlProps = this.GetNode(xmlComposite, "props[@set='1']", "props", compPath);
            string propsPath = compPath + "/props";
            // Values are read in this order, so the first missing or unreadable one stops the
            // constructor with its exception.
            this.E11 = this.GetValue(xmlProps, "E11", propsPath);
            this.E22 = this.GetValue(xmlProps, "E22", propsPath);
            this.E33 = this.GetValue(xmlProps, "E33", propsPath);
            this.Nu12 = this.GetValue(xmlProps, "NU12", propsPath);
            this.Nu13 = this.GetValue(xmlProps, "NU13", propsPath);
            this.Nu23 = this.GetValue(xmlProps, "NU23", propsPath);
            this.G12 = this.GetValue(xmlProps, "G12", propsPath);
            this.G13 = this.GetValue(xmlProps, "G13", propsPath);
            this.G23 = this.GetValue(xmlProps, "G23", propsPath);
            this.A11 = this.GetValue(xmlProps, "CTE11", propsPath);
            this.A22 = this.GetValue(xmlProps, "CTE22", propsPath);
            this.A33 = this.GetValue(xmlProps, "CTE33", propsPath);

            XmlNode xmlFail = this.GetNode(xmlComposite, "failcoeffs", "failcoeffs", compPath);
            string failPath = compPath + "/failcoeffs";
            // Only one strength set is read; the properties of the other set keep their default of
            // zero.
            if (this.IsWeaves)
            {
                this.Ps11K = this.GetValue(xmlFail, "PS11K", failPath);
                this.Ns11K = this.GetValue(xmlFail, "NS11K", failPath);
                this.S12K = this.GetValue(xmlFail, "S12K", failPath);
                this.Ps11U = this.GetValue(xmlFail, "PS11U", failPath);
                this.Ns11U = this.GetValue(xmlFail, "NS11U", failPath);
                this.S12U = this.GetValue(xmlFail, "S12U", failPath);
            }
            else
            {
                // Element names are matched case-sensitively, so the unidirectional names start
                // with a lower-case p or n while the woven ones use PS and NS.
                this.Ps11 = this.GetValue(xmlFail, "pS11", failPath);
                this.Ns11 = this.GetValue(xmlFail, "nS11", failPath);
                this.Ps22 = this.GetValue(xmlFail, "pS22", failPath);
                this.Ns22 = this.GetValue(xmlFail, "nS22", failPath);
                this.Ps33 = this.GetValue(xmlFail, "pS33", failPath);
                this.Ns33 = this.GetValue(xmlFail, "nS33", failPath);
                this.S12 = this.GetValue(xmlFail, "S12", failPath);
                this.S13 = this.GetValue(xmlFail, "S13", failPath);
                this.S23 = this.GetValue(xmlFail, "S23", failPath);
            }
        }

        #endregion

        #region -- Methods --

        /// <summary>
        /// The name argument is separate from the xpath so the message shows a readable element
        /// name rather than the query.
        /// </summary>
        private XmlNode GetNode(XmlNode parent, string xpath, string name, string parentPath)
        {
            XmlNode node = parent.SelectSingleNode(xpath);
            if (node == null)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingElement, this.invalidXmlErrMsg, "'" + name + "'", "'" + parentPath + "'"));
            }
            return node;
        }

        /// <summary>
        /// Reads the value attribute of the child element called name under parent and parses it as
        /// a double.
        /// </summary>
        private double GetValue(XmlNode parent, string name, string parentPath)
        {
            XmlNode node = this.GetNode(parent, name, name, parentPath);
            if (node.Attributes["value"] == null)
            {
                throw new ApplicationException(string.Format(Properties.Resources.errorMissingAttribute, this.invalidXmlErrMsg, "'value'", "'" + name + "'"));
            }

            double val;
            // The text is trimmed and parsed with the current culture's number format, the default
            // of this TryParse overload.
            if (!Double.TryParse(node.Attributes["value"].Value.Trim(), out val))
            {
                // This message names the untrimmed text and the full path of the element and
                // carries no file prefix.
                throw new ApplicationException(string.Format(Properties.Resources.errorDoubleConversion, "'" + node.Attributes["value"].Value + "'", "'" + parentPath + "/" + name + "'"));
            }
            return val;
        }

        /// <summary>
        /// Three values a line: moduli, Poisson ratios, shear moduli, expansion coefficients, then the
        /// strengths, each followed by its unit.
        /// </summary>
        public override string ToString()
        {
            // Stress-like values use Unit.Unit and the expansion coefficients Unit.AlphaUnit;
            // Poisson ratios get an empty unit.
            string stress = this.Unit.Unit;
            string alpha = this.Unit.AlphaUnit;

            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append(Line("E11", this.E11, stress, "E22", this.E22, stress, "E33", this.E33, stress));
            s.Append(Line("NU12", this.Nu12, "", "NU13", this.Nu13, "", "NU23", this.Nu23, ""));
            s.Append(Line("G12", this.G12, stress, "G13", this.G13, stress, "G23", this.G23, stress));
            s.Append(Line("A11", this.A11, alpha, "A22", this.A22, alpha, "A33", this.A33, alpha));
            // A blank line separates the stiffness block from the strength block.
            s.Append(Environment.NewLine);
            if (this.IsWeaves)
            {
                s.Append(Line("PS11K", this.Ps11K, stress, "NS11K", this.Ns11K, stress, "S12K", this.S12K, stress));
                s.Append(Line("PS11U", this.Ps11U, stress, "NS11U", this.Ns11U, stress, "S12U", this.S12U, stress));
            }
            else
            {
                s.Append(Line("pS11", this.Ps11, stress, "nS11", this.Ns11, stress, "S12", this.S12, stress));
                s.Append(Line("pS22", this.Ps22, stress, "nS22", this.Ns22, stress, "S13", this.S13, stress));
                s.Append(Line("pS33", this.Ps33, stress, "nS33", this.Ns33, stress, "S23", this.S23, stress));
            }
            return s.ToString();
        }

        /// <summary>
        /// The last cell is trimmed so no line ends in padding.
        /// </summary>
        private static string Line(string n1, double v1, string u1, string n2, double v2, string u2, string n3, double v3, string u3)
        {
            return Cell(n1, v1, u1) + Cell(n2, v2, u2) + Cell(n3, v3, u3).TrimEnd() + Environment.NewLine;
        }

        /// <summary>
        /// The name is padded to 6 characters and the whole cell to 32; for NU12 = 0.3 with no unit
        /// the text "NU12  = 3.0000E-01 " of 19 characters gets 13 spaces, while a cell already
        /// longer than 32 is left as it is.
        /// </summary>
        private static string Cell(string name, double value, string unit)
        {
            return (name.PadRight(6) + "= " + value.ToString("0.0000E+00") + " " + unit).PadRight(32);
        }

        #endregion
    }
}
