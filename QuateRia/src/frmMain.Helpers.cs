/*
 * Helpers for the main material editor form that keep the material's environment list, weave
 * balance settings and harness choice consistent with the controls, and that locate install,
 * materials and solver directories. Directory lookup falls back step by step: a local env file,
 * then one in the home folder, then a registry install location, then a fixed default under the
 * system drive root. Solver versions come from an embedded XML list, and only those whose registry
 * keys exist are kept. The weave handlers share the balanced checkbox and `_material`, and the
 * fill box's handler and the checkbox handler both recompute the tow fiber fraction from the same
 * formula.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.ComponentModel;
using System.Xml.Schema;
using QuateRia.Properties;
namespace QuateRia
{
    public partial class frmMain : Form
	{
        /// <summary>
        /// Puts a single environment with no moisture at the front of the list, so it sits at index
        /// 0 ahead of any existing environments.
        /// </summary>
        private void addNone()
        {
            var addnone = new MaterialEnvironment();
            addnone.Moisture = MaterialEnvironment.MoistureContent.None;
           _material.Environs.Insert(0, addnone);
        }

        private void removeNone()
        {
            // Walks backwards so that RemoveAt does not shift the next item into the slot just
            // checked, which would skip adjacent matches.
            for (int i = _material.Environs.Count - 1; i >= 0; i--) 
            {
                if (_material.Environs[i].Moisture == MaterialEnvironment.MoistureContent.None)
                    _material.Environs.RemoveAt(i);
            }
        }

        private void setAbaqusVersions()
        {
            try
            {
                var xmlDoc = getXMLDocument();
                var regKey = Microsoft.Win32.Registry.LocalMachine;
                // Settings are reset before the scan, so values left from an earlier run do not
                // survive into the checks below.
                Properties.Settings.Default.Reset();

                // Each listed version is probed in the registry, and only versions whose key opens
                // are added. Because each hit overwrites currentAbqLocation, the last installed
                // version in list order sets the location.
                foreach (XmlNode node in xmlDoc.SelectNodes("//configuration/SupportedVersions/Abaqus/add"))
                {
                    if (node.Attributes["value"].Value.Equals("2016"))
                    {
                        var abaqus2016Key = regKey.OpenSubKey("Software\\Dassault Systemes\\V6\\B418\\SIMULIA_Abaqus_CAE\\!\\");
                        if (abaqus2016Key != null)
                        {
                            Properties.Settings.Default.currentAbqLocation = (string)abaqus2016Key.GetValue("Path");
                            abaqus2016Key.Close();
                            _abaqusversions.Add(node.Attributes["value"].Value);
                        }
                    }
                    else if (node.Attributes["value"].Value.Equals("2017"))
                    {
                        var abaqus2017Key = regKey.OpenSubKey("Software\\Dassault Systemes\\V6\\B419\\SIMULIA_Abaqus_CAE\\!\\");
                        if (abaqus2017Key != null)
                        {
                            Properties.Settings.Default.currentAbqLocation = (string)abaqus2017Key.GetValue("Path");
                            abaqus2017Key.Close();
                            _abaqusversions.Add(node.Attributes["value"].Value);
                        }
                    }
                    else
                    {
                        var abaqus = regKey.OpenSubKey(@"Software\Wow6432Node\SIMULIA\Abaqus\" + node.Attributes["value"].Value);
                        if (abaqus != null)
                        {
                            Properties.Settings.Default.currentAbqLocation = (string)abaqus.GetValue("InstallDir");
                            abaqus.Close();
                            _abaqusversions.Add(node.Attributes["value"].Value);
                        }
                    }
                }

                // When no current version is stored, the last found version is chosen, or the
                // empty string if none was found. The empty string is what the harness handler
                // later reads as not installed.
                if (Properties.Settings.Default.currentAbqVersion == "")
                {
                    Properties.Settings.Default.currentAbqVersion = (_abaqusversions.Count > 0) ? _abaqusversions[_abaqusversions.Count - 1] : "";
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                HandleExceptions(ex);
            }
        }
        private XmlDocument getXMLDocument()
        {
            var xmlDoc = new XmlDocument();
            // The version list is an embedded resource string, and LoadXml throws if it is not
            // well-formed XML. setAbaqusVersions catches that in its own try block.
            xmlDoc.LoadXml(Resources.notrans_SupportedVersions);
            return xmlDoc;
        }

        private void deleteTempDir()
        {
            var tempDir = Solver.TempDir();
            try
            {
                if (Directory.Exists(tempDir))
                    Directory.Delete(tempDir, recursive: true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void cmbHarness_SelectedIndexChanged(object sender, EventArgs e)
        {
            int cellType = new EvnoliaConfig().CellType;
            try
            {
                if(_material != null)
                {
                    // The combo item is converted to an int. A harness above 1 with linear quad
                    // cells and no stored solver version shows an error and sets the combo back to
                    // "1".
                    _material.NHarness = Convert.ToInt32(notrans_cmbHarness.SelectedItem);
                    if(_material.NHarness > 1 && cellType == (int)FELinearElement.CellType.LINEAR_QUAD && Properties.Settings.Default.currentAbqVersion == "")
                    {
                        MessageBox.Show(this, Resources.errorAbaqusNotInstalled);
                        notrans_cmbHarness.SelectedItem = "1";
                    }
                    // Only 1, 4, 5 and 8 are accepted, and any other count becomes 1. For example,
                    // 3 is stored as 1.
                    if (_material.NHarness != 1 && 
                        _material.NHarness != 4 && 
                        _material.NHarness != 5 && 
                        _material.NHarness != 8)
                        _material.NHarness = 1;
                    
                    // A multi-harness material is forced to balanced, and the checkbox stays
                    // editable only for a harness of 1.
                    if (_material.NHarness > 1)
                        chkBalanced.Checked = true;

                    chkBalanced.Enabled = (_material.NHarness == 1);
                    _isDirty = true;
                    IsOptimized = false;
                }
            }
            catch (Exception ex)
            {
                HandleExceptions(ex);
            }
        }

        private void SetFiberMatrixConstantsVisibility()
        {
            // Fiber and matrix constant groups are editable only for an environment that is not a
            // child.
            grpFiberElasticConstants.Enabled = 
                grpMatrixElasticConstants.Enabled = !_material.CurrentEnviron.IsChild;
        }

        private void ResetParentChildRelationships(MaterialEnvironment toBeDeleted)
        {
            // Reattaches the children of the environment being removed. If it is a root, its
            // children become roots with an empty parent id. If it is a child, they move up to its
            // parent, so in A→B→C, deleting B makes C a child of A.
            foreach(MaterialEnvironment environment in _material.Environs)
            {
                if(toBeDeleted.GetId() == environment.parentId)
                {
                    if (!toBeDeleted.IsChild)
                        environment.SetParentId("");
                    else
                        environment.parentId = toBeDeleted.parentId;
                }
            }
        }

        public static string GetInstallDirectory()
        {
            // The default is the root of the system directory's drive joined with
            // DEFAULT_INSTALL_DIR, for example C:\ plus that folder when the system directory is
            // C:\Windows. If the system directory is empty, the root of the separator character is
            // used.
            string osInstallDir = Path.Combine(Path.GetPathRoot(Environment.SystemDirectory == "" ? Path.DirectorySeparatorChar.ToString() : Environment.SystemDirectory), DEFAULT_INSTALL_DIR);

            string hpfaInstallDirectory;

            try
            {
                // The registry subkey carries the version, with the minor part added only when it
                // is above zero: major 3, minor 0 gives "3", and major 3, minor 2 gives "3.2".
                string appVer = Program.MajorVersion.ToString();
                if (Program.MinorVersion > 0)
                    appVer = appVer + "." + Program.MinorVersion.ToString();
                hpfaInstallDirectory = RegistryInvoke.GetRegKey64(RegistryInvoke.HKEY_LOCAL_MACHINE,
                                    @"Software\Autodesk\Evnolia PFA\" + appVer, "InstallLocation");
            }
            catch (Exception)
            {
                // A failed registry read yields the default, and so does an empty or null value
                // further down.
                return osInstallDir;
            }

            if (!string.IsNullOrEmpty(hpfaInstallDirectory))
                return hpfaInstallDirectory;
            else
                return osInstallDir;
        }

        public static string GetMaterialsDirectory()
        {
            // A file in the current working folder takes priority over one in the home folder.
            string defaultASCAFile = Path.Combine(Environment.ExpandEnvironmentVariables("%HOMEDRIVE%%HOMEPATH%"), "hpfa.env");
            if (File.Exists("hpfa.env"))
                return ReadASCAFile("hpfa.env", "MATERIAL_FILE_DIR"); // Look for hpfa.env in the current working folder
            else if (File.Exists(defaultASCAFile))
                return ReadASCAFile(defaultASCAFile, "MATERIAL_FILE_DIR"); // Look for hpfa.env in \\HOMEDRIVE\HOMEPATH\
            else
                return Path.Combine(GetInstallDirectory(), "Materials"); // If neither is found, return the default folder location
        }

        private static string ReadASCAFile(string file, string property)
        {
            // The install directory is returned when no line matches.
            string raw = GetInstallDirectory();
            var setup = File.ReadAllLines(file);
            foreach(var line in setup)
            {
                // Matches the key at the start of a line, case-insensitively, with optional
                // whitespace on either side of '='.
                if (Regex.Match(line, @"^MATERIAL_FILE_DIR([\s]+|)=([\s]+|).*$", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline).Success)
                {
                    // Keeps the text between the first and second '=', removes single quotes and
                    // trims, so MATERIAL_FILE_DIR = 'D:\Mats' gives D:\Mats. The first matching
                    // line wins.
                    raw = line.Split('=')[1].Replace("'", string.Empty).Trim();
                    break;
                }
            }

            return raw;
        }

        private bool MdataExistsDialog()
        {
            if (string.IsNullOrEmpty(_material.Directory))
                return false;
            // The last segment of the directory is replaced by the material name. For D:\Mats\Old
            // and material New, D:\Mats\New\mdata.xml is checked.
            bool retvalue = File.Exists(Path.Combine(Path.GetDirectoryName(_material.Directory), _material.MaterialName, MDATA_NAME));

            // Returns true only when the file exists and the user declines to overwrite it. A
            // missing directory, a missing file, or a Yes answer all give false.
            if (retvalue && MessageBox.Show(this,String.Format(Resources.msgMdataOverwite, @"'mdata.xml'"), Resources.msgMdataOverwiteHeader,MessageBoxButtons.YesNo) == DialogResult.Yes)
                retvalue = false;

            return retvalue;
        }

        private void chkBalanced_checkchanged(object sender, EventArgs e)
        {

            var weave = _material as Weave;
            if (weave != null)
            {
                // Balanced makes the warp fraction and the 22 lamina constants read-only and drops
                // them from tab order, since they mirror the fill and 11 values.
                txtWarpTowVolumeFraction.ReadOnly = txtLaminaE22.ReadOnly = txtLaminaA22.ReadOnly = chkBalanced.Checked;
                txtWarpTowVolumeFraction.TabStop = txtLaminaE22.TabStop = txtLaminaA22.TabStop = !chkBalanced.Checked;
                // While a file is being opened, only control state changes, and the material's
                // values and laws are left as loaded.
                if (!IsFileOpened)
                {
                    if (chkBalanced.Checked)
                    {
                        txtWarpTowVolumeFraction.Text = txtFillTowVolumeFraction.Text;
                        if (_material != null && _material is Weave)
                        {
                            double fvf = _material.FVF.Value;
                            weave.WarpVF = weave.FillVF;
                            // Tow fiber fraction is the overall fraction divided by the sum of
                            // fill and warp fractions. FVF 0.5 with fill 0.4 gives warp 0.4, a sum
                            // of 0.8 and a TowFVF of 0.625. A zero sum keeps the previous TowFVF
                            // rather than dividing by zero.
                            var denom = weave.FillVF + weave.WarpVF;
                            if (denom > 0)
                            {
                                weave.TowFVF = fvf / denom;
                            }
                            txtTowFiberVolumeFraction.Text = weave.TowFVF.ToString();
                        }

                        foreach (var environ in _material.Environs)
                        {
                            // Every environment switches to the balanced orthotropic law, and
                            // EnforceTheLaw is then called so its constants follow that law.
                            environ.Constants.Lamina.law = MaterialConstants.Elastic.Law.OrthotropicBalanced12;
                            environ.Constants.Lamina.EnforceTheLaw();
                            LaminaEditSet();
                        }
                    }
                    else
                    {
                        // The fill box's handler took the warp box off its binding while balanced.
                        txtWarpTowVolumeFraction.AddBinding("Text", weave, "WarpVF");
                        foreach (var environ in _material.Environs)
                        {
                            environ.Constants.Lamina.law = MaterialConstants.Elastic.Law.Ortho;
                            environ.Constants.Lamina.EnforceTheLaw();
                            this.LaminaEditSet();
                        }

                    }
                }
            }
        }

        private void txtFillTowVolumeFraction_TextChanged(object sender, EventArgs e)
        {
            if (chkBalanced.Checked)
            {
                // The warp box is unbound before its text is set, so mirroring the fill text does
                // not write through the binding into WarpVF. The checkbox handler rebinds it when
                // balance is turned off.
                txtWarpTowVolumeFraction.ClearBindings();
                txtWarpTowVolumeFraction.SetText(txtFillTowVolumeFraction.Text);
                if (_material != null && _material is Weave)
                {
                    double fvf = _material.FVF.Value;
                    var weave = _material as Weave;
                    weave.WarpVF = weave.FillVF;
                    var denom = weave.FillVF + weave.WarpVF;
                    if (denom > 0)
                    {
                        weave.TowFVF = fvf / denom ;
                    }
                    txtTowFiberVolumeFraction.Text = weave.TowFVF.ToString();
                }
            }
        }

        private bool degradationWarning()
        {
            if (_material is Weave && _material.NHarness > 1)
            {
                // Prompts only for a weave with a harness above 1 and matrix degradation below 0.1
                // or fiber degradation below 0.01. It returns false only when the user answers No.
                if (_material.MtxDeg < .1 || _material.FbrDeg < .01) 
                {

                    if (MessageBox.Show(Resources.msgDegradationWarning, "", MessageBoxButtons.YesNo) == DialogResult.No)
                        return false;

                    return true;
                }

            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the designer pattern: designer components are disposed only on an explicit
            // dispose, then the base form cleans up.
            if (disposing && (components != null))
                components.Dispose();     
            base.Dispose(disposing);
        }
    }
}
