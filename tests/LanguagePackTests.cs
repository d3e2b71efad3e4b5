using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Resources;
using Xunit;

// Under Mono, two threads loading the packs' DeserializingResourceReader for the first time at once
// can fail with TypeLoadException; the program reads its resources from one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuateRia.Tests
{
    // The de_DE, ja_JP and zh_CN packs against en_US, and the translated menus of frmMain and the dialogs.
    public class LanguagePackTests
    {
        static Dictionary<string, object> Entries(string pack)
        {
            ResourceManager rm = new ResourceManager("QuateRia.res.i18n." + pack + ".Resources", typeof(Properties.Resources).Assembly);
            ResourceSet set = rm.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            Assert.True(set != null, pack + " is not embedded");
            return set.Cast<DictionaryEntry>().ToDictionary(e => (string)e.Key, e => e.Value);
        }

        [Theory]
        [InlineData("de_DE")]
        [InlineData("ja_JP")]
        [InlineData("zh_CN")]
        public void PackHasATextForEveryKeyOfEnUs(string pack)
        {
            Dictionary<string, object> en = Entries("en_US");
            Dictionary<string, object> own = Entries(pack);
            Assert.Equal(en.Keys.OrderBy(k => k), own.Keys.OrderBy(k => k));
            foreach (var e in en)
            {
                Assert.Equal(e.Value.GetType(), own[e.Key].GetType());
                if (e.Value is string s)
                {
                    Assert.False(string.IsNullOrWhiteSpace((string)own[e.Key]), pack + ": " + e.Key);
                    if (e.Key.StartsWith("notrans_"))
                        Assert.Equal(s, own[e.Key]);
                }
            }
        }

        [Theory]
        [InlineData("de-DE")]
        [InlineData("ja-JP")]
        [InlineData("zh-CN")]
        public void MainFormMenusComeFromTheCultureSatellite(string culture)
        {
            ComponentResourceManager rm = new ComponentResourceManager(typeof(frmMain));
            CultureInfo ci = new CultureInfo(culture);
            string neutral = rm.GetString("mnuMain_File.Text", CultureInfo.InvariantCulture);
            Assert.NotEqual(neutral, rm.GetString("mnuMain_File.Text", ci));
            // Layout and symbols fall back to the neutral resources.
            Assert.Equal(rm.GetObject("$this.ClientSize", CultureInfo.InvariantCulture), rm.GetObject("$this.ClientSize", ci));
            Assert.Equal(rm.GetString("notrans_lblLaminaE11.Text", CultureInfo.InvariantCulture), rm.GetString("notrans_lblLaminaE11.Text", ci));
            // The dialogs and the onset panel have their own satellites too.
            foreach (System.Type form in new[] { typeof(AddEnv), typeof(frmSettings), typeof(frmLaminate), typeof(About), typeof(onsetGeneral), typeof(variabilityInput), typeof(frmXYPlot) })
                Assert.True(new ComponentResourceManager(form).GetResourceSet(ci, true, false) != null, form.Name + " has no " + culture + " satellite");
        }
    }
}
