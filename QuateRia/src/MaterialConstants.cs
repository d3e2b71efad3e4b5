/*
 * Holds one material's property sets, each value a Variation with a nominal Value plus Min and
 * Max: three Elastic sets (lamina, fiber and matrix), a Cohesive set, six strengths, three knee
 * strengths, six critical invariants and several energies. Elastic keeps twelve constants in a
 * fixed-index array and, after any write, reapplies its symmetry law by copying or deriving the
 * dependent slots, then notifies bound controls when on Program.MainThread. ConvertUnits on
 * MaterialConstants converts its own arrays and energies, then cascades to each Elastic and to the
 * Cohesive. Clone builds deep copies by assigning cloned values through the property setters.
 * Compressive strengths are forced non-positive by their accessors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using QuateRia.Properties;
using System.Windows.Forms;
using System.Reflection;

namespace QuateRia
{
    /// <summary>
    /// Material constants base class
    /// </summary>
    public class MaterialConstants : INotifyPropertyChanged, ICloneable
    {
        #region Elastic
        /// <summary>
        /// Elastic constants class
        /// </summary>
        public class Elastic : INotifyPropertyChanged, ICloneable
        {
            /// <summary>
            /// Material Laws
            /// </summary>
            public enum Law
            {
                /// <summary>
                /// Orthotropic
                /// </summary>
                Ortho,
                /// <summary>
                /// Transversely isotropic 1,2 direction
                /// </summary>
                Trans12,
                /// <summary>
                /// Transversely isotropic 2,3 direction
                /// </summary>
                Trans23,
                /// <summary>
                /// Isotropic
                /// </summary>
                Iso,
                /// <summary>
                /// Orthotropic balanced in 12 plane
                /// </summary>
                OrthotropicBalanced12
            }

            /// <summary>
            /// Material law used for this constants
            /// </summary>
            public Law law;
            /// <summary>
            /// Slot order is E11, E22, E33, nu12, nu13, nu23, G12, G13, G23, A11, A22, A33 (indices
            /// 0 to 11). The properties, GetNominal, SetNominal, _nodeNames and the law cases all
            /// rely on this order.
            /// </summary>
            private Variation[] elastic;
            /// <summary>
            /// Backing objects for gammaT and gammaC. They sit outside the array, so the law, unit
            /// conversion, GetNominal and SetNominal never touch them.
            /// </summary>
            private Variation tensile, compression;

            /// <summary>
            /// Covenant for cloning
            /// </summary>
            /// <returns>Cloned object</returns>
            public object Clone()
            {
                Elastic copy;
                // MemberwiseClone copies law and every field as is, including the array reference
                // and the event delegate, so the reference fields are replaced below.
                copy = (Elastic)this.MemberwiseClone();

                // Array.Clone is shallow: the new array still holds the same Variation objects as
                // the source until the property assignments below put a separate clone in each
                // slot.
                copy.elastic = (Variation[])this.elastic.Clone();
                // Each assignment goes through a setter, so the copy's EnforceTheLaw runs after
                // every slot; under a symmetric law the derived slots are rebuilt from the source
                // slots assigned before them.
                copy.E11 = (Variation)this.E11.Clone();
                copy.E22 = (Variation)this.E22.Clone();
                copy.E33 = (Variation)this.E33.Clone();
                copy.nu12 = (Variation)this.nu12.Clone();
                copy.nu13 = (Variation)this.nu13.Clone();
                copy.nu23 = (Variation)this.nu23.Clone();
                copy.G12 = (Variation)this.G12.Clone();
                copy.G13 = (Variation)this.G13.Clone();
                copy.G23 = (Variation)this.G23.Clone();
                copy.A11 = (Variation)this.A11.Clone();
                copy.A22 = (Variation)this.A22.Clone();
                copy.A33 = (Variation)this.A33.Clone();
                // Reading gammaC and gammaT here runs the getters, which also rewrite the source's
                // Value to its absolute value.
                copy.gammaC = (Variation)this.gammaC.Clone();
                copy.gammaT = (Variation)this.gammaT.Clone();
                // The raw fields get fresh clones of their own as well.
                copy.compression = (Variation)this.compression.Clone();
                copy.tensile = (Variation)this.tensile.Clone();
                return copy;
            }

            /// <summary>
            /// PropertyChanged Event Handler
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="law">Material Law</param>
            public Elastic(Law law)
            {
                // The law is stored but not applied here; all twelve slots start as separate
                // default Variation objects.
                this.law = law;
                this.tensile = new Variation();
                this.compression = new Variation();

                this.elastic = new Variation[] 
                    {
                        new Variation(),
                        new Variation(),
                        new Variation(),
                        new Variation(),
                        new Variation(),
                        new Variation(),
                        new Variation(),
                        new Variation(),
                        new Variation(),
                        new Variation(),
                        new Variation(),
                        new Variation()
                    };
            }
            /// <summary>
            /// Constructor
            /// </summary>
            public Elastic() : this(Law.Ortho) { }
   
            /// <summary>
            /// Converts Elastic Attributes Units
            /// </summary>
            /// <param name="oldunits">Old Units</param>
            /// <param name="newunits">New Units</param>
            public void ConvertUnits(Units oldunits, Units newunits)
            {
                // Only E11 to E33 (0 to 2) and G12 to G23 (6 to 8) go through ConvertSEG, and A11
                // to A33 (9 to 11) through ConvertCTE. Slots 3 to 5 and gammaT and gammaC are left
                // unchanged.
                this.elastic[0] = Units.ConvertSEG(oldunits, newunits, this.elastic[0]);
                this.elastic[1] = Units.ConvertSEG(oldunits, newunits, this.elastic[1]);
                this.elastic[2] = Units.ConvertSEG(oldunits, newunits, this.elastic[2]);
                this.elastic[6] = Units.ConvertSEG(oldunits, newunits, this.elastic[6]);
                this.elastic[7] = Units.ConvertSEG(oldunits, newunits, this.elastic[7]);
                this.elastic[8] = Units.ConvertSEG(oldunits, newunits, this.elastic[8]);
                this.elastic[9] = Units.ConvertCTE(oldunits, newunits, this.elastic[9]);
                this.elastic[10] = Units.ConvertCTE(oldunits, newunits, this.elastic[10]);
                this.elastic[11] = Units.ConvertCTE(oldunits, newunits, this.elastic[11]);

                // Reapplying the law re-derives dependent slots from the converted ones, so
                // derived shear moduli follow the new units.
                EnforceTheLaw();
            }

            /// <summary>
            /// Enforce the material law
            /// </summary>
            public void EnforceTheLaw()
            {
                // Law.Ortho has no case, so every slot stays independent and nothing is changed.
                switch (law)
                {
                    // Balanced in the 12 plane: E22 = E11, nu23 = nu13, G23 = G13, A22 = A11.
                    // Unlike Trans12, G12 stays an independent input.
                    case Law.OrthotropicBalanced12:
                        elastic[1] = (Variation)elastic[0].Clone();
                        elastic[5] = (Variation)elastic[4].Clone();
                        elastic[8] = (Variation)elastic[7].Clone();
                        elastic[10] = (Variation)elastic[9].Clone();
                        break;
                    // Isotropic in the 12 plane: E22 = E11, nu23 = nu13, G23 = G13, A22 = A11,
                    // cloned so each index keeps its own object. G12 is derived from E22 and nu12.
                    case Law.Trans12:
                        elastic[1] = (Variation)elastic[0].Clone();
                        elastic[5] = (Variation)elastic[4].Clone();
                        elastic[8] = (Variation)elastic[7].Clone();
                        elastic[6] = CalcShear(elastic[1], elastic[3]);
                        elastic[10] = (Variation)elastic[9].Clone();
                        break;
                    // Isotropic in the 23 plane: E33 = E22, nu13 = nu12, G13 = G12, A33 = A22, and
                    // G23 is derived from E22 and nu23.
                    case Law.Trans23:
                        elastic[2] = (Variation)elastic[1].Clone();
                        elastic[4] = (Variation)elastic[3].Clone();
                        elastic[7] = (Variation)elastic[6].Clone();
                        elastic[8] = CalcShear(elastic[1], elastic[5]);
                        elastic[11] = (Variation)elastic[10].Clone();
                        break;
                    // Each chained line first stores a clone in the inner slot, then clones that
                    // slot again into the outer one, so all three slots hold distinct objects. E33
                    // = E22 = E11, nu13 = nu23 = nu12, G12 comes from E11 and nu12 and is copied
                    // to G13 and G23, and A33 = A22 = A11.
                    case Law.Iso:
                        elastic[2] = (Variation)(elastic[1] = (Variation)elastic[0].Clone()).Clone();
                        elastic[5] = (Variation)(elastic[4] = (Variation)elastic[3].Clone()).Clone();
                        elastic[6] = CalcShear(elastic[0], elastic[3]);
                        elastic[8] = (Variation)(elastic[7] = (Variation)elastic[6].Clone()).Clone();
                        elastic[11] = (Variation)(elastic[10] = (Variation)elastic[9].Clone()).Clone();
                        break;
                    
                }

                // Events are raised only if something has subscribed and the call runs on
                // Program.MainThread; a change made on another thread raises no event.
                if (PropertyChanged != null && System.Threading.Thread.CurrentThread == Program.MainThread)
                {
                    // These are the twelve array-backed property names, so a binding sees every
                    // slot refresh; gammaT and gammaC are not included.
                    string[] names = { "E11", "E22", "E33", "nu12", "nu13", "nu23", "G12" ,"G13", "G23", "A11", "A22", "A33" };
                    foreach (string n in names)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(n));
                    }
                }
            }
            /// <summary>
            /// Calculate the Shear
            /// </summary>
            /// <param name="E"></param>
            /// <param name="nu"></param>
            /// <returns></returns>
            public static Variation CalcShear(Variation E, Variation nu)
            {
                // Value, Min and Max are each computed from the matching component of E and nu,
                // giving a new independent Variation.
                return new Variation(CalcShear(E.Value, nu.Value), CalcShear(E.Min, nu.Min), CalcShear(E.Max, nu.Max));
            }
            /// <summary>
            /// Calculate the Shear
            /// </summary>
            /// <param name="E"></param>
            /// <param name="nu"></param>
            /// <returns></returns>
            public static double CalcShear(double E, double nu)
            {
                // Shear modulus from E and Poisson ratio: E = 200, nu = 0.25 gives 200 / (2 *
                // 1.25) = 80. With nu = -1 the double division yields infinity or NaN instead of
                // throwing.
                return E / (2 * (1 + nu));
            }

            /// <summary>
            /// E11
            /// </summary>
            public Variation E11
            {
                // Returns the live stored object, so changing its fields directly skips
                // EnforceTheLaw.
                get { return elastic[0]; }
                set
                {
                    // Writing a slot that the current law derives or copies has no lasting effect:
                    // EnforceTheLaw overwrites it at once, e.g. E22 under Iso becomes a clone of
                    // E11.
                    elastic[0] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// E22
            /// </summary>
            public Variation E22
            {
                get { return elastic[1]; }
                set
                {
                    // Under Trans12, OrthotropicBalanced12 and Iso this slot is recomputed from
                    // E11; under Trans23 it is the source that E33 is copied from.
                    elastic[1] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// E33
            /// </summary>
            public Variation E33
            {
                get { return elastic[2]; }
                set
                {
                    elastic[2] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// NU12
            /// </summary>
            public Variation nu12
            {
                get { return elastic[3]; }
                set
                {
                    // Under Trans12 and Iso nu12 feeds the derived G12, so this write also changes
                    // the shear modulus.
                    elastic[3] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// NU13
            /// </summary>
            public Variation nu13
            {
                get { return elastic[4]; }
                set 
                { 
                    elastic[4] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// NU23
            /// </summary>
            public Variation nu23
            {
                get { return elastic[5]; }
                set 
                { 
                    // Under Trans23 this slot feeds the derived G23; under Trans12 and
                    // OrthotropicBalanced12 it is overwritten from nu13.
                    elastic[5] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// G12
            /// </summary>
            public Variation G12
            {
                get { return elastic[6]; }
                set 
                { 
                    // Under Trans23 this is the source that G13 copies from; under Trans12 and Iso
                    // the value written here is replaced by the derived shear modulus.
                    elastic[6] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// G13
            /// </summary>
            public Variation G13
            {
                get { return elastic[7]; }
                set 
                { 
                    elastic[7] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// G23
            /// </summary>
            public Variation G23
            {
                get { return elastic[8]; }
                set 
                { 
                    elastic[8] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// A11
            /// </summary>
            public Variation A11
            {
                get { return elastic[9]; }
                set 
                { 
                    // Copies into A22 and, under Iso, A33 are made from this slot by
                    // EnforceTheLaw.
                    elastic[9] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// A22
            /// </summary>
            public Variation A22
            {
                get { return elastic[10]; }
                set 
                { 
                    elastic[10] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// A33
            /// </summary>
            public Variation A33
            {
                get { return elastic[11]; }
                set 
                { 
                    elastic[11] = value;
                    EnforceTheLaw();
                }
            }

            /// <summary>
            /// gammaT
            /// </summary>
            public Variation gammaT 
            {
                get
                {
                    // The getter writes the absolute value back into the stored object before
                    // returning it, so a stored -0.02 reads and stays 0.02. Min and Max are not
                    // changed.
                    tensile.Value = Math.Abs(tensile.Value);
                    return tensile;
                }
                set
                {
                    // The passed object itself is kept and its Value is made non-negative, so the
                    // caller's object is modified too.
                    tensile = value;
                    tensile.Value = Math.Abs(tensile.Value);
                }
            }

            /// <summary>
            /// gammaC
            /// </summary>
            public Variation gammaC
            {
                get
                {
                    // Same rule as gammaT: only Value is made non-negative, in place, on every
                    // read.
                    compression.Value = Math.Abs(compression.Value);
                    return compression;
                }
                set
                {
                    compression = value;
                    compression.Value = Math.Abs(compression.Value);
                }
            }

            /// <summary>
            /// Elastic Values
            /// </summary>
            /// <returns>Elastic Values</returns>
            public Variation[] GetConstants()
            {
                // Returns the internal array, not a copy; writes made through it bypass the law
                // until the next setter or EnforceTheLaw call.
                EnforceTheLaw();
                return this.elastic;
            }

            /// <summary>
            /// Current Nominal Values
            /// </summary>
            /// <returns>Current Nominal Values</returns>
            public double[] GetNominal()
            {
                int count = 0;
                double[] values = new double[12];
                // The law is applied first so derived slots are current before their values are
                // copied.
                EnforceTheLaw();

                // Copies the twelve nominal values in slot order into a new array that the caller
                // owns.
                foreach (Variation v in this.elastic)
                {
                    values[count++] = v.Value;
                }
                return values;
            }

            /// <summary>
            /// Set the Values
            /// </summary>
            /// <param name="vals">Values</param>
            /// <param name="change_min_max">Change Min Max</param>
            public void SetNominal(double[] vals,bool change_min_max)
            {
                // vals needs at least 12 entries, or indexing throws. Neither the law nor any
                // notification runs here.
                int count = 0;
                foreach (Variation v in this.elastic)
                {
                    if (change_min_max)
                    {
                        double offset;
                        // Shifting Min and Max by the same offset keeps the band around the
                        // nominal: Value 100, Min 90, Max 110 set to 120 gives offset 20, Min 110,
                        // Max 130.
                        offset = vals[count] - v.Value;
                        // The Variation objects are changed in place, so references handed out
                        // earlier by the getters see the new values.
                        v.Value = vals[count];
                        v.Min += offset;
                        v.Max += offset;
                    }
                    else
                    {
                        v.Value = vals[count];
                    }
                    count++;
                }
            }

            /// <summary>
            /// Node names in slot order; CTE11 to CTE33 fill the A11 to A33 slots.
            /// </summary>
            static string[] _nodeNames = new string[] { "E11", "E22", "E33", "NU12", "NU13", "NU23", "G12", "G13", "G23", "CTE11", "CTE22", "CTE33" };

            /// <summary>
            /// Set Properties from xml
            /// </summary>
            /// <param name="node"></param>
            public void SetPropertiesFromXmlNode(XmlNode node)
            {
                if (node != null)
                {
                    // Only the first props child whose set attribute is '1' is read; if none
                    // exists, no slot changes.
                    XmlNode selPropsNode = node.SelectSingleNode("props[@set='1']");
                    if (selPropsNode != null)
                    {
                        for (int i = 0; i < _nodeNames.Length; i++)
                        {
                            XmlNode a = selPropsNode.SelectSingleNode(_nodeNames[i]);
                            // Every slot is replaced with a new object, whether or not its node
                            // was found, so references obtained earlier no longer follow this
                            // instance.
                            this.elastic[i] = Material.VariableFromNode(a);
                        }
                        // gammaT and gammaC are read only when Program.LanraDor is set. Each is read
                        // only if its node exists.
                        if (Program.LanraDor)
                        {
                            XmlNode g1 = selPropsNode.SelectSingleNode("gammaT");
                            XmlNode g2 = selPropsNode.SelectSingleNode("gammaC");
                            // Assigning through the properties makes the loaded Values
                            // non-negative.
                            if(g1 != null) this.gammaT = Material.VariableFromNode(g1);
                            if (g2 != null) this.gammaC = Material.VariableFromNode(g2);
                        }
                    }
                }
                // Runs even when node is null, so the law is reapplied and change events can fire
                // with no data loaded.
                EnforceTheLaw();
            }
            /// <summary>
            /// Checks if the given set of properties have to be greater than zero
            /// </summary>
            /// <param name="msg">Message</param>
            /// <param name="name">Name</param>
            /// <param name="props">List of properties</param>
            public void CheckProps(ref string msg, string name, params string[] props)
            {
                double N, M, L;
                foreach (string prop in props)
                {
                    // Each name is looked up by reflection as a public property and cast to
                    // Variation, so every entry must name a Variation property such as "E11";
                    // other names throw. Any nominal of zero or below adds one message line.
                    if (((Variation)this.GetType().GetProperty(prop).GetValue(this, null)).Value <= 0)
                    {
                        msg += string.Format(Resources.errorPropsGreaterZero, name + " " + prop) + Environment.NewLine;
                    }
                }
                // Bounds on the Poisson ratios: E11 = 140, E22 = 10 gives N = sqrt(14), about
                // 3.742, and nu12 must stay below it. A zero divisor gives infinity, and 0/0 gives
                // NaN, which fails N > 0 and skips that check.
                N = Math.Sqrt(this.E11.Value / this.E22.Value);
                M = Math.Sqrt(this.E11.Value / this.E33.Value);
                L = Math.Sqrt(this.E22.Value / this.E33.Value);
                if ((this.nu12.Value >= N) && N > 0)
                {
                    msg += string.Format(Resources.errorPropsLessThan, name, N.ToString()) + Environment.NewLine;
                }
                if ((this.nu13.Value >= M) && M > 0)
                {
                    msg += string.Format(Resources.errorPropsLessThan, name, M.ToString()) + Environment.NewLine;
                }
                if ((this.nu23.Value >= L) && L > 0)
                {
                    msg += string.Format(Resources.errorPropsLessThan, name, L.ToString()) + Environment.NewLine;
                }
                // Positivity of the compliance determinant. With all E equal and every nu = 0.3: 1
                // - 3*0.09 - 2*0.027 = 0.676, which passes; every nu = 0.5 gives exactly 0 and
                // adds the message.
                if (1 - Math.Pow(this.nu12.Value, 2) * (this.E22.Value / this.E11.Value) -
                        Math.Pow(this.nu13.Value, 2) * (this.E33.Value / this.E11.Value) -
                        Math.Pow(this.nu23.Value, 2) * (this.E33.Value / this.E22.Value) -
                        2 * this.nu12.Value * this.nu13.Value * this.nu23.Value * (this.E22.Value * this.E33.Value / Math.Pow(this.E11.Value, 2)) <= 0)
                {

                    // msg is only appended to, never cleared, so one string can collect messages
                    // from several calls and names.
                    msg += string.Format(Resources.errorElasticConstants, (name),
                        Environment.NewLine + @"1-NU12^2(E22/E11)-NU13^2(E33/E11)-NU23^2(E33/E22)-2*NU12*NU13 *NU23(E22*E33/E11^2) > 0" + Environment.NewLine);
                }
            }

        } // End Elastic
        #endregion

        /// <summary>
        /// Lamina Constants
        /// </summary>
        public Elastic Lamina;

        /// <summary>
        /// Fiber Constants
        /// </summary>
        public Elastic Fiber;

        /// <summary>
        /// Matrix Constants
        /// </summary>
        public Elastic Matrix;
        /// <summary>
        /// Cohesive Constants
        /// </summary>
        public Cohesive cohesive { get; set; }

        /// <summary>
        /// Critical matrix energy
        /// </summary>
        public Variation GmC { get; set; }

        /// <summary>
        /// Critical matrix energy in normal direction
        /// </summary>
        public Variation GmnC { get; set; }
        /// <summary>
        /// Critical matrix energy in shear direction
        /// </summary>

        public Variation GmsC { get; set; }

        /// <summary>
        /// Evolution parameter
        /// </summary>
        public Variation alpha { get; set; }

        /// <summary>
        /// Critical fiber energy in tension
        /// </summary>
        public Variation GftC { get; set; }

        /// <summary>
        /// Critical fiber energy in compression
        /// </summary>
        public Variation GfcC { get; set; }



        /// <summary>
        /// Constructor
        /// </summary>
        public MaterialConstants()
        {
            // Lamina and Matrix start Ortho, with no coupling between slots, while Fiber starts
            // Trans23 and keeps its 23 plane symmetric.
            Lamina = new Elastic();
            Fiber = new Elastic(Elastic.Law.Trans23);
            Matrix = new Elastic();
            cohesive = new Cohesive();
            // Slot order is T1, C1, T2, C2, S12, S23, matching the properties below.
            Strength = new Variation[]{
                new Variation(),
                new Variation(),
                new Variation(),
                new Variation(),
                new Variation(),
                new Variation()};
            // Plain doubles in the order T1K, C1K, S12K.
            KneeStrength = new double[3];
            // Slot order is Dilatation, Distortion, TensileFibDist, CompressiveFibDist,
            // TensileStrain, CompressiveStrain.
            CriticalInvs = new Variation[]{
                new Variation(),
                new Variation(),
                new Variation(),
                new Variation(),
                new Variation(),
                new Variation()
            };
            this.GmC = new Variation();
            this.GmnC = new Variation();
            this.GmsC = new Variation();
            // alpha is created here but ConvertUnits leaves it unconverted, as it does the
            // critical invariants.
            this.alpha = new Variation();
            this.GftC = new Variation();
            this.GfcC = new Variation();
        }


        /// <summary>
        /// Covenant for cloning
        /// </summary>
        /// <returns>Cloned object</returns>
        public object Clone()
        {
            MaterialConstants mc;
            // After MemberwiseClone the copy shares every reference field with this instance,
            // including the event delegate, until the lines below replace them.
            mc = (MaterialConstants)this.MemberwiseClone();

            mc.Lamina = (Elastic)this.Lamina.Clone();
            mc.Fiber = (Elastic)this.Fiber.Clone();
            mc.Matrix = (Elastic)this.Matrix.Clone();
            mc.cohesive = (Cohesive)this.cohesive.Clone();
            mc.GmC = (Variation)this.GmC.Clone();
            mc.GmnC = (Variation)this.GmnC.Clone();
            mc.GmsC = (Variation)this.GmsC.Clone();
            mc.alpha = (Variation)this.alpha.Clone();
            mc.GftC = (Variation)this.GftC.Clone();
            mc.GfcC = (Variation)this.GfcC.Clone();
            // The Strength and CriticalInvs copies are shallow; the property assignments further
            // down then give each slot its own clone.
            mc.Strength = (Variation[])this.Strength.Clone();
            // KneeStrength holds doubles, so this copy is already fully independent.
            mc.KneeStrength = (double[])this.KneeStrength.Clone();
            mc.CriticalInvs = (Variation[])this.CriticalInvs.Clone();
            // These assignments go through setters, each writing a clone into the copy's array and
            // raising the copy's UpdateBoundControls.
            mc.Dilatation = (Variation)this.Dilatation.Clone();
            mc.Distortion = (Variation)this.Distortion.Clone();
            mc.TensileFibDist = (Variation)this.TensileFibDist.Clone();
            mc.CompressiveFibDist = (Variation)this.CompressiveFibDist.Clone();
            mc.TensileStrain = (Variation)this.TensileStrain.Clone();
            mc.CompressiveStrain = (Variation)this.CompressiveStrain.Clone();
            mc.T1 = (Variation)this.T1.Clone();
            // Reading C1 and C2 through the getters also forces the source's stored Values to be
            // non-positive.
            mc.C1 = (Variation)this.C1.Clone();
            mc.T2 = (Variation)this.T2.Clone();
            mc.C2 = (Variation)this.C2.Clone();
            mc.S12 = (Variation)this.S12.Clone();
            mc.S23 = (Variation)this.S23.Clone();
            return mc;
        }

        /// <summary>
        /// Strength Values
        /// </summary>
        public Variation[] Strength;

        /// <summary>
        /// Critical Invariants Values
        /// </summary>
        public Variation[] CriticalInvs;

        /// <summary>
        /// Strength at knee
        /// </summary>
        public double[] KneeStrength;

        /// <summary>
        /// PropertyChanged Event Handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises events for the six strengths, the three knee strengths and GmC only; changes to
        /// the critical invariants, GmnC, GmsC, alpha, GftC or GfcC raise no event here.
        /// </summary>
        private void UpdateBoundControls()
        {
            if (PropertyChanged != null && System.Threading.Thread.CurrentThread == Program.MainThread)
            {
                string[] names = new string[] { "T1", "C1", "T2", "C2", "S12", "S23", "T1K", "C1K", "S12K", "GmC" };
                foreach (string n in names)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(n));
                }
            }
        }

        /// <summary>
        /// Converts Material Attributes Units
        /// </summary>
        /// <param name="oldunits">Old Units</param>
        /// <param name="newunits">New Units</param>
        public void ConvertUnits(Units oldunits, Units newunits)
        {
            for (int i = 0; i < this.Strength.Length; i++)
            {
                // Each slot is replaced by the converted Variation returned from ConvertSEG.
                this.Strength[i] = Units.ConvertSEG(oldunits, newunits, this.Strength[i]);
            }
            for (int i = 0; i < this.KneeStrength.Length; i++)
            {
                // Knee strengths use the same stress conversion as the strengths, applied to bare
                // doubles.
                this.KneeStrength[i] = Units.ConvertSEG(oldunits, newunits, this.KneeStrength[i]);
            }
            this.GmC = Units.ConvertPlyEnergy(oldunits, newunits, this.GmC);
            this.GmnC = Units.ConvertPlyEnergy(oldunits, newunits, this.GmnC);
            this.GmsC = Units.ConvertPlyEnergy(oldunits, newunits, this.GmsC);
            this.GftC = Units.ConvertPlyEnergy(oldunits, newunits, this.GftC);
            this.GfcC = Units.ConvertPlyEnergy(oldunits, newunits, this.GfcC);
            // Fires before the Elastic and Cohesive sets are converted; each of those raises its
            // own events afterwards.
            this.UpdateBoundControls();

            // Each Elastic converts and then reapplies its own law, so Fiber under Trans23
            // re-derives G23 from its converted E22 and nu23.
            this.Lamina.ConvertUnits(oldunits, newunits);
            this.Fiber.ConvertUnits(oldunits, newunits);
            this.Matrix.ConvertUnits(oldunits, newunits);
            this.cohesive.ConvertUnits(oldunits, newunits);
        }

        #region Strength
        /// <summary>
        /// Longitudinal Tensile Strength along fiber direction
        /// </summary>
        public Variation T1
        {
            get { return this.Strength[0]; }
            set
            {
                this.Strength[0] = value;
                UpdateBoundControls();
            }
        }


        /// <summary>
        /// Longitudinal Compressive Strength along fiber direction
        /// </summary>
        public Variation C1
        {
            // Reading C1 flips a positive stored Value to negative in place and returns that same
            // object: a stored 500 becomes -500. Min and Max keep their sign.
            get { return SetToNegative(this.Strength[1]); }
            set
            {
                // The caller's object is made non-positive and stored itself, not a copy.
                this.Strength[1] = SetToNegative(value);
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Transverse Tensile Strength perpendicular to fiber direction in the plane of the lamina
        /// </summary>
        public Variation T2
        {
            get { return this.Strength[2]; }
            set
            {
                this.Strength[2] = value;
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Transverse Compressive Strength perpendicular to fiber direction in the plane of the lamina
        /// </summary>
        public Variation C2
        {
            // Same rule as C1, applied to slot 3.
            get { return SetToNegative(this.Strength[3]); }
            set
            {
                this.Strength[3] = SetToNegative(value);
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Transverse Shear Strength in the plane of the lamina
        /// </summary>
        public Variation S12
        {
            get { return this.Strength[4]; }
            set
            {
                this.Strength[4] = value;
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Transverse Shear Strength normal to the plane of the lamina
        /// </summary>
        public Variation S23
        {
            get { return this.Strength[5]; }
            set
            {
                this.Strength[5] = value;
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Longitudinal Tensile knee strength fiber direction
        /// </summary>
        public double T1K
        {
            get { return this.KneeStrength[0]; }
            set
            {
                this.KneeStrength[0] = value;
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Longitudinal Compressive knee strength fiber direction
        /// </summary>
        public double C1K
        {
            // The getter reports the stored value as non-positive without changing it; the setter
            // stores it negative, so 300 and -300 both store -300, and 0 stays 0.
            get { return this.KneeStrength[1] <= 0 ? this.KneeStrength[1] : -this.KneeStrength[1]; }
            set
            {
                this.KneeStrength[1] = value > 0 ? -value : value;
                UpdateBoundControls();
            }
        }


        /// <summary>
        /// Longitudinal Shear knee strength
        /// </summary>
        public double S12K
        {
            get { return this.KneeStrength[2]; }
            set
            {
                this.KneeStrength[2] = value;
                UpdateBoundControls();
            }
        }

        #endregion

        /// <summary>
        /// Critical Dilatation Invariant which initiates damage
        /// </summary>
        public Variation Dilatation
        {
            get { return this.CriticalInvs[0]; }
            set
            {
                // Writes CriticalInvs slot 0; the later invariant properties use slots 1 to 5 in
                // declaration order.
                this.CriticalInvs[0] = value;
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Critical Distortion Invariant which initiates damage
        /// </summary>
        public Variation Distortion
        {
            get { return this.CriticalInvs[1]; }
            set
            {
                this.CriticalInvs[1] = value;
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Critical Fiber Direction Tension Invariant which initiates damage
        /// </summary>
        public Variation TensileFibDist
        {
            get { return this.CriticalInvs[2]; }
            set
            {
                this.CriticalInvs[2] = value;
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Critical Fiber Direction Compression Invariant which initiates damage
        /// </summary>
        public Variation CompressiveFibDist
        {
            get { return this.CriticalInvs[3]; }
            set
            {
                this.CriticalInvs[3] = value;
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Critical Effective Tensile Strain Invariant which initiates damage
        /// </summary>
        public Variation TensileStrain
        {
            get { return this.CriticalInvs[4]; }
            set
            {
                this.CriticalInvs[4] = value;
                UpdateBoundControls();
            }
        }

        /// <summary>
        /// Critical Effective Compression Strain Invariant which initiates damage
        /// </summary>
        public Variation CompressiveStrain
        {
            get { return this.CriticalInvs[5]; }
            set
            {
                this.CriticalInvs[5] = value;
                UpdateBoundControls();
            }
        }


        /// <summary>
        /// Sets the fiber with default values
        /// </summary>
        /// <param name="xml">xml</param>
        public void SetFiberDefaultValues(string xml)
        {
            // Null or empty input leaves the fiber set untouched.
            if (string.IsNullOrEmpty(xml))
                return;
            // Trimming removes whitespace before an XML declaration, which XmlDocument.LoadXml
            // would otherwise reject; malformed XML still throws from LoadXml.
            xml = xml.Trim();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // The path needs a root MCT element with a material child named fiber; if none is
            // found, SetPropertiesFromXmlNode gets null and only reapplies the law.
            Fiber.SetPropertiesFromXmlNode(doc.SelectSingleNode("MCT/material[@name='fiber']"));
        }

        /// <summary>
        /// Sets the matrix with default values
        /// </summary>
        /// <param name="xml">xml</param>
        public void SetMatrixDefaultValues(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return;
            xml = xml.Trim();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Same path rule as the fiber defaults, selecting the material named matrix; Matrix is
            // Ortho by default, so loaded slots stay independent unless its law has been changed.
            Matrix.SetPropertiesFromXmlNode(doc.SelectSingleNode("MCT/material[@name='matrix']"));
        }

        #region helper
        /// <summary>
        /// Sets the value of the pass in variation to negative.
        /// </summary>
        /// <param name="vr">Variation</param>
        /// <returns>Variation</returns>
        public Variation SetToNegative(Variation vr)
        {
            // Changes the passed object in place: positive Values become negative, while zero and
            // negative Values are kept. Min and Max are not touched.
            vr.Value = vr.Value > 0 ? -vr.Value : vr.Value;
            return vr;
        }
        #endregion
    }
}
