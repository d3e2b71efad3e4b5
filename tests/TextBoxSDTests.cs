using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using QuateRia;
using Xunit;

namespace QuateRia.Tests
{
    public class TextBoxSDTests
    {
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
    }
}
