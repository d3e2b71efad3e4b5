/*
 * Checks that the assembly's embedded resources load and agree with the code that reads them. The
 * default fiber and matrix data sets must parse into MaterialConstants with plausible elastic
 * values. Every non-public static resource property must return a value. Each localized pack under
 * the i18n prefix must show every argument its string.Format callers pass. Text fetches a string
 * resource by property name through reflection, and AssertSound is the shared check for one
 * Elastic set.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml;
using Xunit;

namespace QuateRia.Tests
{
    // The language packs and the default fiber / matrix data sets of Apply characteristics.
    public class ResourcesTests
    {
        /// <summary>
        /// These six sets are loaded twice, once as matrix data and once as fiber data.
        /// </summary>
        static readonly string[] FiberSets = { "notrans_xmlCarbonLow", "notrans_xmlCarbonMedium", "notrans_xmlCarbonHigh",
            "notrans_xmlGFRP", "notrans_xmlKFRP", "notrans_xmlCFRP" };
        /// <summary>
        /// These two sets are read for matrix values only; the loop skips the fiber step for them.
        /// </summary>
        static readonly string[] MatrixOnlySets = { "notrans_xmlBMI", "notrans_xmlThermoplasticResin" };

        /// <summary>
        /// The generated resource properties are non-public statics, so the lookup needs NonPublic
        /// and Static; a key with no property makes GetProperty return null and the GetValue call
        /// throw.
        /// </summary>
        static string Text(string key) =>
            (string)typeof(Properties.Resources).GetProperty(key, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        /// <summary>
        /// Slots follow the order E11 E22 E33 nu12 nu13 nu23 G12 G13 G23 A11 A22 A33 given in
        /// SolverTests.
        /// </summary>
        static void AssertSound(MaterialConstants.Elastic el, string label)
        {
            double[] v = el.GetNominal();
            // Slots 0 to 2 and 6 to 8 hold the Young's and shear moduli; each must exceed 1e9, so
            // a set read in MPa (for example 3.5e3 for 3.5e9 Pa) fails here.
            foreach (int i in new[] { 0, 1, 2, 6, 7, 8 })
                Assert.True(v[i] > 1e9, label + " modulus " + i + " = " + v[i]);
            // Slots 3 to 5 are Poisson ratios and must lie between 0.01 and 0.49.
            foreach (int i in new[] { 3, 4, 5 })
                Assert.InRange(v[i], 0.01, 0.49);
            // CheckProps appends to msg by reference, so a message still empty afterwards means
            // none of the four named constants was flagged.
            string msg = string.Empty;
            el.CheckProps(ref msg, label, "E11", "E22", "G12", "G23");
            Assert.Equal(string.Empty, msg);
        }

        [Fact]
        public void DefaultDataSetsLoadAsApplyCharacteristicsReadsThem()
        {
            foreach (string key in FiberSets.Concat(MatrixOnlySets))
            {
                // A fresh MaterialConstants for each key keeps one set's values from carrying into
                // the next.
                MaterialConstants c = new MaterialConstants();
                c.SetMatrixDefaultValues(Text(key));
                AssertSound(c.Matrix, key + " matrix");
                // Slot 9, the matrix's first expansion coefficient, must lie between 1e-5 and
                // 1e-4.
                Assert.InRange(c.Matrix.A11.Value, 1e-5, 1e-4);
                if (MatrixOnlySets.Contains(key))
                    continue;
                c.SetFiberDefaultValues(Text(key));
                AssertSound(c.Fiber, key + " fiber");
                // The fiber's axial modulus must be more than ten times the matrix's; 2.3e11
                // against 3.5e9 gives a ratio near 66.
                Assert.True(c.Fiber.E11.Value > 10 * c.Matrix.E11.Value, key);
            }
        }

        [Fact]
        public void EveryResourcePropertyLoads()
        {
            // ResourceManager and Culture are the generated class's infrastructure rather than
            // resources, and Culture stays null until it is set, so both are left out.
            foreach (PropertyInfo p in typeof(Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.Name != "ResourceManager" && p.Name != "Culture"))
                Assert.True(p.GetValue(null) != null, p.Name);
            // Both images must be 16 pixels wide.
            Assert.Equal(16, Properties.Resources.ACMPAN_2014.Width);
            Assert.Equal(16, Properties.Resources.e11.Width);
            XmlDocument doc = new XmlDocument();
            // The supported-versions resource must be well-formed XML with at least one add entry
            // under Abaqus.
            doc.LoadXml(Properties.Resources.notrans_SupportedVersions);
            Assert.NotEmpty(doc.SelectNodes("//configuration/SupportedVersions/Abaqus/add").Cast<XmlNode>());
        }

        // In every pack, each text taken by string.Format shows all of the arguments its caller passes.
        [Fact]
        public void EveryPackMatchesItsFormatCallers()
        {
            // Each pair is a resource key, spelled as it stands, and the number of arguments its
            // caller passes; a count of 0 only checks that formatting does not throw.
            var args = new (string key, int n)[] {
                ("errorNumDataPoints", 2), ("errorFormatDataPoints", 2), ("errorAngleLoadingDataPoints", 1),
                ("errorFrequencyDataPoints", 1), ("errorStressRatioDataPoints", 1), ("errorCyclesToFailureDataPoints", 1),
                ("errorLaminateExists", 1), ("msgUnknownMaterialTypeValue", 2), ("errorPropsGreaterZero", 1),
                ("errorPropsLessThan", 2), ("errorElasticConstants", 2), ("msgMdataOverwite", 1), ("errorSsNomTp", 1),
                ("errorUpdatingXML", 1), ("errorLaminateThicknessPlot", 1), ("errorInvalidMaterialXML", 2),
                ("errorUnsupportedMdata", 1), ("errorTempMissingInMdata", 2), ("erorrNconsMissingInMdata", 2),
                ("errorUnknownNconsInMdata", 1), ("errorFiberVolFraction", 2), ("errorUltimateStrengths", 0),
                ("errorE11E22Equal", 2), ("errorTowFiberVolume", 2), ("msgTwoParameterWeibull", 1),
                ("msgThreeParameterWeibull", 1), ("msgIteration", 3), ("errorIteration", 2), ("errorDirCreation", 1),
                ("errorPermissionDirCreate", 1), ("msgMaterialSaved", 1), ("msgMdataErrorCheck", 4),
                ("notrans_msgXmlFilter", 1), ("msgOldMaterialFile", 1), ("msgFullEditLamina", 2), ("errorHelpOpen", 1) };
            Assembly asm = typeof(Properties.Resources).Assembly;
            string[] packs = asm.GetManifestResourceNames().Where(n => n.StartsWith("QuateRia.res.i18n.")).ToArray();
            // Requiring the English pack keeps an empty list from letting the loop pass without
            // checking anything.
            Assert.Contains("QuateRia.res.i18n.en_US.Resources.resources", packs);
            foreach (string pack in packs)
            {
                // ResourceManager wants the base name, so the trailing ".resources" is cut off.
                ResourceManager rm = new ResourceManager(pack.Substring(0, pack.Length - ".resources".Length), asm);
                foreach (var (key, n) in args)
                {
                    // Argument i is the marker "<i>". A text whose index is n or more throws
                    // FormatException, and a missing key gives null, which string.Format also
                    // throws on. With n = 2, the text "{0} points" becomes "<0> points" and fails
                    // the check for <1>.
                    string text = string.Format(rm.GetString(key), Enumerable.Range(0, n).Select(i => (object)("<" + i + ">")).ToArray());
                    for (int i = 0; i < n; i++)
                        Assert.True(text.Contains("<" + i + ">"), pack + ": " + key + " lacks {" + i + "}");
                }
            }
        }
    }
}
