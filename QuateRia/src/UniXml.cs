/*
 * Builds the XML material document for a two-constituent material on top of MaterialXml. The
 * constructor adds the matrix constituent under id 1 and the fiber constituent under id 2.
 * AddConstituentProps later fills each one from an environment's constants under the same ids. The
 * public Add methods attach more child elements to an environment element passed in by the caller:
 * a prefailNL block under its composite child, and a fatigue block under its matrix constituent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace QuateRia
{
    public class UniXml :MaterialXml
    {
        /// <summary>
        /// Six property names; nothing in this class reads the array.
        /// </summary>
        public static string[] FRAC_PROPS = { "GmC", "GmnC", "GmsC", "alpha", "GftC", "GfcC" };

        /// <summary>
        /// The matrix header gets the complement of the fiber fraction, so FVF 0.6 gives 1 - 0.6 =
        /// 0.4 for the matrix; mat.NCons goes to the base constructor.
        /// </summary>
        public UniXml(Uni mat) : base(mat, mat.NCons) {
            DocumentElement.AppendChild(ConsHeader(1, TAG_MATRIX, -1, 1-mat.FVF.Value));
            DocumentElement.AppendChild(CreateConstituent(2, TAG_FIBER, -1, mat.FVF));
            
        }

        /// <summary>
        /// Ids 1 and 2 must match the ones the constructor gave the matrix and the fiber.
        /// </summary>
        protected override void AddConstituentProps(XmlElement envel, MaterialEnvironment env) {
            AddConstituent(envel, env.Constants.Matrix, TAG_MATRIX, 1);
            AddConstituent(envel, env.Constants.Fiber, TAG_FIBER, 2);
        }

        /// <summary>
        /// This overload writes an empty prefailNL element whose exists attribute is given "no".
        /// </summary>
        public void AddPrefail(XmlElement envel) {
            // The XPath ./composite looks only at direct children of envel, so envel must already
            // have one; a null result would fail at AppendChild.
            XmlNode composite = envel.SelectSingleNode("./composite");
            XmlElement prefail = CreateElement("prefailNL");
            prefail.Attributes.Append(ValueAttribute("no", "exists"));
            composite.AppendChild(prefail);
        }

        
        /// <summary>
        /// c2mdeg needs at least three entries. Each shear point becomes a pt child of shear_ss in
        /// list order, and an empty list leaves shear_ss with no children.
        /// </summary>
        public void AddPrefail(XmlElement envel, List<StressStrainPoint> s12e12, double m, double b, double thr, double[] c2mdeg) {
            XmlNode composite = envel.SelectSingleNode("./composite");
            XmlElement prefail = CreateElement("prefailNL");
            prefail.Attributes.Append(ValueAttribute("yes", "exists"));

            
            XmlElement sheardeg = CreateElement("sheardeg");
            sheardeg.Attributes.Append(ValueAttribute(m, "m"));
            sheardeg.Attributes.Append(ValueAttribute(b, "b"));

            sheardeg.Attributes.Append(ValueAttribute(thr, "thr"));
            sheardeg.Attributes.Append(ValueAttribute(c2mdeg[0], "c2mdeg0"));
            sheardeg.Attributes.Append(ValueAttribute(c2mdeg[1], "c2mdeg1"));
            sheardeg.Attributes.Append(ValueAttribute(c2mdeg[2], "c2mdeg2"));

            XmlElement shear_ss = CreateElement("shear_ss");
            foreach (StressStrainPoint pt in s12e12) {
                XmlElement point = CreateElement("pt");
                point.Attributes.Append(ValueAttribute(pt.sig, "stress"));
                point.Attributes.Append(ValueAttribute(pt.eps, "strain"));
                shear_ss.AppendChild(point);
            }
            // Appending in this order places sheardeg before shear_ss in the output.
            prefail.AppendChild(sheardeg);
            prefail.AppendChild(shear_ss);
            composite.AppendChild(prefail);
        }

        
        /// <summary>
        /// optFat needs at least 12 values. Indices 0-5 fill the longitudinal block and 6-11 the
        /// transverse block, each in the order U breaking, U healing, gamma breaking, gamma
        /// healing, Psi, k. For example, optFat[7] becomes transverse/U/healing.
        /// </summary>
        public void AddOptimizedFatigueConstant(XmlElement envel, double[] optFat) {
            XmlNode matrix = this.GetConstituent(envel, TAG_MATRIX);
            // If envel has no matrix constituent, the call adds nothing and reports nothing.
            if (matrix != null) {
                XmlNode fatigue = this.CreateElement("fatigue");
                
                XmlElement longitudinal = this.CreateElement("longitudinal");
                fatigue.AppendChild(longitudinal);
                XmlElement U = this.CreateElement("U");
                longitudinal.AppendChild(U);
                XmlElement breaking = this.CreateElement("breaking");
                XmlElement healing = this.CreateElement("healing");
                breaking.Attributes.Append(this.ValueAttribute(optFat[0]));
                healing.Attributes.Append(this.ValueAttribute(optFat[1]));
                U.AppendChild(breaking);
                U.AppendChild(healing);
                XmlElement gamma = this.CreateElement("gamma");
                longitudinal.AppendChild(gamma);
                breaking = this.CreateElement("breaking");
                healing = this.CreateElement("healing");
                breaking.Attributes.Append(this.ValueAttribute(optFat[2]));
                healing.Attributes.Append(this.ValueAttribute(optFat[3]));
                gamma.AppendChild(breaking);
                gamma.AppendChild(healing);
                XmlElement Psi = this.CreateElement("Psi");
                XmlElement k = this.CreateElement("k");
                Psi.Attributes.Append(this.ValueAttribute(optFat[4]));
                k.Attributes.Append(this.ValueAttribute(optFat[5]));
                longitudinal.AppendChild(Psi);
                longitudinal.AppendChild(k);
                
                XmlElement transverse = this.CreateElement("transverse");
                fatigue.AppendChild(transverse);
                // Reusing the variables here is harmless: each CreateElement returns a new node,
                // and the longitudinal nodes stay where they were attached.
                U = this.CreateElement("U");
                transverse.AppendChild(U);
                breaking = this.CreateElement("breaking");
                healing = this.CreateElement("healing");
                breaking.Attributes.Append(this.ValueAttribute(optFat[6]));
                healing.Attributes.Append(this.ValueAttribute(optFat[7]));
                U.AppendChild(breaking);
                U.AppendChild(healing);
                gamma = this.CreateElement("gamma");
                transverse.AppendChild(gamma);
                breaking = this.CreateElement("breaking");
                healing = this.CreateElement("healing");
                breaking.Attributes.Append(this.ValueAttribute(optFat[8]));
                healing.Attributes.Append(this.ValueAttribute(optFat[9]));
                gamma.AppendChild(breaking);
                gamma.AppendChild(healing);
                Psi = this.CreateElement("Psi");
                k = this.CreateElement("k");
                Psi.Attributes.Append(this.ValueAttribute(optFat[10]));
                k.Attributes.Append(this.ValueAttribute(optFat[11]));
                transverse.AppendChild(Psi);
                transverse.AppendChild(k);
                // fatigue is attached to the matrix only after both blocks are complete.
                matrix.AppendChild(fatigue);
            }
        }
    }
}
