using System;

namespace MCT_Melmedex.Example
{
    /// <summary>
    /// Reads a material file (mdata.xml), converts it to the unit system named on the command line and
    /// prints the constants of each environment.
    /// Usage: MelmedexExample.exe mdata.xml [N/m/K | N/mm/K | lb/in/R | lb/ft/R]
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: MelmedexExample.exe mdata.xml [N/m/K | N/mm/K | lb/in/R | lb/ft/R]");
                return 2;
            }

            string unit = args.Length > 1 ? args[1].Trim() : MaterialFile.Units[0].Text;
            if (Array.Find(MaterialFile.Units, u => u.Text == unit) == null)
            {
                Console.Error.WriteLine("Unknown unit system '" + unit + "'. Use N/m/K, N/mm/K, lb/in/R or lb/ft/R.");
                return 2;
            }

            MaterialFile mat;
            try
            {
                mat = new MaterialFile(args[0]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }

            mat.ConvertTo(unit);
            Console.WriteLine(mat.Unit.Text + "  " + args[0]);
            Console.WriteLine();

            // A temperature dependent file lists its environments; a single one has none.
            int n = Math.Max(mat.Envs.Count, 1);
            for (int i = 0; i < n; i++)
            {
                mat.ChangeTemp(i);
                if (mat.Envs.Count > 0)
                    Console.WriteLine("Environment: " + mat.Envs[i].Temperature.ToString("0.0") + " " + mat.Unit.TempUnit + ", " + mat.Envs[i].Moisture);
                Console.WriteLine(mat.ToString());
            }
            return 0;
        }
    }
}
