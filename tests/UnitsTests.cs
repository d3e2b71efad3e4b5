/*
 * Checks unit conversion of whole materials, single temperatures and expansion coefficients across
 * the systems in Units.units. It also checks that the Trans12 law keeps its tied constants after
 * conversion and that the settings dialog refuses a tolerance that is not above zero. Stored
 * snapshots scalars, Variation values, distribution parameters, cohesive constants and curve
 * points. A round trip through all four systems can then be compared entry by entry with Near's
 * relative 1e-6 tolerance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuateRia;
using Xunit;

namespace QuateRia.Tests
{
    public class UnitsTests
    {
        static void Near(double expected, double actual)
        {
            // The tolerance is purely relative, so an expected 0 must match exactly.
            Assert.True(Math.Abs(expected - actual) <= 1e-6 * Math.Abs(expected), expected + " != " + actual);
        }

        /// <summary>
        /// Values are read in a fixed order, so the before and after arrays line up index by index.
        /// </summary>
        static double[] Stored(Material m)
        {
            var env = m.Environs[0];
            var c = env.Constants;
            var v = new List<double> { m.Density, m.LaminaThick.Value, m.RefTemp.Value, m.RefTemp.Gaussian.StdDev,
                m.RefTemp.Weibull2.ShapeParam, env.Temperature, c.Lamina.E11.Value, c.Lamina.E22.Value, c.Lamina.G12.Value,
                c.Lamina.A11.Value, c.Fiber.E11.Value, c.Matrix.A22.Value, c.T1.Value, c.KneeStrength[0], c.GmC.Value,
                c.cohesive.Knn.Value, c.cohesive.Sn.Value, c.cohesive.d2n.Value, c.cohesive.GC.Value,
                env.s12e12[0].sig, env.s12e12[0].eps, env.FatigueSN[0].s, env.FatigueSN[0].n };
            return v.ToArray();
        }

        [Fact]
        public void MaterialRoundTripThroughAllSystems()
        {
            var m = new Uni();
            var env = m.Environs[0];
            var c = env.Constants;
            // These assignments go through conversions from double into Variation properties.
            m.Density = 1600; m.LaminaThick = 0.000125; m.RefTemp = 450;
            m.RefTemp.Gaussian.StdDev = 5; m.RefTemp.Weibull2.ShapeParam = 12;
            env.Temperature = 350;
            c.Lamina.E11 = 1.4e11; c.Lamina.E22 = 9e9; c.Lamina.nu12 = 0.3; c.Lamina.G12 = 5e9;
            c.Lamina.A11 = -3e-7; c.Lamina.A22 = 3e-5; c.Fiber.E11 = 2.3e11; c.Matrix.A22 = 6e-5;
            c.T1 = 2e9; c.KneeStrength[0] = 1.5e9; c.GmC = 300;
            c.cohesive.Knn = 1e14; c.cohesive.Sn = 6e7; c.cohesive.d2n = 1e-5; c.cohesive.GC = 400;
            env.s12e12 = new List<StressStrainPoint> { new StressStrainPoint(5e7, 0.01) };
            env.FatigueSN = new List<FatigueDataPoint> { new FatigueDataPoint(1e9, 1e6, 10, 0.1, 0) };
            var before = Stored(m);

            // Moving to units[1], 1.4e11 Pa becomes 1.4e5 MPa, 0.000125 m becomes 0.125 mm, and
            // 1600 kg/m³ becomes 1.6e-9 t/mm³.
            m.ConvertUnits(Units.units[1]);
            Near(1.4e5, c.Lamina.E11.Value);                 // MPa
            Near(0.125, m.LaminaThick.Value);                 // mm
            Near(1.6e-9, m.Density);                          // t/mm^3
            m.ConvertUnits(Units.units[2]);
            // Pascals times pound-force per newton, divided by the square of inches per metre,
            // gives psi: 1.4e11 × 0.2248 / 1550 ≈ 2.03e7.
            Near(1.4e11 * 0.224808943 / (39.370078 * 39.370078), c.Lamina.E11.Value);   // psi
            // 450 K times 1.8 is 810 R.
            Near(810, m.RefTemp.Value);                       // R
            m.ConvertUnits(Units.units[3]);
            // After passing through all four systems, every stored value must come back within
            // 1e-6, and CurrentUnits must be the very same instance.
            m.ConvertUnits(Units.units[0]);

            var after = Stored(m);
            for (int i = 0; i < before.Length; i++) Near(before[i], after[i]);
            Assert.Same(Units.units[0], m.CurrentUnits);
        }

        [Fact]
        public void KelvinToRankineTemperatureAndCte()
        {
            Units k = Units.units[0], r = Units.units[2];
            Assert.Equal("K", k.TempLabel);
            Assert.Equal("R", r.TempLabel);
            // 300 K times 1.8 is 540 R.
            Near(540, Units.ConvertTemp(k, r, 300.0));

            Variation cte = new Variation(1.8e-5, 1.6e-5, 2.0e-5);
            cte.Gaussian.Mean = 1.8e-5;
            cte.Weibull2.ShapeParam = 20;
            // A per-kelvin coefficient divided by 1.8 gives per rankine: 1.8e-5 becomes 1e-5, the
            // max 2e-5 becomes about 1.11e-5, and the Gaussian mean converts too.
            Variation conv = Units.ConvertCTE(k, r, cte);
            Near(1.0e-5, conv.Value);
            Near(2.0e-5 / 1.8, conv.Max);
            Near(1.0e-5, conv.Gaussian.Mean);
            Assert.Equal(20, conv.Weibull2.ShapeParam);     // shape has no unit
            // ConvertCTE must return a new Variation and leave its argument as it was.
            Assert.Equal(1.8e-5, cte.Value);                  // argument untouched
        }

        [Fact]
        public void Trans12KeepsTiedConstantsAfterConversion()
        {
            var e = new MaterialConstants.Elastic(MaterialConstants.Elastic.Law.Trans12);
            e.E11 = 5e10; e.nu12 = 0.25; e.E33 = 8e9; e.nu13 = 0.3; e.G13 = 4e9; e.A11 = 2e-5; e.A33 = 4e-5;

            // Under Trans12, E22 follows E11, G23 follows G13, A22 follows A11, and G12 is E11 /
            // (2(1 + nu12)) = 5e4 / 2.5 = 2e4.
            e.ConvertUnits(Units.units[0], Units.units[1]);

            Near(5e4, e.E11.Value);
            Near(5e4, e.E22.Value);
            Near(4e3, e.G23.Value);
            Near(5e4 / 2.5, e.G12.Value);
            Near(8e3, e.E33.Value);
            Near(2e-5, e.A22.Value);

            // Each slot takes its own value; the law ties them again afterwards.
            e.SetNominal(new[] { 6e4, 7e4, 9e3, 0.2, 0.3, 0.4, 0, 5e3, 6e3, 1e-5, 2e-5, 3e-5 }, true);
            Assert.Equal(6e4, e.E11.Value);
            Assert.Equal(0.3, e.nu13.Value);
            Assert.Equal(5e3, e.G13.Value);
            Assert.Equal(1e-5, e.A11.Value);
            // Slot 1 was given 7e4 but reports E11's 6e4, because the law ties E22 to E11.
            Assert.Equal(6e4, e.GetNominal()[1]);
        }

        [Fact]
        public void SettingsDialogRefusesValueNotAboveZero()
        {
            var m = new Weave();
            // A new Weave starts with MechErr 0.05.
            Assert.Equal(0.05, m.settings.MechErr);
            var dlg = new frmSettings(m.settings);
            var msgs = new List<string>();
            // PerformClick blocks while the refusal box is open; the Windows Forms timer ticks on
            // the message loop that the box pumps, records each other form's title and closes it.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, a) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != dlg).ToList())
                {
                    msgs.Add(f.Text);
                    f.Close();
                }
            };
            try
            {
                dlg.Show();
                dlg.Controls.Find("txtMechErr", true)[0].Text = "0";
                dlg.Controls.Find("txtThermErr", true)[0].Text = "0.5";
                timer.Start();
                ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                timer.Stop();
                // Exactly one message must appear, and the dialog stays open. Both settings stay
                // unchanged, including ThermErr at 0.025 although 0.5 was typed, so nothing is
                // applied while any field is refused.
                Assert.Single(msgs);
                Assert.True(dlg.Visible);
                Assert.Equal(0.05, m.settings.MechErr);
                Assert.Equal(0.025, m.settings.ThermErr);

                // With MechErr valid, OK applies both typed values.
                dlg.Controls.Find("txtMechErr", true)[0].Text = "0.002";
                ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                Assert.Equal(0.002, m.settings.MechErr);
                Assert.Equal(0.5, m.settings.ThermErr);
            }
            finally
            {
                // Disposing in finally keeps the timer and dialog from outliving a failed assert.
                timer.Dispose();
                dlg.Dispose();
            }
        }
    }
}
