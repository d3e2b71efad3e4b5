/*
 * Defines a fixed set of three matrix kinds as static instances built by a private constructor.
 * Each kind has a number from 1 to 3, a display name read from the resources, an English name and
 * an abbreviation.
 */
namespace QuateRia
{
    public class MatrixSystem
    {
        public int ISys { get; private set; }
        public string Name { get; private set; }
        public string Abbrev { get; private set; }
        public string EnglishName { get; private set; }

        private MatrixSystem(int ISys, string Name, string EnglishName, string Abbrev)
        {
            this.ISys = ISys;
            this.Name = Name;
            this.Abbrev = Abbrev;
            this.EnglishName = EnglishName;
        }
        internal static MatrixSystem TSP = new MatrixSystem(1, Properties.Resources.msgMatrixTSP, "Thermoset Polymer", "TSP");
        internal static MatrixSystem TPP = new MatrixSystem(2, Properties.Resources.msgMatrixTPP, "Thermoplastic Polymer", "TPP");
        internal static MatrixSystem BMI = new MatrixSystem(3, Properties.Resources.msgMatrixBMI, "BMI", "BMI");

        /// <summary>
        /// The array lists the kinds in number order, so Systems[i].ISys equals i + 1.
        /// </summary>
        internal static MatrixSystem[] Systems =
        {
           TSP, TPP, BMI
        };
    }
}
