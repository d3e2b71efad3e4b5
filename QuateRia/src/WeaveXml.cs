/*
 * Builds and extends the XML description of a woven composite on top of MaterialXml. The
 * constructor lays down the constituent tree (matrix pocket, fill and warp tows each split into
 * matrix and fibre, interface) with volume fractions and degradation. AddConstituentProps writes
 * the elastic constants using the same numbering, and AddDamageState then adds per-state
 * properties and decomposition matrices to the nodes it finds by tag, so it needs that tree to
 * exist first. The remaining methods append pre-failure shear data, optimised fatigue constants
 * and solver error statistics to an envelope element that must already contain composite or solver
 * children.
 */
using System.Collections.Generic;
using System.Xml;

namespace QuateRia
{
    class WeaveXml : MaterialXml
    {
        public WeaveXml(Weave mat)
            : base(mat, mat.NCons)
        {
            // Children are numbered 1 to 4 in document order: matrix pocket, fill, warp,
            // interface. AddConstituentProps uses the same numbers. The pocket takes the volume
            // the tows leave, e.g. FillVF 0.3 and WarpVF 0.3 give 0.4. The tow envelopes get -1.0,
            // so no degradation is written.
            DocumentElement.AppendChild(
                ConsHeader(1, TAG_MATRIX_POCKET, -1.0, 1.0 - mat.FillVF - mat.WarpVF));

            // envelop: fill
            XmlElement fill = ConsHeader(2, TAG_FILL, -1.0, mat.FillVF);
            // envelop: warp
            XmlElement warp = ConsHeader(3, TAG_WARP, -1.0, mat.WarpVF);
            // unidirectional fill
            fill.AppendChild(
                ConsHeader(1, TAG_FILL_MATRIX, mat.MtxDeg, 1.0 - mat.TowFVF));
            // Within a tow, matrix and fibre fractions add to 1, e.g. TowFVF 0.6 gives matrix 0.4
            // and fibre 0.6. Both parts take their degradation from the weave.
            fill.AppendChild(
                ConsHeader(2, TAG_FILL_FIBER, mat.FbrDeg, mat.TowFVF));
            // unidirectional warp
            warp.AppendChild(
                ConsHeader(1, TAG_WARP_MATRIX, mat.MtxDeg, 1.0 - mat.TowFVF));
            warp.AppendChild(
                ConsHeader(2, TAG_WARP_FIBER, mat.FbrDeg, mat.TowFVF));
            DocumentElement.AppendChild(fill);
            DocumentElement.AppendChild(warp);
            // The interface is written with a volume fraction of 0.0 and no degradation.
            DocumentElement.AppendChild(
                ConsHeader(4, TAG_INTERFACE, -1.0, 0.0));
        }

        /// <summary>
        /// Records that no pre-failure nonlinear data exists; envel needs a composite child, and
        /// each call appends another prefailNL element.
        /// </summary>
        public void AddPrefail(XmlElement envel)
        {
            XmlNode comp = envel.SelectSingleNode("./composite");
            XmlElement prenl = CreateElement("prefailNL");
            prenl.Attributes.Append(ValueAttribute("no", "exists"));
            comp.AppendChild(prenl);
        }

        /// <summary>
        /// Writes the shear degradation parameters and the shear stress-strain curve under the
        /// composite node.
        /// </summary>
        public void AddPrefail(XmlElement envel, List<StressStrainPoint> s12e12,
            double m, double b, double thr, double[] c2mdeg)
        {
            XmlNode comp = envel.SelectSingleNode("./composite");
            XmlElement prenl = CreateElement("prefailNL");
            prenl.Attributes.Append(ValueAttribute("yes", "exists"));
            //
            XmlElement sheardeg = CreateElement("sheardeg");
            sheardeg.Attributes.Append(ValueAttribute(m, "m"));
            sheardeg.Attributes.Append(ValueAttribute(b, "b"));
            sheardeg.Attributes.Append(ValueAttribute(thr, "thr"));
            // c2mdeg must hold at least three values; only indices 0 to 2 are written.
            sheardeg.Attributes.Append(ValueAttribute(c2mdeg[0], "c2mdeg0"));
            sheardeg.Attributes.Append(ValueAttribute(c2mdeg[1], "c2mdeg1"));
            sheardeg.Attributes.Append(ValueAttribute(c2mdeg[2], "c2mdeg2"));
            //
            XmlElement shss = CreateElement("shear_ss");
            // Points are written in list order as pt elements with stress and strain; an empty
            // list leaves shear_ss empty.
            foreach (StressStrainPoint st in s12e12)
            {
                XmlElement pt = CreateElement("pt");
                pt.Attributes.Append(ValueAttribute(st.sig, "stress"));
                pt.Attributes.Append(ValueAttribute(st.eps, "strain"));
                shss.AppendChild(pt);
            }
            //
            prenl.AppendChild(sheardeg);
            prenl.AppendChild(shss);
            comp.AppendChild(prenl);
        }

