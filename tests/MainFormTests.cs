using System;
using System.ComponentModel;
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
            return typeof(frmMain).GetMethod(method, Flags).Invoke(form, args);
        }

        // Types into a box and leaves it, as the user does.
        static void Enter(TextBox box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("OnValidating", Flags).Invoke(box, new object[] { new CancelEventArgs() });
            typeof(Control).GetMethod("OnValidated", Flags).Invoke(box, new object[] { EventArgs.Empty });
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
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        f.Close();
                    var solver = (Solver)Get(form, "_solver");
                    if (!clicked && solver != null && solver.IsWeaveOrUniOptimizing)
                    {
                        clicked = true;
                        Call(form, "mnuMain_Cancel_Click", null, EventArgs.Empty);
                    }
                };
                Environment.SetEnvironmentVariable("INSITU_ITER_MS", "3000");
                timer.Start();
                try
                {
                    Assert.False((bool)Call(form, "Optimize"));
                }
                finally
                {
                    timer.Stop();
                    Environment.SetEnvironmentVariable("INSITU_ITER_MS", null);
                }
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
                Enter((TextBox)Get(form, "txtFillTwoVolumeFraction"), "0.3");
                Assert.Equal(0.3, w.WarpVF);
                ((CheckBox)Get(form, "chkBalanced")).Checked = false;
                Enter((TextBox)Get(form, "txtWarpTowVolumeFraction"), "0.25");
                Assert.Equal(0.25, w.WarpVF);
                Assert.Equal(0.5 / 0.55, w.TowFVF, 12);
            }
        }
    }
}
