/*
 * Tests for a material's environments: adding one, copying one as a linked child, deleting with
 * relinking, and copying a laminate's coefficients. Deleting goes through two steps, in this
 * order: first frmMain's private ResetParentChildRelationships runs on a form whose constructor
 * never runs, with only its _material field set by reflection, and then the material deletes the
 * environment made current.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using QuateRia;
using Xunit;

namespace QuateRia.Tests
{
    public class EnvironmentTests
    {
        // frmMain's own delete rule, run on a form that is never shown.
        static void ResetParentChild(Material m, MaterialEnvironment toBeDeleted)
        {
            // GetUninitializedObject skips the constructor, so no controls or window exist; the
            // method can only rely on the _material field set next.
            var form = (frmMain)FormatterServices.GetUninitializedObject(typeof(frmMain));
            // Keeps the garbage collector from running the finalizer of an object whose
            // constructor never ran.
            GC.SuppressFinalize(form);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(frmMain).GetField("_material", flags).SetValue(form, m);
            typeof(frmMain).GetMethod("ResetParentChildRelationships", flags).Invoke(form, new object[] { toBeDeleted });
        }

        static void Delete(Material m, MaterialEnvironment env)
        {
            // Links are reset while env still exists, before the material drops it.
            ResetParentChild(m, env);
            // DeleteCurrentEnvironment acts on the current environment, so env is made current
            // first.
            m.CurrentEnviron = env;
            m.DeleteCurrentEnvironment();
        }

        [Fact]
        public void AddAndCopyAsLinkAddJoinsThem()
        {
            var m = new Uni();
            var ambient = m.Environs[0];
            ambient.Constants.Lamina.E11 = 1.4e11;

            Assert.True(m.AddEnvironment(Properties.Resources.msgWet, 350));
            var wet = m.CurrentEnviron;
            Assert.Equal(MaterialEnvironment.MoistureContent.Wet, wet.Moisture);
            Assert.False(wet.IsChild);
            Assert.Equal(0.0, wet.Constants.Lamina.E11.Value);
            // A second add with the same moisture and temperature is refused, and the count stays
            // at two.
            Assert.False(m.AddEnvironment(Properties.Resources.msgWet, 350));
            Assert.Equal(2, m.Environs.Count);

            string source = MaterialEnvironment.MoistureToString(ambient.Moisture);
            Assert.True(m.CopyEnvironment(Properties.Resources.msgDry, source, 400));
            var dry = m.CurrentEnviron;
            // A copy names its source as parent, while its id is built from its own temperature
            // and moisture: 400 and dry give "400.0-dry".
            Assert.Equal(ambient.GetId(), dry.parentId);
            Assert.Equal("400.0-dry", dry.GetId());
            Assert.NotEqual(ambient.GetId(), dry.GetId());
            // Each write to the copy is checked against the source, so the copy must share no
            // nested object with it, down to the Weibull and Gaussian parts.
            dry.Constants.Lamina.E11 = 1.2e11;
            Assert.Equal(1.4e11, ambient.Constants.Lamina.E11.Value);
            dry.Constants.Lamina.E22.Weibull2.ShapeParam = 12;
            Assert.Equal(0.0, ambient.Constants.Lamina.E22.Weibull2.ShapeParam);
            Assert.NotSame(ambient.Constants.Lamina.E22.Gaussian, dry.Constants.Lamina.E22.Gaussian);
            Assert.False(m.CopyEnvironment(Properties.Resources.msgDry, source, 400));
            Assert.Equal(3, m.Environs.Count);
        }

        [Fact]
        public void DeleteRelinksChildren()
        {
            var m = new Uni();
            var a = m.Environs[0];
            m.CopyEnvironment(Properties.Resources.msgDry, "ambient", 350);
            var b = m.CurrentEnviron;
            // Builds the chain a, then b copied from a, then c copied from b.
            m.CopyEnvironment(Properties.Resources.msgWet, "dry", 400);
            var c = m.CurrentEnviron;
            Assert.Equal(b.GetId(), c.parentId);

            // Deleting b moves c up to b's parent a; deleting a then leaves c with no parent and
            // current.
            Delete(m, b);
            Assert.Equal(a.GetId(), c.parentId);
            Delete(m, a);
            Assert.False(c.IsChild);
            Assert.Same(c, m.CurrentEnviron);
        }

        [Fact]
        public void LaminateCopyKeepsCoefficients()
        {
            var src = new Laminate("L1") { C1 = 0.5, C2 = 1.1, C3 = -0.2, C4 = 0.05, C5 = 0.01 };
            var copy = new Laminate(src);
            copy.Name = "L2";
            Assert.Equal("L1", src.Name);
            Assert.Equal(new[] { 0.5, 1.1, -0.2, 0.05, 0.01 }, new[] { copy.C1, copy.C2, copy.C3, copy.C4, copy.C5 });
            Assert.Equal(src.Evaluate(3.0), copy.Evaluate(3.0));
        }
    }
}
