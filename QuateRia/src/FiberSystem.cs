/*
 * Defines a fixed set of five fiber kinds as static instances. The constructor is private, so no
 * other instances can be made. Each kind has a number from 1 to 5, a display name read from the
 * resources, an English name and an abbreviation.
 */
namespace QuateRia
{
    public class FiberSystem
    {
        public int ISys { get; private set; }
        public string Name { get; private set; }
        public string EnglishName { get; private set; }
        public string Abbrev { get; private set; }

        /// <summary>
        /// Parameters arrive as Name, EnglishName, Abbrev, and every call site below passes them in
        /// that order.
        /// </summary>
        private FiberSystem(int ISys, string Name, string EnglishName, string Abbrev)
        {
            this.ISys = ISys;
            this.Name = Name;
            this.Abbrev = Abbrev;
            this.EnglishName = EnglishName;
        }
        internal static FiberSystem CFL = new FiberSystem(1, Properties.Resources.msgFiberCFL, "Carbon Low", "CFL");
        internal static FiberSystem CFI = new FiberSystem(2, Properties.Resources.msgFiberCFI, "Carbon Intermediate", "CFI");
        internal static FiberSystem CFH = new FiberSystem(3, Properties.Resources.msgFiberCFH, "Carbon High", "CFH");
        internal static FiberSystem GF = new FiberSystem(4, Properties.Resources.msgFiberGF, "Glass", "GF");
        internal static FiberSystem KF = new FiberSystem(5, Properties.Resources.msgFiberKF, "Kevlar", "KF");

        /// <summary>
        /// The array lists the kinds in number order, so Systems[i].ISys equals i + 1.
        /// </summary>
        internal static FiberSystem[] Systems =
        {
           CFL, CFI, CFH, GF, KF
        };
    }
}
