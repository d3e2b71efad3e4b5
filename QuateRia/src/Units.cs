namespace QuateRia
{
    /// <summary>
    /// A unit system for stored values. Only the four instances declared here exist, so unit
    /// systems compare by reference. IUnit is 1-based and equals the index in units plus one.
    /// </summary>
    public class Units
    {
        public int IUnit { get; private set; }
        public string Name { get; private set; }
        public string StressLabel { get; private set; }
        public string LengthLabel { get; private set; }
        public string TempLabel { get; private set; }
        /// <summary>
        /// Density is a consistent mass, force times s^2 over length^4.
        /// </summary>
        public string DensityLabel { get; private set; }
        public string PlyEnergyLabel { get; private set; }
        public string CohEnergyLabel { get; private set; }
        public string CohStiffLabel { get; private set; }

        private Units(int IUnit, string Name, string force, string length, string stress, string temp, string density)
        {
            this.IUnit = IUnit;
            this.Name = Name;
            this.StressLabel = stress;
            this.LengthLabel = length;
            this.TempLabel = temp;
            this.DensityLabel = density;
            this.PlyEnergyLabel = this.CohEnergyLabel = force + "/" + length;
            this.CohStiffLabel = force + "/" + length + "^3";
        }

        /// <summary>
        /// Same systems and order as the material file reader: 1 Pascal, 2 metric megapascal,
        /// 3 English psi, 4 British psf.
        /// </summary>
        public static Units[] units =
        {
            new Units(1, "N/m/K", "N", "m", "Pa", "K", "kg/m^3"),
            new Units(2, "N/mm/K", "N", "mm", "MPa", "K", "t/mm^3"),
            new Units(3, "lb/in/R", "lb", "in", "psi", "R", "lb-s^2/in^4"),
            new Units(4, "lb/ft/R", "lb", "ft", "psf", "R", "lb-s^2/ft^4")
        };

        /// <summary>
        /// Indexed [from, to] in the order of units: a value in the "from" system times the factor
        /// is the value in the "to" system.
        /// </summary>
        private static double[,] _forceConversion = new double[4, 4] {
            { 1.0, 1.0, 0.224808943, 0.224808943 },
            { 1.0, 1.0, 0.224808943, 0.224808943 },
            { 4.448221617, 4.448221617, 1.0, 1.0 },
            { 4.448221617, 4.448221617, 1.0, 1.0 }
        };

        private static double[,] _tempConversion = new double[4, 4] {
            { 1.0, 1.0, 1.8, 1.8 },
            { 1.0, 1.0, 1.8, 1.8 },
            { 0.555555556, 0.555555556, 1.0, 1.0 },
            { 0.555555556, 0.555555556, 1.0, 1.0 }
        };

        private static double[,] _lengthConversion = new double[4, 4] {
            { 1.0, 1000.0, 39.370078, 3.280839833 },
            { 0.001, 1.0, 0.039370078, 0.00328084 },
            { 0.0254, 25.40000048, 1.0, 0.083333333 },
            { 0.304800006, 304.8000057, 12.0, 1.0 }
        };

        private static double Force(Units from, Units to) { return _forceConversion[from.IUnit - 1, to.IUnit - 1]; }
        private static double Length(Units from, Units to) { return _lengthConversion[from.IUnit - 1, to.IUnit - 1]; }
        private static double Temp(Units from, Units to) { return _tempConversion[from.IUnit - 1, to.IUnit - 1]; }

        /// <summary>
        /// Returns a new Variation with the value, range and distribution parameters times factor.
        /// The Weibull shape parameter has no unit and is copied as it is. The argument is never
        /// changed, because one Variation may sit in several slots (the tied entries of a law).
        /// </summary>
        private static Variation Scale(Variation v, double factor)
        {
            Variation res = new Variation(v.Value * factor, v.Min * factor, v.Max * factor);
            for (int i = 0; i < v.Dists.Count; i++)
            {
                res.Dists[i].FromFit = v.Dists[i].FromFit;
                for (int j = 0; j < v.Dists[i].Parameters.Count; j++)
                {
                    Distribution.Parameter p = v.Dists[i].Parameters[j];
                    res.Dists[i].Parameters[j].Value = p.XmlAttrName == "shapeparam" ? p.Value : p.Value * factor;
                }
            }
            return res;
        }

        /// <summary>
        /// Stress, modulus and strength: force over length squared.
        /// </summary>
        public static double ConvertSEG(Units from, Units to, double val)
        {
            return val * Force(from, to) / System.Math.Pow(Length(from, to), 2);
        }

        public static Variation ConvertSEG(Units from, Units to, Variation val)
        {
            return Scale(val, Force(from, to) / System.Math.Pow(Length(from, to), 2));
        }

        /// <summary>
        /// Expansion coefficients are per degree, so they divide by the temperature factor.
        /// </summary>
        public static Variation ConvertCTE(Units from, Units to, Variation val)
        {
            return Scale(val, 1.0 / Temp(from, to));
        }

        /// <summary>
        /// Absolute temperatures (K and R), so a plain factor: 300 K is 540 R.
        /// </summary>
        public static double ConvertTemp(Units from, Units to, double val)
        {
            return val * Temp(from, to);
        }

        public static Variation ConvertTemp(Units from, Units to, Variation val)
        {
            return Scale(val, Temp(from, to));
        }

        public static Variation ConvertLength(Units from, Units to, Variation val)
        {
            return Scale(val, Length(from, to));
        }

        /// <summary>
        /// Consistent mass density: force times s^2 over length^4.
        /// </summary>
        public static double ConvertDensity(Units from, Units to, double val)
        {
            return val * Force(from, to) / System.Math.Pow(Length(from, to), 4);
        }

        /// <summary>
        /// Fracture energy per area: force over length.
        /// </summary>
        public static Variation ConvertPlyEnergy(Units from, Units to, Variation val)
        {
            return Scale(val, Force(from, to) / Length(from, to));
        }

        public static Variation ConvertCohEnergy(Units from, Units to, Variation val)
        {
            return Scale(val, Force(from, to) / Length(from, to));
        }

        /// <summary>
        /// Cohesive penalty stiffness: force over length cubed.
        /// </summary>
        public static Variation ConvertCohStiff(Units from, Units to, Variation val)
        {
            return Scale(val, Force(from, to) / System.Math.Pow(Length(from, to), 3));
        }
    }
}