        /// <summary>
        /// Creates the four top-level constituents with no constants, then fills fill and warp with
        /// the environment's matrix and fibre constants, numbered 1 and 2 as in the constructor.
        /// </summary>
        override protected void AddConstituentProps(XmlElement envel,
            MaterialEnvironment env)
        {
            XmlElement mpock = AddConstituent(envel, null, TAG_MATRIX_POCKET, 1);
            XmlElement fil = AddConstituent(envel, null, TAG_FILL, 2);
            XmlElement warp = AddConstituent(envel, null, TAG_WARP, 3);
            XmlElement inf = AddConstituent(envel, null, TAG_INTERFACE, 4);

            AddConstituent(fil, env.Constants.Matrix, TAG_FILL_MATRIX, 1);
            AddConstituent(fil, env.Constants.Fiber, TAG_FILL_FIBER, 2);
            AddConstituent(warp, env.Constants.Matrix, TAG_WARP_MATRIX, 1);
            AddConstituent(warp, env.Constants.Fiber, TAG_WARP_FIBER, 2);

            // The top-level nodes are attached only after their children are added, in the order
            // pocket, fill, warp, interface.
            envel.AppendChild(mpock);
            envel.AppendChild(fil);
            envel.AppendChild(warp);
            envel.AppendChild(inf);
        }

        /// <summary>
        /// Writes one damage state, numbered by wds.State, into every level of the tree. The second
        /// argument of AddDecompIfDNE picks the block of the decomposition: CompD uses 0 for the
        /// pocket, 1 fill, 2 warp and 3 interface; FillD and WarpD use 1 for the tow matrix and 0
        /// for the fibre.
        /// </summary>
        public void AddDamageState(XmlElement envel, WeaveDamageState wds)
        {
            XmlNode comp = envel.SelectSingleNode("./composite");
            AddOrUpdateProps(comp, wds.Comp, wds.State);

            XmlNode mtxpk = GetConstituent(envel, TAG_MATRIX_POCKET);
            AddOrUpdateProps(mtxpk, wds.MtxPock, wds.State);
            AddDecompIfDNE(mtxpk, wds.CompD, 0, wds.State);

            XmlNode fil = GetConstituent(envel, TAG_FILL);
            AddOrUpdateProps(fil, wds.Fill, wds.State);
            AddDecompIfDNE(fil, wds.CompD, 1, wds.State);

            XmlNode filMtx = GetConstituent(fil, TAG_FILL_MATRIX);
            AddOrUpdateProps(filMtx, wds.FillMtx, wds.State);
            AddDecompIfDNE(filMtx, wds.FillD, 1, wds.State);

            XmlNode filFbr = GetConstituent(fil, TAG_FILL_FIBER);
            AddOrUpdateProps(filFbr, wds.FillFbr, wds.State);
            AddDecompIfDNE(filFbr, wds.FillD, 0, wds.State);

            XmlNode warp = GetConstituent(envel, TAG_WARP);
            AddOrUpdateProps(warp, wds.Warp, wds.State);
            AddDecompIfDNE(warp, wds.CompD, 2, wds.State);

            XmlNode warpMtx = GetConstituent(warp, TAG_WARP_MATRIX);
            AddOrUpdateProps(warpMtx, wds.WarpMtx, wds.State);
            AddDecompIfDNE(warpMtx, wds.WarpD, 1, wds.State);

            XmlNode warpFbr = GetConstituent(warp, TAG_WARP_FIBER);
            AddOrUpdateProps(warpFbr, wds.WarpFbr, wds.State);
            AddDecompIfDNE(warpFbr, wds.WarpD, 0, wds.State);

            // The interface gets only a decomposition, no elastic properties.
            XmlNode infc = GetConstituent(envel, TAG_INTERFACE);
            AddDecompIfDNE(infc, wds.CompD, 3, wds.State);
        }

        private void AddOrUpdateProps(XmlNode parent,
            MaterialConstants.Elastic props, int n)
        {
            XmlNode node = parent.SelectSingleNode("./props[@set='" + n.ToString() + "']");
            if (node == null)
                AddProps(parent as XmlElement, props, false, n, 0);
            else
                UpdateProps(parent as XmlElement, props, n, 0);
        }

