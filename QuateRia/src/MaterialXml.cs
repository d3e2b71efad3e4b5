/*
 * Builds an MDATA XML document from a Material; the document itself is the result, because the
 * class derives from XmlDocument. The constructor writes the declaration, the MCT root with
 * material name and version attributes, and a composite element with density, ncons, harness data
 * for weaves, tref and plyt. Each AddEnvironment call then appends one environment element under
 * MCT. That element holds solver results, laminates, lamina props, failure coefficients, fatigue
 * points, cohesive data, and constituents from the subclass's AddConstituentProps. Subclass checks
 * (UniXml, WeaveXml) and Program.LanraDor decide which optional elements appear; the
 * ValueAttribute and VariableElement helpers fix how every number is formatted.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;

namespace QuateRia
{
    /// <summary>
    /// Writes a Material object to xml (MDATA file format)
    /// </summary>
    public abstract class MaterialXml : XmlDocument
    {
        /// <summary>
        /// Fourteen-decimal scientific format used for every double written. For example, 1.5
        /// becomes "1.50000000000000E+00".
        /// </summary>
        protected const string DOUBLE_FMT = "0.00000000000000E+00";
        /// <summary>
        /// Read by SetConstituentType for the fiber and matrix type names, so it must be assigned
        /// before any constituent element is built.
        /// </summary>
        private Material _material;  // Set in constructor.

		public const string EL_LAMINATE = "laminate";
		public const string EL_THKSTR = "thickness_strengthening";

		public const string ATTR_NAME = "name";
		public const string ATTR_THKSTR_C1 = "c1";
		public const string ATTR_THKSTR_C2 = "c2";
		public const string ATTR_THKSTR_C3 = "c3";
		public const string ATTR_THKSTR_C4 = "c4";
		public const string ATTR_THKSTR_C5 = "c5";

		public const string TAG_MATRIX_POCKET = "matrixpocket";
        public const string TAG_FILL = "fill";
        public const string TAG_WARP = "warp";
        public const string TAG_FILL_MATRIX = "fill_matrix";
        public const string TAG_FILL_FIBER = "fill_fiber";
        public const string TAG_WARP_MATRIX = "warp_matrix";
        public const string TAG_WARP_FIBER = "warp_fiber";
        public const string TAG_INTERFACE = "interface";
        public const string TAG_MATRIX = "matrix";
        public const string TAG_FIBER = "fiber";

        /// <summary>
        /// Implemented by each subclass to append that material's constituent elements.
        /// AddEnvironment calls it last, so constituents follow the composite element inside each
        /// environment.
        /// </summary>
        protected abstract void AddConstituentProps(XmlElement envel, MaterialEnvironment env);

        /// <summary>
        /// Writes the common Xml for any Material
        /// </summary>
        public MaterialXml(Material mat, int ncons)
        {
            // Version declaration.
            this.AppendChild(CreateXmlDeclaration("1.0", "utf-8", "yes"));

            // Make MCT node.
            XmlElement mct = this.CreateElement("MCT");
            // The material attribute is appended first, and SetMaterialName relies on this when it
            // edits Attributes[0] of MCT.
            XmlAttribute attr1 = this.CreateAttribute("material");
            attr1.Value = mat.MaterialName;
            mct.Attributes.Append(attr1);

            XmlAttribute attr2 = this.CreateAttribute("version");
            attr2.Value = frmMain.NEW_MDATA_VERSION;
            mct.Attributes.Append(attr2);

            _material = mat;
            // Appending MCT makes it the DocumentElement, which the composite append below and
            // every later AddEnvironment call write into.
            this.AppendChild(mct);
            
            // Make the material node and append common data.
            XmlElement comp = CreateElement("composite");
            comp.AppendChild(ValueElement("density", mat.Density));
            comp.AppendChild(ValueElement("ncons", ncons.ToString()));

            // Weaves have nharness element, unicons have unitcell.
            if(this is WeaveXml) {
                comp.AppendChild(ValueElement("nharness", mat.NHarness.ToString()));
				// Ignore unitcell type if < 4 harness.
				if (mat.NHarness > 3)
				{
					// The unit-cell type is taken from a freshly built EvnoliaConfig each time a
					// weave with 4 or more harnesses is written.
					comp.AppendChild(ValueElement("unitcell", new EvnoliaConfig().CellType.ToString()));
				}
            }

            comp.AppendChild(VariableElement("tref", mat.RefTemp));
            comp.AppendChild(VariableElement("plyt", mat.LaminaThick));
            
            DocumentElement.AppendChild(comp);
        }//End of MaterialXml

        /// <summary>
        /// Base overload that every other ValueAttribute overload reaches. The overloads without a
        /// name argument use the attribute name "value", and int and bool values are written with
        /// ToString or as "true" and "false".
        /// </summary>
        protected XmlAttribute ValueAttribute(string value, string name) {
            XmlAttribute attr = CreateAttribute(name);
            attr.Value = value;
            return attr;
        }

        protected XmlAttribute ValueAttribute(int value, string name) {
            return ValueAttribute(value.ToString(), name);
        }

        protected XmlAttribute ValueAttribute(double value, string name) {
            return ValueAttribute(value.ToString(MaterialXml.DOUBLE_FMT), name);
        }

        protected XmlAttribute ValueAttribute(string value) {
            return ValueAttribute(value, "value");
        }

        protected XmlAttribute ValueAttribute(bool value) {
            if (value) return ValueAttribute("true");
            return ValueAttribute("false");
        }

        protected XmlAttribute ValueAttribute(int value) {
            return ValueAttribute(value.ToString());
        }

        protected XmlAttribute ValueAttribute(double value) {
            return ValueAttribute(value.ToString(MaterialXml.DOUBLE_FMT));
        }

        protected XmlElement VariableElement(string name, Variation value) {
            // Always asks for the min, max and distribution data; whether it is written still
            // depends on Program.LanraDor.
            return VariableElement(name, value, true);
        }

        /// <summary>
        /// Only value is always written. min, max and one child per distribution appear only when
        /// write_var is set and Program.LanraDor is on; each distribution's parameters are written
        /// as DOUBLE_FMT attributes.
        /// </summary>
        protected XmlElement VariableElement(string name, Variation value, bool write_var) {
            XmlElement elem = CreateElement(name);
            XmlAttribute attr = ValueAttribute(value.Value);
            elem.Attributes.Append(attr);

            if(write_var && Program.LanraDor) {
                XmlAttribute min = ValueAttribute(value.Min, "min");      
                XmlAttribute max = ValueAttribute(value.Max, "max");      
                elem.Attributes.Append(min);
                elem.Attributes.Append(max);

                foreach(Distribution dist in value.Dists) {
                    XmlElement distel = CreateElement(dist.XmlTagName);
                    foreach(Distribution.Parameter param in dist.Parameters) {
                        distel.Attributes.Append(ValueAttribute(param.Value, param.XmlAttrName));
                    }
                    elem.AppendChild(distel);
                }
            }
            return elem;
        }

        protected XmlElement ValueElement(string name, string value) {
            XmlElement elem = CreateElement(name);
            XmlAttribute attr = ValueAttribute(value);
            elem.Attributes.Append(attr);
            return elem;
        }

        protected XmlElement ValueElement(string name, double value) {
            return ValueElement(name, value.ToString(MaterialXml.DOUBLE_FMT));
        }

        /// <summary>
        /// Fill and warp are composite tows, so they get ncons "2"; every other constituent gets
        /// "1". A degradation element is added only for deg greater than 0.
        /// </summary>
        private XmlElement ConsHeaderBase(int n, string name, double deg) {
            XmlElement elem = CreateElement("constituent");
            XmlAttribute attr = CreateAttribute("number");
            attr.Value = n.ToString();
            elem.Attributes.Append(attr);
            elem = SetConstituentType(elem, name);

            elem.AppendChild(ValueElement(MaterialXml.ATTR_NAME, name));
            string s = (name == TAG_FILL || name == TAG_WARP) ? "2" : "1";
            elem.AppendChild(ValueElement("ncons", s));
            if(deg > 0)
                elem.AppendChild(ValueElement("degradation", deg));
            return elem;
        }

        protected XmlElement ConsHeader(int n, string name, double deg, double vf) {
            XmlElement elem = ConsHeaderBase(n, name, deg);
            // VF is written as a plain DOUBLE_FMT value here. CreateConstituent below writes it as
            // a Variation, which can also carry min, max and distributions.
            elem.AppendChild(ValueElement("VF", vf));
            return elem;
        }

        protected XmlElement CreateConstituent(int n, string name, double deg, Variation vf) {
            XmlElement elem = ConsHeaderBase(n, name, deg);
            elem.AppendChild(VariableElement("VF", vf));
            return elem;
        }

        /// <summary>
        /// The constituent number n is passed on as consNumber, so for UniXml constituent 2 also
        /// gets gammaT and gammaC.
        /// </summary>
        protected XmlElement AddProps(XmlElement matel, MaterialConstants.Elastic props, int n) {
            return AddProps(matel, props, true, n);
        }

        protected XmlElement AddProps(XmlElement matel, MaterialConstants.Elastic props, bool write_var) {
            // Passes consNumber 0, so gammaT and gammaC are never written through this overload.
            return AddProps(matel, props, write_var, 0);
        }

        protected XmlElement AddProps(XmlElement matel, MaterialConstants.Elastic props, bool write_var, int n) {
            return AddProps(matel, props, write_var, 1, n);
        }

        /// <summary>
        /// Element names differ from the field names: nu12 becomes NU12 and A11 becomes CTE11.
        /// gammaT and gammaC are written only for UniXml with LanraDor on and consNumber 2.
        /// </summary>
        protected XmlElement AddProps(XmlElement matel, MaterialConstants.Elastic props, bool write_var, int set, int consNumber) {
            // The set attribute is what UpdateProps later matches on to find and replace this
            // element.
            XmlElement elem = CreateElement("props");
            elem.Attributes.Append(ValueAttribute(set, "set"));
            elem.AppendChild(VariableElement("E11", props.E11, write_var));
            elem.AppendChild(VariableElement("E22", props.E22, write_var));
            elem.AppendChild(VariableElement("E33", props.E33, write_var));
            elem.AppendChild(VariableElement("NU12", props.nu12, write_var));
            elem.AppendChild(VariableElement("NU13", props.nu13, write_var));
            elem.AppendChild(VariableElement("NU23", props.nu23, write_var));
            elem.AppendChild(VariableElement("G12", props.G12, write_var));
            elem.AppendChild(VariableElement("G13", props.G13, write_var));
            elem.AppendChild(VariableElement("G23", props.G23, write_var));
            elem.AppendChild(VariableElement("CTE11", props.A11, write_var));
            elem.AppendChild(VariableElement("CTE22", props.A22, write_var));
            elem.AppendChild(VariableElement("CTE33", props.A33, write_var));
            if(Program.LanraDor && this is UniXml && consNumber == 2) {
                elem.AppendChild(VariableElement("gammaT", props.gammaT, write_var));
                elem.AppendChild(VariableElement("gammaC", props.gammaC, write_var));
            }
            matel.AppendChild(elem);
            return elem;
        }

        /// <summary>
        /// Replaces the <c>props</c> element with the specified set(default = 1). Custom dyanamics inputs are not written.
        /// </summary>
        /// <param name="matel">parent</param>
        /// <param name="props">constants to write</param>
        /// <param name="set">set attribute of props, default = 1</param>
        protected void UpdateProps(XmlElement matel, MaterialConstants.Elastic props, int set, int consNumber) {
            // Writes the same children as AddProps, but always without min, max or distributions.
            XmlElement elem = CreateElement("props");
            elem.Attributes.Append(ValueAttribute(set, "set"));
            elem.AppendChild(VariableElement("E11", props.E11, false));
            elem.AppendChild(VariableElement("E22", props.E22, false));
            elem.AppendChild(VariableElement("E33", props.E33, false));
            elem.AppendChild(VariableElement("NU12", props.nu12, false));
            elem.AppendChild(VariableElement("NU13", props.nu13, false));
            elem.AppendChild(VariableElement("NU23", props.nu23, false));
            elem.AppendChild(VariableElement("G12", props.G12, false));
            elem.AppendChild(VariableElement("G13", props.G13, false));
            elem.AppendChild(VariableElement("G23", props.G23, false));
            elem.AppendChild(VariableElement("CTE11", props.A11, false));
            elem.AppendChild(VariableElement("CTE22", props.A22, false));
            elem.AppendChild(VariableElement("CTE33", props.A33, false));
            if(Program.LanraDor && this is UniXml && consNumber == 2) {
                elem.AppendChild(VariableElement("gammaT", props.gammaT, false));
                elem.AppendChild(VariableElement("gammaC", props.gammaC, false));
            }
            // The XPath looks for a direct props child with the same set number, so that element
            // must already exist under matel for the replacement to succeed.
            matel.ReplaceChild(elem, matel.SelectSingleNode("./props[@set='" + set.ToString() + "']"));
        }

        public XmlElement AddEnvironment(MaterialEnvironment env) {
            // Passing null errors and status writes no solver element, so a file saved this way is
            // later read with IsMaterialSolved false.
            return AddEnvironment(env, null, null, false);
        }

        public XmlElement AddEnvironment(MaterialEnvironment env, double[] errors, int[] status, bool isFatigue) {
            XmlElement envel = CreateElement("environment");            
            envel.Attributes.Append(ValueAttribute(env.Temperature, "temperature"));

			envel.Attributes.Append(ValueAttribute(MaterialEnvironment.MoistureToString(env.Moisture), "moisture"));
            // The solver element is written only when both arrays are given. ReadMdata checks for
            // environment/solver to decide whether a file is solved. Errors 0-1 and status 0 go to
            // elastic_constants, and errors 2-3 and status 1 go to thermal_expansion.
            if(errors != null && status != null) {
                XmlElement el = CreateElement("solver");
                XmlElement elconst = CreateElement("elastic_constants");
                XmlElement elthermal = CreateElement("thermal_expansion");
                XmlElement elfatign = CreateElement("fatigue_constants");
                elconst.Attributes.Append(ValueAttribute(errors[0], "initial"));
                elconst.Attributes.Append(ValueAttribute(errors[1], "final"));
                elconst.Attributes.Append(ValueAttribute(status[0], "iterations"));

                elthermal.Attributes.Append(ValueAttribute(errors[2], "initial"));
                elthermal.Attributes.Append(ValueAttribute(errors[3], "final"));
                elthermal.Attributes.Append(ValueAttribute(status[1], "iterations"));

                el.AppendChild(elconst);
                el.AppendChild(elthermal);
                
                // Fatigue results use errors 4-5 and status 2 and are written only for fatigue
                // fits.
                if(isFatigue) {
                    elfatign.Attributes.Append(ValueAttribute(errors[4], "initial"));
                    elfatign.Attributes.Append(ValueAttribute(errors[5], "final"));
                    elfatign.Attributes.Append(ValueAttribute(status[2], "iterations"));
                    el.AppendChild(elfatign);
                }

                envel.AppendChild(el);
            }

            if(Program.LanraDor) {
				foreach(Laminate l in env.Laminates)
					AddLaminate(envel, l);
			}

			// Child order inside environment is: solver, laminates, composite, then constituents.
			// The fatigue and cohesive elements go inside composite, not beside it.
			XmlElement compel = AddLamina(envel, env.Constants);

			if(env.FatigueSN != null)
				compel = AddFatigueStresses(compel, env.FatigueSN);

			if(Program.LanraDor) {
				// env.Constants.cohesive must be non-null when LanraDor is on.
				AddCohesive(compel, env.Constants.cohesive);
			}

            AddConstituentProps(envel, env);

            DocumentElement.AppendChild(envel);
            return envel;
        }

        protected XmlElement AddLamina(XmlElement envel, MaterialConstants lam) {
            XmlElement compel = CreateElement("composite");
            // Lamina props are written without variation data and with consNumber 0.
            AddProps(compel, lam.Lamina, false);

            XmlElement failc = CreateElement("failcoeffs");
            if(this is UniXml) {
                // The unidirectional layout writes nine coefficients from six strengths: the 33
                // tension and compression entries reuse T2 and C2, and S13 reuses S12.
                failc.AppendChild(VariableElement("pS11", lam.T1));
                failc.AppendChild(VariableElement("nS11", lam.C1));
                failc.AppendChild(VariableElement("pS22", lam.T2));
                failc.AppendChild(VariableElement("nS22", lam.C2));
                failc.AppendChild(VariableElement("pS33", lam.T2));
                failc.AppendChild(VariableElement("nS33", lam.C2));
                failc.AppendChild(VariableElement("S12", lam.S12));
                failc.AppendChild(VariableElement("S13", lam.S12));
                failc.AppendChild(VariableElement("S23", lam.S23));
            } else if(this is WeaveXml) {
                // For weaves, the K strengths are always written as plain values, while the U
                // strengths may carry variation data.
                failc.AppendChild(VariableElement("PS11K", lam.T1K, false));
                failc.AppendChild(VariableElement("NS11K", lam.C1K, false));
                failc.AppendChild(VariableElement("S12K", lam.S12K, false));
                failc.AppendChild(VariableElement("PS11U", lam.T1));
                failc.AppendChild(VariableElement("NS11U", lam.C1));
                failc.AppendChild(VariableElement("S12U", lam.S12));
            }
            compel.AppendChild(failc);

            // The critical_invariants block is written only when at least one of the six
            // invariants is above 0; when any is, all six are written.
            if(lam.CompressiveFibDist.Value > 0 || lam.Dilatation.Value > 0 || 
                lam.Distortion.Value > 0 || lam.TensileFibDist.Value > 0 ||
                lam.TensileStrain.Value > 0 || lam.CompressiveStrain.Value > 0) {

                XmlElement ci = CreateElement("critical_invariants");
                ci.AppendChild(VariableElement("dilatation", lam.Dilatation));
                ci.AppendChild(VariableElement("distortion", lam.Distortion));
                ci.AppendChild(VariableElement("tensileFiberDistortion", lam.TensileFibDist));
                ci.AppendChild(VariableElement("compressiveFiberDistortion", lam.CompressiveFibDist));
                ci.AppendChild(VariableElement("tensileStrain", lam.TensileStrain));
                ci.AppendChild(VariableElement("compressiveStrain", lam.CompressiveStrain));
                compel.AppendChild(ci);
            }

            if(this is UniXml &&  Program.LanraDor) {
                XmlElement frac = CreateElement("fracture");
                foreach(string p in UniXml.FRAC_PROPS) {
                    // Each name in UniXml.FRAC_PROPS must be a public property of
                    // MaterialConstants holding a Variation, because the value is found by
                    // reflection and cast. The element is named after the property.
                    frac.AppendChild(VariableElement(p, (Variation)typeof(MaterialConstants).GetProperty(p).GetValue(lam,null)));
                }
                compel.AppendChild(frac);
            }

            envel.AppendChild(compel);
            return compel;
        }

        protected XmlElement AddLaminate(XmlElement envel, Laminate lmt) {
            XmlElement lamel = CreateElement(MaterialXml.EL_LAMINATE);
            // Thickness-strengthening coefficients C1 to C5 become attributes c1 to c5 of one
            // child element of the laminate element.
            lamel.Attributes.Append(ValueAttribute(lmt.Name, MaterialXml.ATTR_NAME));

            XmlElement ts = CreateElement(MaterialXml.EL_THKSTR);
            ts.Attributes.Append(ValueAttribute(lmt.C1, MaterialXml.ATTR_THKSTR_C1));
            ts.Attributes.Append(ValueAttribute(lmt.C2, MaterialXml.ATTR_THKSTR_C2));
            ts.Attributes.Append(ValueAttribute(lmt.C3, MaterialXml.ATTR_THKSTR_C3));
            ts.Attributes.Append(ValueAttribute(lmt.C4, MaterialXml.ATTR_THKSTR_C4));
            ts.Attributes.Append(ValueAttribute(lmt.C5, MaterialXml.ATTR_THKSTR_C5));
            lamel.AppendChild(ts);

            envel.AppendChild(lamel);
            return lamel;
        }

        protected XmlElement AddCohesive(XmlElement compel, Cohesive cohesive) {
            XmlElement cohel = CreateElement("cohesive");
            // Every public property of the cohesive object's runtime type that is declared as
            // Variation becomes one child element named after the property. Properties of other
            // types are skipped.
            foreach(System.Reflection.PropertyInfo pi in cohesive.GetType().GetProperties()) {
                if(pi.PropertyType == typeof(Variation))
                    cohel.AppendChild(VariableElement(pi.Name, (Variation)pi.GetValue(cohesive,null)));
            }
            compel.AppendChild(cohel);
            return cohel;
        }

        protected XmlElement AddConstituent(XmlElement envel, MaterialConstants.Elastic cons, string name, int n) {
            XmlElement consel = CreateElement("constituent");
            consel.Attributes.Append(ValueAttribute(n, "number"));
            consel = SetConstituentType(consel, name);
            consel.AppendChild(ValueElement(MaterialXml.ATTR_NAME, name));
            // A null cons writes only the number, type and name. Otherwise props uses set 1 with
            // variation data, and constituent n also controls the gammaT and gammaC rule.
            if(cons != null)
                AddProps(consel, cons, n);
            envel.AppendChild(consel);
            return consel;
        }

        protected XmlNode GetConstituent(XmlNode parent, string name) {
            // Returns the first direct constituent child whose name element has a value attribute
            // equal to name, or null when there is none.
            foreach(XmlNode cons in parent.SelectNodes("./constituent")) {
                if(cons.SelectSingleNode("./name[@value='" + name + "']") != null)
                    return cons;
            }
            return null;
        }

        /// <summary>
        /// Appends the constituent type attribute to the specified constituent
        /// element. Uses the Material Fiber and Matrix to determine the type.
        /// Values are from the english part of the enum not the abbreviated 
        /// part of enum.
        /// </summary>
        /// <param name="consel"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        protected XmlElement SetConstituentType(XmlElement consel, string name) {
            // Fill and warp are typed "composite", and fiber and matrix tags take the material's
            // FiberType or MatrixType English name in lowercase. Any other name, such as the
            // interface or matrix-pocket tags, gets no type attribute.
            switch(name) {
                case TAG_FILL:
                case TAG_WARP:
                    consel.Attributes.Append(ValueAttribute("composite", "type"));
                    break;
                case TAG_FILL_FIBER:
                case TAG_WARP_FIBER:
                    consel.Attributes.Append(ValueAttribute(_material.FiberType.EnglishName.ToLower(), "type"));
                    break;
                case TAG_FILL_MATRIX:
                case TAG_WARP_MATRIX:
                    consel.Attributes.Append(ValueAttribute(_material.MatrixType.EnglishName.ToLower(), "type"));
                    break;
                case TAG_MATRIX:
                        consel.Attributes.Append(ValueAttribute(_material.MatrixType.EnglishName.ToLower(), "type"));
                    break;
                case TAG_FIBER:
                        consel.Attributes.Append(ValueAttribute(_material.FiberType.EnglishName.ToLower(), "type"));
                    break;
            }
            return consel;
        }

        protected XmlElement AddFatigueStresses(XmlElement compel, List<FatigueDataPoint> fatigue) {
            XmlElement fatel = CreateElement("fatigue");
            foreach(FatigueDataPoint dp in fatigue) {
                XmlAttribute s = ValueAttribute(dp.s, "stress");
                XmlAttribute n = ValueAttribute(dp.n, "life");
                XmlAttribute freq = ValueAttribute(dp.f, "f");
                XmlAttribute r = ValueAttribute(dp.r, "R");
                XmlAttribute theta = ValueAttribute(dp.theta, "theta");
                // One SN element per data point, with stress, life, frequency, R and theta
                // attributes. An empty list still writes an empty fatigue element.
                XmlElement data = CreateElement("SN");
                data.Attributes.Append(s);
                data.Attributes.Append(n);
                data.Attributes.Append(freq);
                data.Attributes.Append(r);
                data.Attributes.Append(theta);
                fatel.AppendChild(data);
            }
            compel.AppendChild(fatel);
            return compel;
        }

        public void SetMaterialName(string materialName) {
            XmlNode mctNode = this.SelectSingleNode("./MCT");
            if(mctNode != null) {
                // Attributes[0] is the material attribute, because the constructor appends it
                // before version. Nothing happens if the document has no MCT root.
                mctNode.Attributes[0].Value = materialName;
            }
        }
    }
}
