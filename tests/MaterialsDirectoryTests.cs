using System;
using System.IO;
using Xunit;

namespace QuateRia.Tests
{
    public class MaterialsDirectoryTests
    {
        // Open, Save As and the weave damage step find the material folder this way; under Mono the
        // install folder must resolve although there is no system folder.
        [Fact]
        public void ReadsMaterialFileDirFromHpfaEnvInWorkingFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hpfaenv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string old = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                Assert.Equal(Path.Combine(frmMain.GetInstallDirectory(), "Materials"), frmMain.GetMaterialsDirectory());

                File.WriteAllText("hpfa.env", "SOLVER=1\nmaterial_file_dir = '/data/mats'\n");
                Assert.Equal("/data/mats", frmMain.GetMaterialsDirectory());
            }
            finally
            {
                Environment.CurrentDirectory = old;
                Directory.Delete(dir, true);
            }
        }
    }
}
