/*
 * Drives a shown frmMain through its private handlers and fields, reached by reflection. Enter
 * imitates a user leaving a text box, so validation handlers run. CloseOthers closes every message
 * box that opens and records its title, so a modal box cannot block the test and an empty list
 * shows no error was reported. German runs a body on a new uni material under de-DE, where the
 * decimal separator is a comma, and restores the previous culture afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuateRia;
using Xunit;

namespace QuateRia.Tests
{
    // Jobs of frmMain run on a shown form through its own handlers.
    public class MainFormTests
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Runs once before any test here; the property is set only if nothing set it before.
        /// </summary>
        static MainFormTests()
        {
            // As Main sets it; the boxes format their numbers in its culture.
            if (Program.MainThread == null)
                typeof(Program).GetProperty("MainThread").SetValue(null, System.Threading.Thread.CurrentThread, null);
        }

        static object Get(frmMain form, string field)
        {
            return typeof(frmMain).GetField(field, Flags).GetValue(form);
        }

        static object Call(frmMain form, string method, params object[] args)
        {
            // Returns the handler's own result, such as the parsed point lists or Optimize's bool.
            return typeof(frmMain).GetMethod(method, Flags).Invoke(form, args);
        }

        // Types into a box and leaves it, as the user does.
        static void Enter(TextBox box, string text)
        {
            box.Text = text;
            // Validating and then Validated are raised in this order, as when focus leaves the
            // box; the Cancel flag of the event arguments is not read.
            typeof(Control).GetMethod("OnValidating", Flags).Invoke(box, new object[] { new CancelEventArgs() });
            typeof(Control).GetMethod("OnValidated", Flags).Invoke(box, new object[] { EventArgs.Empty });
        }

        // Closes every other window (a message box) as it opens and counts them; then runs tick.
        static Timer CloseOthers(Form form, List<string> seen, Action tick = null)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, and a modal message box
            // runs such a loop, so the tick still fires while the box is open.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because closing a form removes it from OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    seen.Add(f.Text);
                    f.Close();
                }
                tick?.Invoke();
            };
            timer.Start();
            // Returned so the caller's using block disposes it, which stops the ticks.
            return timer;
        }

        // Runs the body on a shown Uni form under a decimal-comma culture.
        static void German(Action<frmMain> body)
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            using (var form = new frmMain())
            {
                form.Show();
                // The material is made before the culture switch, so only the body runs under
                // de-DE.
                Call(form, "mnuMain_File_New_Uni_Click", null, EventArgs.Empty);
                // The main thread is set to this thread, whose culture is then changed.
                typeof(Program).GetProperty("MainThread").SetValue(null, System.Threading.Thread.CurrentThread, null);
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    body(form);
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void DecimalCommaPointsSplitOnBlanks()
        {
            var seen = new List<string>();
            German(form =>
            {
                using (CloseOthers(form, seen))
                {
                    ((TextBox)Get(form, "txtFatigueData")).Text = "1,5E8\t1000 10\t0,1\t0";
                    var fatigue = (List<FatigueDataPoint>)Call(form, "GetFatigueDataPoints");
                    ((TextBox)Get(form, "txtShear")).Text = "5,5E7 0,01\n6E7\t0,02";
                    var shear = (List<StressStrainPoint>)Call(form, "GetStressStrainPoints");

                    Assert.Empty(seen);
                    Assert.Equal(new[] { 1.5e8, 1000, 10, 0.1, 0 }, new[] { fatigue[0].s, fatigue[0].n, fatigue[0].f, fatigue[0].r, fatigue[0].theta });
                    Assert.Equal(new[] { 0.01, 0.02 }, shear.Select(p => p.eps));
                    Assert.Equal(6e7, shear[1].sig);
                }
            });
        }

        [Fact]
        public void SavedFileErrorsAreReadInvariantUnderDecimalComma()
        {
            var seen = new List<string>();
            string dir = Path.Combine(Path.GetTempPath(), "errcheck-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The file holds numbers with a decimal point, as saved; an empty seen list means none
            // of them raised an error box under de-DE.
            File.WriteAllText(Path.Combine(dir, "mdata.xml"), "<MCT><environment><solver>"
                + "<elastic_constants initial=\"1.50000000000000E-01\" final=\"1.50000000000000E-03\" />"
                + "<thermal_expansion initial=\"2.00000000000000E-01\" final=\"5.00000000000000E-03\" /></solver></environment></MCT>");
            try
            {
                German(form =>
                {
                    ((Material)Get(form, "_material")).Directory = dir;
                    using (CloseOthers(form, seen))
                        Call(form, "CheckErrorsInSavedFile");
                    Assert.Empty(seen);
                });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void EmptyLaminateListLeavesBoxesUnbound()
        {
            using (var form = new frmMain())
            {
                form.Show();
                Call(form, "mnuMain_File_New_Uni_Click", null, EventArgs.Empty);
                // With no laminate, the text box must end up with no data bindings.
                Call(form, "DataBindLaminate", (Laminate)null);
                Call(form, "cmbLaminate_SelectedIndexChanged", null, EventArgs.Empty);
                Assert.Empty(((Control)Get(form, "txtThkStrC1")).DataBindings);
            }
        }

        [Fact]
        public void CanceledOptimizeLeavesMaterialNotOptimized()
        {
            using (var form = new frmMain())
            {
                form.Show();
                Call(form, "mnuMain_File_New_Uni_Click", null, EventArgs.Empty);
                var m = SolverTests.NewUni((Uni)Get(form, "_material"));
                var c = m.Environs[0].Constants;
                c.T1 = c.T2 = c.S12 = c.S23 = 1e8;
                c.C1 = c.C2 = -1e8;

                // The Cancel menu is clicked while the fit runs; the failure message is closed.
                bool clicked = false;
                // Set only for the first Optimize and cleared in the finally block, so the second
                // run goes without it.
                Environment.SetEnvironmentVariable("INSITU_ITER_MS", "3000");
                try
                {
                    using (CloseOthers(form, new List<string>(), () =>
                    {
                        var solver = (Solver)Get(form, "_solver");
                        // Clicks Cancel once, and only after the solver reports that the fit is
                        // running.
                        if (!clicked && solver != null && solver.IsWeaveOrUniOptimizing)
                        {
                            clicked = true;
                            Call(form, "mnuMain_Cancel_Click", null, EventArgs.Empty);
                        }
                    }))
                        Assert.False((bool)Call(form, "Optimize"));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("INSITU_ITER_MS", null);
                }
                // A canceled fit must return false and leave IsOptimized false, yet a later run
                // must still succeed.
                Assert.True(clicked);
                Assert.False(frmMain.IsOptimized);

                Assert.True((bool)Call(form, "Optimize"));
                Assert.True(frmMain.IsOptimized);
            }
        }

        [Fact]
        public void WarpTypedAfterBalancedIsClearedReachesWeave()
        {
            using (var form = new frmMain())
            {
                form.Show();
                Call(form, "mnuMain_File_New_Woven_Click", null, EventArgs.Empty);
                var w = (Weave)Get(form, "_material");
                Enter((TextBox)Get(form, "txtFVF"), "0.5");
                // While balanced, the fill fraction 0.3 is also taken as the warp fraction.
                Enter((TextBox)Get(form, "txtFillTowVolumeFraction"), "0.3");
                Assert.Equal(0.3, w.WarpVF);
                ((CheckBox)Get(form, "chkBalanced")).Checked = false;
                Enter((TextBox)Get(form, "txtWarpTowVolumeFraction"), "0.25");
                Assert.Equal(0.25, w.WarpVF);
                // The test expects the fiber fraction over the sum of the tow fractions: 0.5 /
                // (0.3 + 0.25) = 0.909...
                Assert.Equal(0.5 / 0.55, w.TowFVF, 12);
            }
        }
    }
}
