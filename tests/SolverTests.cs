/*
 * Runs Solver end to end on small unidirectional and woven materials built from fixed carbon and
 * epoxy constants. The tests cover optimizing, saving mdata and fdata XML into a fresh temporary
 * directory, and reading the file back through MaterialFactory. They check the read-back
 * constants, fitted residuals, the messages for refused input, killing a running fit, and failure
 * when the target path lies under a file. Prepare fills the shared names, types and constants;
 * NewUni and NewWeave add their own fraction settings. SaveAndRead requires ErrNum to stay 0 after
 * both Optimize and Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using QuateRia;
using Xunit;

namespace QuateRia.Tests
{
    public class SolverTests
    {
        // E11 E22 E33 nu12 nu13 nu23 G12 G13 G23 A11 A22 A33, in units[0]
        static readonly double[] Carbon = { 2.3e11, 1.5e10, 0, 0.2, 0, 0.25, 2.4e10, 0, 0, -4e-7, 1e-5, 0 };
        /// <summary>
        /// The matrix is isotropic: E11 equals E22, nu12 equals nu23 at 0.35, and A11 equals A22.
        /// </summary>
        static readonly double[] Epoxy = { 3.5e9, 3.5e9, 0, 0.35, 0, 0.35, 1.3e9, 0, 0, 5.5e-5, 5.5e-5, 0 };

        /// <summary>
        /// DefaultCulture is set through reflection to the test thread's culture, and only while it
        /// is still null, so a value already there is kept.
        /// </summary>
        static SolverTests()
        {
            // Main, which is not run here, keeps the culture that MaterialFactory restores.
            if (Program.DefaultCulture == null)
                typeof(Program).GetProperty("DefaultCulture").SetValue(null, Thread.CurrentThread.CurrentCulture, null);
        }

        /// <summary>
        /// Every constants set in these tests is loaded through this pair of calls, so lamina,
        /// fiber and matrix are entered the same way.
        /// </summary>
        static void Set(MaterialConstants.Elastic e, double[] v)
        {
            e.SetNominal(v, false);
            e.EnforceTheLaw();
        }

        /// <summary>
        /// The generic return lets NewUni and NewWeave keep their concrete type; all values go into
        /// the first environment.
        /// </summary>
        static T Prepare<T>(T m, double[] lamina) where T : Material
        {
            m.MaterialName = "Mat";
            m.FiberType = FiberSystem.CFI;
            m.MatrixType = MatrixSystem.TSP;
            var c = m.Environs[0].Constants;
            Set(c.Lamina, lamina);
            Set(c.Fiber, Carbon);
            Set(c.Matrix, Epoxy);
            return m;
        }

        /// <summary>
        /// A caller can pass an existing Uni to refill it; null builds a new one. FVF 0.6 goes in
        /// through an explicit conversion to Variation.
        /// </summary>
        internal static Uni NewUni(Uni into = null)
        {
            var m = Prepare(into ?? new Uni(), new double[] { 1.4e11, 9e9, 0, 0.3, 0, 0.45, 5e9, 0, 0, -2e-7, 3e-5, 0 });
            m.FVF = (Variation)0.6;
            return m;
        }

        /// <summary>
        /// The tow fraction is 0.65 and the fill and warp fractions are 0.3 each.
        /// </summary>
        static Weave NewWeave(int harness)
        {
            var m = Prepare(new Weave(), new double[] { 6e10, 6e10, 0, 0.05, 0, 0, 4.5e9, 0, 0, 3e-6, 3e-6, 0 });
            m.NHarness = harness;
            m.TowFVF = 0.65;
            m.FillVF = m.WarpVF = 0.3;
            return m;
        }

        static string NewDir()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call gets a directory of
            // its own.
            string d = Path.Combine(Path.GetTempPath(), "solvertest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// dir is returned so the caller can inspect the saved files and delete them.
        /// </summary>
        static Material SaveAndRead(Material m, out string dir)
        {
            bool cancel = false;
            var s = new Solver(m);
            s.Optimize(ref cancel);
            Assert.Equal(0, s.ErrNum);
            dir = NewDir();
            s.Save(Path.Combine(dir, "mdata.xml"), Path.Combine(dir, "fdata.xml"));
            Assert.Equal(0, s.ErrNum);
            var back = MaterialFactory.GetMaterial(Path.Combine(dir, "mdata.xml"));
            // IsMaterialSolved is a static flag read right after GetMaterial; it must report the
            // saved file as solved.
            Assert.True(MaterialFactory.IsMaterialSolved);
            return back;
        }

        /// <summary>
        /// The tolerance is rel times the expected magnitude plus 1e-30, so an expected 0 (E33,
        /// nu13 and others here) accepts only magnitudes up to 1e-30.
        /// </summary>
        static void Near(double[] expected, double[] actual, double rel)
        {
            for (int i = 0; i < expected.Length; i++)
                Assert.True(Math.Abs(actual[i] - expected[i]) <= rel * Math.Abs(expected[i]) + 1e-30,
                    string.Format("[{0}] expected {1}, got {2}", i, expected[i], actual[i]));
        }

        [Fact]
        public void SavedUniReadsBackWithShearAndFatigue()
        {
            var m = NewUni();
            var env = m.Environs[0];
            // The secant moduli are 5e9, 5e9, 4.375e9 and about 3.33e9, so the curve softens
            // instead of staying straight as in LinearShearCurveIsRefused.
            env.s12e12 = new List<StressStrainPoint> {
                new StressStrainPoint(2.5e7, 0.005), new StressStrainPoint(5e7, 0.01),
                new StressStrainPoint(7e7, 0.016), new StressStrainPoint(8e7, 0.024) };
            // There are two points for each of two values of the last argument, at 1e3 and 1e6 for
            // the second argument.
            env.FatigueSN = new List<FatigueDataPoint> {
                new FatigueDataPoint(1.5e9, 1e3, 10, 0.1, 0), new FatigueDataPoint(1.1e9, 1e6, 10, 0.1, 0),
                new FatigueDataPoint(5e7, 1e3, 10, 0.1, 90), new FatigueDataPoint(3e7, 1e6, 10, 0.1, 90) };
            string dir;
            var back = SaveAndRead(m, out dir);

            Assert.IsType<Uni>(back);
            var c = back.Environs[0].Constants;
            // Relative 1e-12 asks for the saved constants to read back essentially unchanged.
            Near(env.Constants.Lamina.GetNominal(), c.Lamina.GetNominal(), 1e-12);
            Near(env.Constants.Fiber.GetNominal(), c.Fiber.GetNominal(), 1e-12);
            Near(env.Constants.Matrix.GetNominal(), c.Matrix.GetNominal(), 1e-12);
            Assert.Equal(0.6, back.FVF.Value, 12);
            Assert.Equal(4, back.Environs[0].s12e12.Count);
            Assert.Equal(4, back.Environs[0].FatigueSN.Count);
            // Slots 0 and 6 of the in-memory environment's fitted fatigue constants must be
            // positive after the run.
            Assert.True(env.optimizedFatConstants[0] > 0 && env.optimizedFatConstants[6] > 0);
            Assert.True(File.Exists(Path.Combine(dir, "fdata.xml")));
            Directory.Delete(dir, true);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(8)]
        public void SavedWeaveReadsBackAsFittedComposite(int harness)
        {
            var m = NewWeave(harness);
            // The lamina as entered is captured before fitting, because the read-back lamina is
            // judged by its relative distance from it.
            var entered = m.Environs[0].Constants.Lamina.GetNominal();
            string dir;
            var back = SaveAndRead(m, out dir);

            var w = Assert.IsType<Weave>(back);
            Assert.Equal(harness, w.NHarness);
            Assert.Equal(0.65, w.TowFVF, 12);
            var c = back.Environs[0].Constants;
            Near(m.Environs[0].Constants.Fiber.GetNominal(), c.Fiber.GetNominal(), 1e-12);
            Near(m.Environs[0].Constants.Matrix.GetNominal(), c.Matrix.GetNominal(), 1e-12);
            var lam = c.Lamina.GetNominal();
            // Slots 0, 1, 3 and 6 (E11, E22, nu12, G12) must come within MechErr; with 0.05, an
            // entered 6e10 allows 5.7e10 to 6.3e10.
            foreach (int i in new[] { 0, 1, 3, 6 })
                Assert.InRange(Math.Abs(lam[i] / entered[i] - 1), 0, m.settings.MechErr);
            // Slots 9 and 10 (A11 and A22) are held to ThermErr instead.
            foreach (int i in new[] { 9, 10 })
                Assert.InRange(Math.Abs(lam[i] / entered[i] - 1), 0, m.settings.ThermErr);
            var doc = new System.Xml.XmlDocument();
            doc.Load(Path.Combine(dir, "mdata.xml"));
            // The saved file must hold exactly 18 props nodes under composite.
            Assert.Equal(18, doc.SelectNodes("/MCT/environment/composite/props").Count);
            Directory.Delete(dir, true);
            // Weave runs also remove Solver.TempDir, and Delete throws if that directory does not
            // exist.
            Directory.Delete(Solver.TempDir(), true);
        }

        [Fact]
        public void LinearShearCurveIsRefused()
        {
            var m = NewUni();
            // Each point has stress over strain equal to 5e9, a straight line, so Optimize must
            // refuse it with errorPreFailLinear.
            m.Environs[0].s12e12 = new List<StressStrainPoint> {
                new StressStrainPoint(2e7, 0.004), new StressStrainPoint(4e7, 0.008), new StressStrainPoint(6e7, 0.012) };
            bool cancel = false;
            var s = new Solver(m);
            s.Optimize(ref cancel);
            Assert.Equal(Properties.Resources.errorPreFailLinear, s.GetErrMsg());
        }

        [Fact]
        public void FitLowersResidualAndChildTakesParentConstituents()
        {
            var m = NewUni();
            var parent = m.Environs[0];
            // The copy becomes CurrentEnviron; only its lamina is changed before the fit.
            m.CopyEnvironment(Properties.Resources.msgWet, "ambient", 350);
            var child = m.CurrentEnviron;
            Set(child.Constants.Lamina, new double[] { 1.3e11, 8e9, 0, 0.31, 0, 0.45, 4.5e9, 0, 0, -1e-7, 3.3e-5, 0 });
            bool cancel = false;
            new Solver(m).Optimize(ref cancel);

            // The parent counts as fitted, and both pairs of residuals drop: errors[1] below
            // errors[0] and within MechErr, and errors[3] below errors[2].
            Assert.True(parent.status[0] >= 1);
            Assert.True(parent.errors[1] < parent.errors[0]);
            Assert.True(parent.errors[1] <= m.settings.MechErr);
            Assert.True(parent.errors[3] < parent.errors[2]);
            // UnoptimizedConstants keeps the entered fiber E22, while Constants holds the fitted
            // one.
            Assert.Equal(Carbon[1], parent.UnoptimizedConstants.Fiber.E22.Value);
            Assert.NotEqual(Carbon[1], parent.Constants.Fiber.E22.Value);
            // The child takes the parent's fitted fiber and matrix yet keeps status 0.
            Assert.Equal(parent.Constants.Fiber.GetNominal(), child.Constants.Fiber.GetNominal());
            Assert.Equal(parent.Constants.Matrix.GetNominal(), child.Constants.Matrix.GetNominal());
            Assert.Equal(0, child.status[0]);
        }

        [Fact]
        public void KillStopsRunningFit()
        {
            var m = NewUni();
            var s = new Solver(m);
            bool cancel = false;
            // The variable is set before the fit starts and cleared in finally, so later tests
            // never see it.
            Environment.SetEnvironmentVariable("INSITU_ITER_MS", "5000");
            try
            {
                var t = new Thread(() => s.Optimize(ref cancel));
                var watch = System.Diagnostics.Stopwatch.StartNew();
                t.Start();
                while (!s.IsWeaveOrUniOptimizing && t.IsAlive) Thread.Sleep(10);
                int iter = -1;
                double rnorm = 0;
                // While running, the status call returns 0 and a residual still above MechErr.
                Assert.Equal(0, Solver.INSITU_STATUS(ref iter, ref rnorm));
                Assert.True(rnorm > m.settings.MechErr);
                // The first kill must return 1; repeated calls then poll until it stops returning
                // 1.
                Assert.Equal(1, Solver.INSITU_KILL());
                while (Solver.INSITU_KILL() == 1) Thread.Sleep(10);
                Assert.True(t.Join(2000));
                // The thread must end within 2 s of the join and the whole run within 4 s.
                Assert.True(watch.ElapsedMilliseconds < 4000);
            }
            finally
            {
                Environment.SetEnvironmentVariable("INSITU_ITER_MS", null);
            }
            // A killed fit ends as errorOptimizationFailure and leaves the fiber E22 as entered.
            Assert.NotEqual(0, s.ErrNum);
            Assert.Equal(Properties.Resources.errorOptimizationFailure, s.GetErrMsg());
            Assert.Equal(Carbon[1], m.Environs[0].Constants.Fiber.E22.Value);
        }

        [Fact]
        public void SaveUnderAFileFails()
        {
            string dir = NewDir();
            string file = Path.Combine(dir, "file");
            // A plain file stands where the save expects a directory, so creating mdata.xml
            // beneath it fails.
            File.WriteAllText(file, "");
            var s = new Solver(NewUni());
            s.Save(Path.Combine(file, "mdata.xml"), Path.Combine(file, "fdata.xml"));
            Assert.NotEqual(0, s.ErrNum);
            // The failure shows as errorMdataCreationFailure, not as an exception.
            Assert.Equal(Properties.Resources.errorMdataCreationFailure, s.GetErrMsg());
            Directory.Delete(dir, true);
        }
    }
}
