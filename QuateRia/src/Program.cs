/*
 * Starts the Windows Forms application and manages culture and batch-solve helpers. Main scans the
 * arguments for two flags that set LanraDor, maps the installed UI language to one of a few
 * supported cultures and stores the starting culture, then runs frmMain. CheckDecimalSeparator and
 * RevertCulture are meant as a pair: the first switches the calling thread to the invariant
 * culture when its decimal separator is not ".", and the second restores the culture saved by
 * Main. UpdateDir walks the subfolders of a directory and solves each Weave material it finds
 * there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace QuateRia
{
    static class Program
    {
        /// <summary>
        /// Captured once in Main; it is the thread that runs the message loop.
        /// </summary>
        public static Thread MainThread { get; private set; }
        /// <summary>
        /// The main thread's formatting culture as it was at start-up, before any
        /// CheckDecimalSeparator call; RevertCulture restores it.
        /// </summary>
        public static CultureInfo DefaultCulture { get; private set; }
        /// <summary>
        /// Stays false unless Main finds one of its two flags in args.
        /// </summary>
        public static bool LanraDor { get; private set; }

        /// <summary>
        /// Returns the major version of the current assembly, for .NET 2.0, can use Application.ProductVersion.
        /// </summary>
        public static int MajorVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Major;
            }
        }
        /// <summary>
        /// Returns the minor version of the current assembly, for .NET 2.0, can use Application.ProductVersion.
        /// </summary>
        public static int MinorVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Minor;
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            LanraDor = false;
            foreach (String s in args)
            {
                // Either flag sets LanraDor, wherever it appears in args.
                if (s == "--rentero" || s == "--onset")
                {
                    LanraDor = true;
                }
            }

            string configLocale = GetInstalledCulture();
            MainThread = Thread.CurrentThread;
            // Only the UI culture is replaced, so resource lookup follows the mapped language
            // while number and date formatting keep the user's regional settings.
            MainThread.CurrentUICulture = new CultureInfo(configLocale);
            // Saved before any switch to the invariant culture so RevertCulture has something to
            // return to.
            DefaultCulture = MainThread.CurrentCulture;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }

        public static void CheckDecimalSeparator()
        {
            Thread t = Thread.CurrentThread;
            // For example, a de-DE culture uses "," and is replaced, so numbers parse and print
            // with "." until RevertCulture is called; it affects only the calling thread.
            if (t.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".")
            {
                t.CurrentCulture = CultureInfo.InvariantCulture;
            }
        }

        public static void RevertCulture()
        {
            Thread.CurrentThread.CurrentCulture = DefaultCulture;
        }

        static private void UpdateDir(string dir)
        {
            // These four Solver limits are set before the loop, so every material below is solved
            // under the same settings.
            Solver.SetMaxError(2, 1, -1.0);
            Solver.SetMaxError(2, 2, -1.0);
            Solver.SetMaxError(3, 1, -1.0);
            Solver.SetMaxError(3, 2, -1.0);

            string[] dirs = System.IO.Directory.GetDirectories(dir);

            // c counts every subfolder, including those without an mdata.xml, so the progress text
            // can jump, e.g. from 2 of 10 to 4 of 10.
            int c = 0, m = dirs.Length;

            Form f = new Form();
            Label l = new Label();
            f.Size = new System.Drawing.Size(500, 200);
            l.Size = f.Size;
            f.Controls.Add(l);
            // A bare progress window; the loop runs on the calling thread, so f.Update is what
            // repaints the label between materials.
            f.Show();

            // Opened with append set to false, so each run replaces the previous log.
            System.IO.StreamWriter logsw = new System.IO.StreamWriter("C:\\Temp\\hmm.log", false);
            foreach (string d in dirs)
            {
                c++;
                string file = d;
                file = System.IO.Path.Combine(file, "mdata.xml");
                if (System.IO.File.Exists(file))
                {
                    l.Text = "Solving " + c.ToString() + " of " + m.ToString() + ": " + file;

                    f.Update();
                    try
                    {
                        UpdateMaterial(file);
                    }
                    catch (Exception e)
                    {
                        // A failure is logged with its full exception text and the loop moves on
                        // to the next folder.
                        logsw.WriteLine("Could not update: " + file + "\n\n" + e.ToString() + "\n\n");
                    }
                }
            }
            logsw.Close();
            f.Close();
        }

        static private void UpdateMaterial(string mdata)
        {
            Material mat = MaterialFactory.GetMaterial(mdata);
            // Materials of any other type are passed over without error.
            if (mat is Weave)
            {
                // The material's Directory is the folder that holds its mdata.xml.
                mat.Directory = System.IO.Directory.GetParent(mdata).FullName;
                Solver solver = new Solver(mat);
            }
        }

        // Get installed culture.
        public static string GetInstalledCulture()
        {
            try
            {
                Dictionary<string, string> cultures = new Dictionary<string, string>
                {
                    { "zh", "zh-CN" },
                    { "de", "de-DE" },
                    { "ja", "ja-JP" },
                };

                // A language with no entry makes the indexer throw KeyNotFoundException, which the
                // catch turns into en-US; e.g. "de" gives de-DE, "fr" gives en-US.
                string key = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                return cultures[key];
            }
            catch (Exception)
            {
                return "en-US";
            }
        }
    }
}