        /// <summary>
        /// Unlike AddOrUpdateProps, an existing decomp for set n is left untouched, so a second
        /// call with new values for the same state changes nothing.
        /// </summary>
        private void AddDecompIfDNE(XmlNode parent, VAD decomp, int d, int n)
        {
            XmlNode node = parent.SelectSingleNode("./decomp[@set='" + n.ToString() + "']");
            if (node == null)
            {
                node = CreateElement("decomp");
                node.Attributes.Append(ValueAttribute(n, "set"));

                XmlElement stress = CreateElement("stress");
                XmlElement strain = CreateElement("strain");
                // Writes the 6 by 6 stress and strain matrices row by row, 36 elements each,
                // tagged by 1-based row and column, e.g. i = 1, j = 2 gives D23.
                for (int i = 0; i < 6; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        string tag = "D" + (i + 1).ToString() + (j + 1).ToString();
                        XmlElement sts = CreateElement(tag);
                        XmlElement stn = CreateElement(tag);
                        sts.Attributes.Append(ValueAttribute(decomp.MSts(d,i,j)));
                        stn.Attributes.Append(ValueAttribute(decomp.MStn(d,i,j)));
                        stress.AppendChild(sts);
                        strain.AppendChild(stn);
                    }
                }

                XmlElement Tstr = CreateElement("Tstress");
                XmlElement Tstn = CreateElement("Tstrain");
                // The T vectors have six entries tagged D11 to D16, reusing the first-row naming.
                for (int i = 0; i < 6; i++)
                {
                    string tag = "D1" + (i + 1).ToString();
                    XmlElement sts = CreateElement(tag);
                    XmlElement stn = CreateElement(tag);
                    sts.Attributes.Append(ValueAttribute(decomp.TSts(d,i)));
                    stn.Attributes.Append(ValueAttribute(decomp.TStn(d,i)));
                    Tstr.AppendChild(sts);
                    Tstn.AppendChild(stn);
                }
                node.AppendChild(stress);
                node.AppendChild(strain);
                node.AppendChild(Tstr);
                node.AppendChild(Tstn);
                parent.AppendChild(node);
            }
        }

