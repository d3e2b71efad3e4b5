/*
 * Writes material files in the mdata.xml layout to temporary files and checks what MaterialFile
 * from MCT_Melmedex reads back. Small helpers build the XML as strings: V makes one value element,
 * Props the twelve elastic and thermal constants, UniFail the failure coefficients, Cons a
 * constituent, and Uni and UniEnv wrap these into a file and one environment. xUnit makes a new
 * instance for each test and disposes it afterwards, so Dispose deletes only the files of that
 * test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using MCT_Melmedex;
using Xunit;

namespace QuateRia.Tests
{
    // mdata.xml shaped as MaterialXml / UniXml / WeaveXml write it, read back through MCT-Melmedex.
    public class MelmedexTests : IDisposable
    {
        /// <summary>
        /// Always an invariant-culture exponent with fourteen decimals: 1600 becomes
        /// "1.60000000000000E+03".
        /// </summary>
        static string V(string name, double v) =>
            "<" + name + " value=\"" + v.ToString("0.00000000000000E+00", CultureInfo.InvariantCulture) + "\" />";

        /// <summary>
        /// skip drops the element whose tag is exactly that name; the blank after it keeps "E1"
        /// from matching "&lt;E11 ".
        /// </summary>
        static string Props(double e11, string skip = null) =>
            "<props set=\"1\">" + string.Concat(new[] {
                V("E11", e11), V("E22", 1e10), V("E33", 1e10), V("NU12", 0.3), V("NU13", 0.3), V("NU23", 0.45),
                V("G12", 5e9), V("G13", 5e9), V("G23", 3.5e9), V("CTE11", -3e-7), V("CTE22", 2.8e-5), V("CTE33", 2.8e-5)
            }.Where(s => skip == null || !s.StartsWith("<" + skip + " "))) + "</props>";

        static string UniFail =>
            "<failcoeffs>" + V("pS11", 1.5e9) + V("nS11", 1.2e9) + V("pS22", 5e7) + V("nS22", 2e8) + V("pS33", 5e7)
            + V("nS33", 2e8) + V("S12", 7e7) + V("S13", 7e7) + V("S23", 4e7) + "</failcoeffs>";

        /// <summary>
        /// The type attribute is left out when type is null; inner follows the name element.
        /// </summary>
        static string Cons(int n, string name, string type, string inner = "") =>
            "<constituent number=\"" + n + "\"" + (type == null ? "" : " type=\"" + type + "\"") + "><name value=\"" + name + "\" />" + inner + "</constituent>";

        /// <summary>
        /// Matrix VF 0.4 and fiber VF 0.6, so the expected fiber volume fraction is 0.6.
        /// </summary>
        static string Uni(string envs) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?><MCT material=\"uni\" version=\"6.0\"><composite>"
            + V("density", 1600) + "<ncons value=\"2\" />" + V("tref", 393.15) + V("plyt", 1.25e-4) + "</composite>"
            + Cons(1, "matrix", "thermoset polymer", "<ncons value=\"1\" />" + V("VF", 0.4))
            + Cons(2, "fiber", "carbon high", "<ncons value=\"1\" />" + V("VF", 0.6)) + envs + "</MCT>";

        /// <summary>
        /// One ambient environment at 294.15 with no nonlinear data.
        /// </summary>
        static string UniEnv(string props) =>
            "<environment temperature=\"2.94150000000000E+02\" moisture=\"ambient\"><composite>" + props + UniFail
            + "<prefailNL exists=\"no\" /></composite>" + Cons(1, "matrix", "thermoset polymer") + Cons(2, "fiber", "carbon high") + "</environment>";

        readonly System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();

        string File(string xml)
        {
            // A new Guid in each name keeps files of different tests apart.
            string path = Path.Combine(Path.GetTempPath(), "melmedex_" + Guid.NewGuid().ToString("N") + ".xml");
            System.IO.File.WriteAllText(path, xml);
            files.Add(path);
            return path;
        }

        public void Dispose()
        {
            files.ForEach(System.IO.File.Delete);
        }

        [Fact]
        public void ReadsUni()
        {
            // One environment only, so the test expects the material not to be temperature
            // dependent.
            MaterialFile mf = new MaterialFile(File(Uni(UniEnv(Props(1.35e11)))));
            Assert.False(mf.IsWeaves);
            Assert.False(mf.IsTemperatureDependent);
            Assert.Equal(0.6, mf.Fvf, 12);
            Assert.Equal(393.15, mf.TRef, 9);
            Assert.EndsWith("unidirectional", mf.Type);
            Assert.Equal(1.35e11, mf.Constants.E11);
            Assert.Equal(0.45, mf.Constants.Nu23, 12);
            Assert.Equal(-3e-7, mf.Constants.A11);
            Assert.Equal(5e7, mf.Constants.Ps33);
            Assert.Equal(4e7, mf.Constants.S23);
        }

        [Fact]
        public void ReadsWovenEnvironments()
        {
            // E11 is t * 1e8 and PS11U is t * 1e6, so the loaded values show which environment is
            // active.
            Func<double, string, string> env = (t, m) =>
                "<environment temperature=\"" + t.ToString("0.00000000000000E+00", CultureInfo.InvariantCulture) + "\" moisture=\"" + m + "\"><composite>"
                + Props(t * 1e8) + "<failcoeffs>" + V("PS11K", 4e8) + V("NS11K", 3.5e8) + V("S12K", 6e7) + V("PS11U", t * 1e6)
                + V("NS11U", 4.5e8) + V("S12U", 8e7) + "</failcoeffs><prefailNL exists=\"no\" /></composite>"
                + Cons(1, "matrixpocket", null) + Cons(2, "fill", "composite", Cons(1, "fill_matrix", "thermoset polymer") + Cons(2, "fill_fiber", "glass"))
                + Cons(3, "warp", "composite") + Cons(4, "interface", null) + "</environment>";
            // Each tow has volume fraction 0.3, and f is the fiber fraction inside it.
            Func<string, double, string> tow = (n, f) => "<ncons value=\"2\" />" + V("VF", 0.3)
                + Cons(1, n + "_matrix", "thermoset polymer", "<ncons value=\"1\" />" + V("degradation", 0.1) + V("VF", 0.35))
                + Cons(2, n + "_fiber", "glass", "<ncons value=\"1\" />" + V("degradation", 0.01) + V("VF", f));
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?><MCT material=\"weave\" version=\"6.0\"><composite>"
                + V("density", 1900) + "<ncons value=\"3\" /><nharness value=\"5\" /><unitcell value=\"0\" />" + V("tref", 450) + V("plyt", 2e-4) + "</composite>"
                + Cons(1, "matrixpocket", null, "<ncons value=\"1\" />" + V("VF", 0.4)) + Cons(2, "fill", "composite", tow("fill", 0.65))
                + Cons(3, "warp", "composite", tow("warp", 0.55)) + Cons(4, "interface", null, "<ncons value=\"1\" />" + V("VF", 0))
                + env(294.15, "ambient") + env(394.15, "wet") + "</MCT>";

            MaterialFile mf = new MaterialFile(File(xml));
            Assert.True(mf.IsWeaves);
            Assert.Equal(5, mf.NHarness);
            // The test expects the tow fiber fractions weighted by tow fraction: 0.65 * 0.3 + 0.55
            // * 0.3 = 0.36.
            Assert.Equal(0.65 * 0.3 + 0.55 * 0.3, mf.Fvf, 12);
            Assert.Equal(2, mf.Envs.Count);
            // Ambient reads as 0 and wet as 2; the dry case below reads as 1.
            Assert.Equal(0, mf.Envs[0].MoistToInt());
            Assert.Equal(2, mf.Envs[1].MoistToInt());
            // Index 1 selects the second environment, at 394.15, so E11 becomes 394.15e8.
            mf.ChangeTemp(1);
            Assert.Equal(394.15, mf.Envs[1].Temperature, 9);
            Assert.Equal(394.15e8, mf.Constants.E11, 0);
            Assert.Equal(394.15e6, mf.Constants.Ps11U, 0);
            Assert.Equal(3.5e8, mf.Constants.Ns11K);
            Assert.Contains("PS11U", mf.Constants.ToString());
        }

        [Fact]
        public void ReadsVersion4TemperatureNodes()
        {
            // Version 4 files use temperature elements in place of environment, with the
            // temperature as a plain invariant number.
            Func<double, string> temp = t => "<temperature value=\"" + t.ToString(CultureInfo.InvariantCulture) + "\" moisture=\"dry\"><composite>"
                + Props(t * 1e8) + UniFail + "</composite></temperature>";
            string xml = "<MCT material=\"old\" version=\"4.0\" type=\"CFRP\"><composite><ncons value=\"2\" />" + V("tref", 400)
                + V("FVF", 0.55) + "</composite>" + temp(300) + temp(400) + "</MCT>";

            MaterialFile mf = new MaterialFile(File(xml));
            Assert.True(mf.IsTemperatureDependent);
            Assert.StartsWith("CFRP", mf.Type);
            Assert.Equal(0.55, mf.Fvf, 12);
            Assert.Equal(1, mf.Envs[1].MoistToInt());
            mf.ChangeTemp(1);
            Assert.Equal(400, mf.Envs[1].Temperature);
            // The second node at 400 gives E11 = 400 * 1e8 = 4e10.
            Assert.Equal(4e10, mf.Constants.E11, 0);
        }

        [Fact]
        public void ConvertsBetweenUnitSystems()
        {
            MaterialFile mf = new MaterialFile(File(Uni(UniEnv(Props(1.35e11)))));
            // Stresses are divided by 6894.757 Pa per psi; expansion per K divided by 1.8 gives
            // per R; the reference temperature 393.15 K becomes 707.67 R.
            mf.ConvertTo("lb/in/R");
            Assert.Equal("psi", mf.Constants.Unit.Unit);
            Assert.Equal(1.35e11 / 6894.757, mf.Constants.E11, 1.0);
            Assert.Equal(5e7 / 6894.757, mf.Constants.Ps22, 1e-3);
            Assert.Equal(2.8e-5 / 1.8, mf.Constants.A22, 12);
            Assert.Equal(393.15 * 1.8, mf.TRef, 6);
            Assert.Contains("1/R", mf.Constants.ToString());

            // Converting back restores kelvin values, with stresses in MPa, so 1.35e11 Pa becomes
            // 1.35e5.
            mf.ConvertTo("N/mm/K");
            Assert.Equal(1.35e5, mf.Constants.E11, 1e-3);
            Assert.Equal(2.8e-5, mf.Constants.A22, 12);
            Assert.Equal(393.15, mf.TRef, 6);
            Assert.Contains("MPa", mf.ToString());
        }

        [Fact]
        public void MissingConstantNamesElementAndFile()
        {
            // E22 is left out of the props element, and the message must name the constant, the
            // element path and the file.
            string path = File(Uni(UniEnv(Props(1.35e11, "E22"))));
            ApplicationException ex = Assert.Throws<ApplicationException>(() => new MaterialFile(path));
            Assert.Contains("'E22'", ex.Message);
            Assert.Contains("'MCT/environment/composite/props'", ex.Message);
            Assert.Contains(Path.GetFileName(path), ex.Message);
        }
    }
}
