using System;
using System.ComponentModel;
using System.Reflection;

namespace QuateRia
{
    /// <summary>
    /// Cohesive attribute class
    /// </summary>
    public class Cohesive : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Stiffness in normal direction
        /// </summary>
        public Variation Knn { get; set; }

        /// <summary>
        /// Stiffness in first shear direction
        /// </summary>
        public Variation Kss { get; set; }

        /// <summary>
        /// Stiffness in second shear direction
        /// </summary>
        public Variation Ktt { get; set; }

        /// <summary>
        /// Strength in normal direction
        /// </summary>
        public Variation Sn { get; set; }

        /// <summary>
        /// Strength in first shear direction
        /// </summary>
        public Variation Ss { get; set; }

        /// <summary>
        /// Strength in second shear direction
        /// </summary>
        public Variation St { get; set; }

        /// <summary>
        /// Envelope damage initiation evolution
        /// </summary>
        public Variation dmf_dm0 { get; set; }

        /// <summary>
        /// Total fracture energy
        /// </summary>
        public Variation GC { get; set; }

        /// <summary>
        /// Total fracture energy in normal direction
        /// </summary>
        public Variation GnC { get; set; }

        /// <summary>
        /// Total fracture energy in first shear direction
        /// </summary>
        public Variation GsC { get; set; }

        /// <summary>
        /// Total fracture energy in second shear direction
        /// </summary>
        public Variation GtC { get; set; }

        /// <summary>
        /// Power component for Power energy
        /// </summary>
        public Variation alpha { get; set; }

        /// <summary>
        /// Recognized Envelope Damage Evolution displacement in normal (thickness) direction
        /// </summary>
        public Variation d2n { get; set; }

        /// <summary>
        /// Recognized Envelope Damage Evolution displacement in first shear (warp) direction
        /// </summary>
        public Variation d2s { get; set; }

        /// <summary>
        /// Recognized Envelope Damage Evolution displacement in second shear (fill) direction
        /// </summary>
        public Variation d2t { get; set; }

        /// <summary>
        /// PropertyChanged Event Handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        public Cohesive()
        {
            // Every property starts non-null. Clone and ConvertUnits dereference all fifteen
            // without checking.
            this.Knn = new Variation();
            this.Kss = new Variation();
            this.Ktt = new Variation();

            this.Sn = new Variation();
            this.Ss = new Variation();
            this.St = new Variation();

            this.dmf_dm0 = new Variation();
            this.GC = new Variation();
            this.GnC = new Variation();
            this.GsC = new Variation();
            this.GtC = new Variation();
            this.alpha = new Variation();
            this.d2n = new Variation();
            this.d2s = new Variation();
            this.d2t = new Variation();
        }

        /// <summary>
        /// Covenant for cloning.
        /// </summary>
        /// <returns>Cloned object</returns>
        public object Clone()
        {
            Cohesive copy;
            // MemberwiseClone alone would leave both objects holding the same Variation instances.
            // Each property is reassigned below to the result of its own Clone, so editing the
            // copy does not go through the original's references.
            copy = (Cohesive)this.MemberwiseClone();

            copy.Knn = (Variation)this.Knn.Clone();
            copy.Kss = (Variation)this.Kss.Clone();
            copy.Ktt = (Variation)this.Ktt.Clone();

            copy.Sn = (Variation)this.Sn.Clone();
            copy.Ss = (Variation)this.Ss.Clone();
            copy.St = (Variation)this.St.Clone();

            copy.dmf_dm0 = (Variation)this.dmf_dm0.Clone();
            copy.GC = (Variation)this.GC.Clone();
            copy.GnC = (Variation)this.GnC.Clone();
            copy.GsC = (Variation)this.GsC.Clone();
            copy.GtC = (Variation)this.GtC.Clone();

            copy.alpha = (Variation)this.alpha.Clone();
            copy.d2n = (Variation)this.d2n.Clone();
            copy.d2s = (Variation)this.d2s.Clone();
            copy.d2t = (Variation)this.d2t.Clone();

            return copy;
        }

        private void UpdateBoundControls()
        {
            // Notifications are raised only when something is subscribed and the caller is on
            // Program.MainThread. Calls from any other thread skip them, so bound controls do not
            // refresh.
            if (PropertyChanged != null && System.Threading.Thread.CurrentThread == Program.MainThread)
            {
                // Reflection picks up every public property of type Variation, so a new Variation
                // property gets a notification with no change here.
                PropertyInfo[] props = typeof(Cohesive).GetProperties();
                foreach (PropertyInfo p in props)
                {
                    if (p.PropertyType == typeof(Variation))
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(p.Name));
                    }
                }
            }
        }

        /// <summary>
        /// Converts Cohesive Attributes Units
        /// </summary>
        /// <param name="oldunits">Old Units</param>
        /// <param name="newunits">New Units</param>
        public void ConvertUnits(Units oldunits, Units newunits)
        {
            // The auto-properties raise no event. Each value is replaced here, and
            // UpdateBoundControls at the end refreshes bindings once for all of them.
            this.Knn = Units.ConvertCohStiff(oldunits, newunits, this.Knn);
            this.Kss = Units.ConvertCohStiff(oldunits, newunits, this.Kss);
            this.Ktt = Units.ConvertCohStiff(oldunits, newunits, this.Ktt);

            this.Sn = Units.ConvertSEG(oldunits, newunits, this.Sn);
            this.Ss = Units.ConvertSEG(oldunits, newunits, this.Ss);
            this.St = Units.ConvertSEG(oldunits, newunits, this.St);

            // dmf_dm0 and d2n, d2s, d2t are converted as lengths. alpha is not converted here.
            this.dmf_dm0 = Units.ConvertLength(oldunits, newunits, this.dmf_dm0);

            this.d2n = Units.ConvertLength(oldunits, newunits, this.d2n);
            this.d2s = Units.ConvertLength(oldunits, newunits, this.d2s);
            this.d2t = Units.ConvertLength(oldunits, newunits, this.d2t);

            this.GC = Units.ConvertCohEnergy(oldunits, newunits, this.GC);
            this.GnC = Units.ConvertCohEnergy(oldunits, newunits, this.GnC);
            this.GsC = Units.ConvertCohEnergy(oldunits, newunits, this.GsC);
            this.GtC = Units.ConvertCohEnergy(oldunits, newunits, this.GtC);


            this.UpdateBoundControls();
        }

    }
}
