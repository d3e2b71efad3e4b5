using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using QuateRia;
using Xunit;

namespace QuateRia.Tests
{
    public class TextBoxSDTests
    {
        static TextBoxSDTests()
        {
            // As Main sets it; the boxes format their numbers in its culture.
            if (Program.MainThread == null)
                typeof(Program).GetProperty("MainThread").SetValue(null, System.Threading.Thread.CurrentThread, null);
        }

        // Rebinding a box to another environment's constants (as DataBind does) must leave the
        // old constants alone when the box is validated afterwards.
        [Fact]
        public void RebindWritesOnlyToNewSource()
        {
            var parent = new MaterialConstants();
            var child = (MaterialConstants)parent.Clone();
            using (var form = new Form())
            {
                var box = new TextBoxSD();
                form.Controls.Add(box);
                var handle = box.Handle;
                box.AddBinding("Text", parent.Lamina, "E22");
                box.AddBinding("Text", child.Lamina, "E22");

                box.Text = "7777";
                typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(box, new object[] { new CancelEventArgs() });

                Assert.Equal(7777.0, child.Lamina.E22.Value);
                Assert.Equal(0.0, parent.Lamina.E22.Value);
            }
        }

        // After the variability dialog the box shows its Variation with SetText; the range stays
        // while the text is unchanged, and a value typed afterwards is taken.
        [Fact]
        public void TypedValueAfterSetTextReachesSource()
        {
            var c = new MaterialConstants();
            c.Lamina.E22 = new Variation(5000, 4000, 6000);
            using (var form = new Form())
            {
                var box = new TextBoxSD();
                form.Controls.Add(box);
                var handle = box.Handle;
                box.AddBinding("Text", c.Lamina, "E22");
                var validating = typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic);

                box.SetText(c.Lamina.E22);
                validating.Invoke(box, new object[] { new CancelEventArgs() });
                Assert.Equal(4000.0, c.Lamina.E22.Min);

                box.Text = "7777";
                validating.Invoke(box, new object[] { new CancelEventArgs() });
                Assert.Equal(7777.0, c.Lamina.E22.Value);
            }
        }

        // The dialog leaves a compressive strength positive in the Variation that SetText shows,
        // and C1's getter makes it negative; the range and distribution stay when the box validates.
        [Fact]
        public void CompressiveStrengthSetPositiveKeepsRange()
        {
            var c = new MaterialConstants();
            using (var form = new Form())
            {
                var box = new TextBoxSD();
                form.Controls.Add(box);
                var handle = box.Handle;
                box.AddBinding("Text", c, "C1");
                var strength = c.C1;
                strength.Value = 1.2e9;
                strength.Min = 1.1e9;
                strength.Max = 1.3e9;
                strength.Weibull2.ShapeParam = 25;

                box.SetText(strength);
                typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(box, new object[] { new CancelEventArgs() });

                Assert.Equal(-1.2e9, c.C1.Value);
                Assert.Equal(1.1e9, c.C1.Min);
                Assert.Equal(1.3e9, c.C1.Max);
                Assert.Equal(25.0, c.C1.Weibull2.ShapeParam);
            }
        }
    }
}