        /// <summary>
        /// Each array needs 12 values: 0 and 1 are longitudinal U breaking and healing, 2 and 3
        /// longitudinal gamma breaking and healing, 4 Psi, 5 k, and 6 to 11 follow the same order
        /// for the transverse direction.
        /// </summary>
        public void AddOptimizedFatigueConstant(XmlElement envel,
            double[] optFatFill, double[] optFatWarp)
        {
            XmlNode fil = GetConstituent(envel, TAG_FILL);
            XmlNode filMtx = GetConstituent(fil, TAG_FILL_MATRIX);
            
            // The fill block is written only when the fill matrix constituent is found; each call
            // appends a new fatigue element rather than replacing one.
            if (filMtx != null)
            {
                XmlNode fat = CreateElement("fatigue");
                XmlElement l = CreateElement("longitudinal");
                fat.AppendChild(l);

                XmlElement U = CreateElement("U");
                l.AppendChild(U);
                XmlElement b = CreateElement("breaking");
                XmlElement h = CreateElement("healing");
                b.Attributes.Append(ValueAttribute(optFatFill[0]));
                h.Attributes.Append(ValueAttribute(optFatFill[1]));
                U.AppendChild(b);
                U.AppendChild(h);

                XmlElement gam = CreateElement("gamma");
                l.AppendChild(gam);
                XmlElement bg = CreateElement("breaking");
                XmlElement hg = CreateElement("healing");
                bg.Attributes.Append(ValueAttribute(optFatFill[2]));
                hg.Attributes.Append(ValueAttribute(optFatFill[3]));
                gam.AppendChild(bg);
                gam.AppendChild(hg);

                XmlElement psi = CreateElement("Psi");
                XmlElement k = CreateElement("k");
                psi.Attributes.Append(ValueAttribute(optFatFill[4]));
                k.Attributes.Append(ValueAttribute(optFatFill[5]));
                l.AppendChild(psi);
                l.AppendChild(k);

                XmlElement t = CreateElement("transverse");
                fat.AppendChild(t);

                XmlElement Ut = CreateElement("U");
                t.AppendChild(Ut);
                XmlElement bt = CreateElement("breaking");
                XmlElement ht = CreateElement("healing");
                bt.Attributes.Append(ValueAttribute(optFatFill[6]));
                ht.Attributes.Append(ValueAttribute(optFatFill[7]));
                Ut.AppendChild(bt);
                Ut.AppendChild(ht);

                XmlElement gamt = CreateElement("gamma");
                t.AppendChild(gamt);
                XmlElement bgt = CreateElement("breaking");
                XmlElement hgt = CreateElement("healing");
                bgt.Attributes.Append(ValueAttribute(optFatFill[8]));
                hgt.Attributes.Append(ValueAttribute(optFatFill[9]));
                gamt.AppendChild(bgt);
                gamt.AppendChild(hgt);

                XmlElement psit = CreateElement("Psi");
                XmlElement kt = CreateElement("k");
                psit.Attributes.Append(ValueAttribute(optFatFill[10]));
                kt.Attributes.Append(ValueAttribute(optFatFill[11]));
                t.AppendChild(psit);
                t.AppendChild(kt);
                
                filMtx.AppendChild(fat);
            }

            XmlNode warp = GetConstituent(envel, TAG_WARP);
            XmlNode warpMtx = GetConstituent(warp, TAG_WARP_MATRIX);
            
            // Same layout as the fill block, taken from optFatWarp and attached to the warp
            // matrix.
            if (warpMtx != null)
            {
                XmlNode fat = CreateElement("fatigue");
                XmlElement l = CreateElement("longitudinal");
                fat.AppendChild(l);

                XmlElement U = CreateElement("U");
                l.AppendChild(U);
                XmlElement b = CreateElement("breaking");
                XmlElement h = CreateElement("healing");
                b.Attributes.Append(ValueAttribute(optFatWarp[0]));
                h.Attributes.Append(ValueAttribute(optFatWarp[1]));
                U.AppendChild(b);
                U.AppendChild(h);

                XmlElement gam = CreateElement("gamma");
                l.AppendChild(gam);
                XmlElement bg = CreateElement("breaking");
                XmlElement hg = CreateElement("healing");
                bg.Attributes.Append(ValueAttribute(optFatWarp[2]));
                hg.Attributes.Append(ValueAttribute(optFatWarp[3]));
                gam.AppendChild(bg);
                gam.AppendChild(hg);

                XmlElement psi = CreateElement("Psi");
                XmlElement k = CreateElement("k");
                psi.Attributes.Append(ValueAttribute(optFatWarp[4]));
                k.Attributes.Append(ValueAttribute(optFatWarp[5]));
                l.AppendChild(psi);
                l.AppendChild(k);

                XmlElement t = CreateElement("transverse");
                fat.AppendChild(t);

                XmlElement Ut = CreateElement("U");
                t.AppendChild(Ut);
                XmlElement bt = CreateElement("breaking");
                XmlElement ht = CreateElement("healing");
                bt.Attributes.Append(ValueAttribute(optFatWarp[6]));
                ht.Attributes.Append(ValueAttribute(optFatWarp[7]));
                Ut.AppendChild(bt);
                Ut.AppendChild(ht);

                XmlElement gamt = CreateElement("gamma");
                t.AppendChild(gamt);
                XmlElement bgt = CreateElement("breaking");
                XmlElement hgt = CreateElement("healing");
                bgt.Attributes.Append(ValueAttribute(optFatWarp[8]));
                hgt.Attributes.Append(ValueAttribute(optFatWarp[9]));
                gamt.AppendChild(bgt);
                gamt.AppendChild(hgt);

                XmlElement psit = CreateElement("Psi");
                XmlElement kt = CreateElement("k");
                psit.Attributes.Append(ValueAttribute(optFatWarp[10]));
                kt.Attributes.Append(ValueAttribute(optFatWarp[11]));
                t.AppendChild(psit);
                t.AppendChild(kt);
                
                warpMtx.AppendChild(fat);
            }
        }

        /// <summary>
        /// errors must hold at least six values; only index 4 is written as initial and index 5 as
        /// final, formatted with DOUBLE_FMT.
        /// </summary>
        public void UpdateErrors(XmlElement envel, double[] errors, int iterations)
        {
            XmlNode solver = envel.SelectSingleNode("./solver");
            // Takes the solver node's last child as the statistics element, so the statistics must
            // be its final child.
            XmlElement stats = (XmlElement)solver.LastChild;
            stats.SetAttribute("initial", errors[4].ToString(DOUBLE_FMT));
            stats.SetAttribute("final", errors[5].ToString(DOUBLE_FMT));
            stats.SetAttribute("iterations", iterations.ToString());
            // stats is already a child of solver, so appending it again moves it to the end, where
            // it already is, and its position stays the same.
            solver.AppendChild(stats);
        }
    }
}
