/*
 * Keeps a material editor's fatigue data points and laminate thickness-strength coefficients in
 * step with the material being edited. Text typed into the fatigue box is parsed into five-number
 * points, using the main thread's culture for separators. The points are checked by rules for
 * unidirectional or woven materials and stored on the current environment only when they pass. The
 * save menu items are enabled or disabled to match, and txtFatigue_Update writes stored points
 * back out as text. Laminate handlers add, rename or copy laminates after a duplicate-name check,
 * then rebind through DataBindLaminate and BindToLaminate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using System.Xml.Schema;
using System.Globalization;
using QuateRia.Properties;
using Microsoft.Win32;

namespace QuateRia
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Material being edited. The fatigue and laminate methods here read and write its
        /// CurrentEnviron, and its runtime type (Uni or Weave) chooses which fatigue validation
        /// runs.
        /// </summary>
        private Material _material;
        private Solver   _solver;
        private bool     _isFormEnabled;
        /// <summary>
        /// Set by the fatigue Leave handler on every exit from the box, even when the text is
        /// rejected, and by successful laminate add, rename and copy.
        /// </summary>
        private bool     _isDirty;
        private bool     _isNewClicked;
        private int      _webBrowserWidth;
        private bool     _isCanceled;
        private onsetGeneral _onsetCtrl;
        public const string MDATA_NAME = "mdata.xml";
        public const string INPUT_NAME = "input.xml";
        public const string FDATA_NAME = "fdata.xml";
        public const string NEW_MDATA_VERSION = "6.0";
        public const string DEFAULT_INSTALL_DIR = "Program Files\\Autodesk\\Evnolia PFA 2026";
        private Thread _workerThread;
        private IContainer components;
        private TextBox txtMaterialName;
        private Button btnApplyCharacteristics;
        private ComboBox cmbFiberType;
        private ComboBox cmbUnits;
        private Label lblMaterialName;
        private Label lblMaterialType;
        private Label lblUnits;
        private TabControl tabMaterial;
        private TabPage tabGeneral;
        private GroupBox grpLaminaStrengths;
        private Label notrans_lblS23;
        private Label notrans_lblS13;
        private Label notrans_lblS12;
        private Label notrans_lblS33p;
        private Label notrans_lblS22m;
        private Label notrans_lblS11m;
        private Label notrans_lblS33m;
        private Label notrans_lblS22p;
        private TextBoxSD txtLaminaS23;
        private Label notrans_lblS11p;
        private TextBoxSD txtLaminaS11plus;
        private TextBoxSD txtLaminaS11minus;
        private TextBoxSD txtLaminaS12;
        private TextBoxSD txtLaminaS22plus;
        private TextBoxSD txtLaminaS22minus;
        private TextBoxSD txtLaminaS13;
        private TextBoxSD txtLaminaS33plus;
        private TextBoxSD txtLaminaS33minus;
        private TextBoxSD txtFVF;
        private Label lblFVF;
        private TabPage tabConstants;
        private GroupBox grpMatrixElasticConstants;
        private GroupBox grpFiberElasticConstants;
        private TextBoxSD txtFiberA33;
        private TextBoxSD txtFiberE11;
        private TextBoxSD txtFiberE22;
        private TextBoxSD txtFiberE33;
        private TextBoxSD txtFiberA22;
        private TextBoxSD txtFiberV12;
        private TextBoxSD txtFiberA11;
        private TextBoxSD txtFiberV13;
        private TextBoxSD txtFiberG23;
        private TextBoxSD txtFiberV23;
        private TextBoxSD txtFiberG13;
        private TextBoxSD txtFiberG12;
        private GroupBox grpLaminaConstants;
        private Label notrans_lblLaminaA11;
        private Label notrans_lblLaminaG12;
        private Label notrans_lblLaminaV12;
        private Label notrans_lblLaminaE11;
        private Label notrans_lblLaminaA22;
        private Label notrans_lblLaminaG13;
        private Label notrans_lblLaminaV13;
        private Label notrans_lblLaminaE22;
        private Label notrans_lblLaminaA33;
        private Label notrans_lblLaminaG23;
        private Label notrans_lblLaminaV23;
        private Label notrans_lblLaminaE33;
        private TextBoxSD txtLaminaE11;
        private TextBoxSD txtLaminaE22;
        private TextBoxSD txtLaminaE33;
        private TextBoxSD txtLaminaV12;
        private TextBoxSD txtLaminaV13;
        private TextBoxSD txtLaminaV23;
        private TextBoxSD txtLaminaG12;
        private TextBoxSD txtLaminaG13;
        private TextBoxSD txtLaminaG23;
        private TextBoxSD txtLaminaA11;
        private TextBoxSD txtLaminaA22;
        private TextBoxSD txtLaminaA33;
        private TabPage tabNonLinear;
        private TextBox txtShear;
        private StatusStrip statusMain;
        private OpenFileDialog ofdMaterial;
        private TextBoxSD txtDensity;
        private Label lblDensity;
        private TextBoxSD txtMatrixG12;
        private TextBoxSD txtMatrixG13;
        private TextBoxSD txtMatrixV23;
        private TextBoxSD txtMatrixG23;
        private TextBoxSD txtMatrixV13;
        private TextBoxSD txtMatrixA11;
        private TextBoxSD txtMatrixV12;
        private TextBoxSD txtMatrixA22;
        private TextBoxSD txtMatrixA33;
        private TextBoxSD txtMatrixE33;
        private TextBoxSD txtMatrixE22;
        private TextBoxSD txtMatrixE11;
        private Label notrans_lblMatrixUnits4;
        private Label notrans_lblMatrixUnits3;
        private Label notrans_lblMatrixUnits1;
        private Label notrans_lblFiberUnits4;
        private Label notrans_lblFiberUnits3;
        private Label notrans_lblFiberUnits1;
        private Label notrans_lblLaminaUnits4;
        private Label notrans_lblLaminaUnits3;
        private Label notrans_lblLaminaUnits1;
        private FolderBrowserDialog fbdSave;
        private Button btnShowCurve;
        private Label notrans_lblStrUnit2;
        private Label notrans_lblStrUnit3;
        private Label notrans_lblStrUnit1;
        private Label lblInstruct2;
        private Button btnHelpConstants;
        private Label notrans_lblMatrixA11;
        private Label notrans_lblMatrixG12;
        private Label notrans_lblMatrixE11;
        private Label notrans_lblMatrixA22;
        private Label notrans_lblMatrixG13;
        private Label notrans_lblMatrixE22;
        private Label notrans_lblMatrixA33;
        private Label notrans_lblMatrixG23;
        private Label notrans_lblMatrixE33;
        private Label notrans_lblFiberA11;
        private Label notrans_lblFiberG12;
        private Label notrans_lblFiberE11;
        private Label notrans_lblFiberA22;
        private Label notrans_lblFiberG13;
        private Label notrans_lblFiberE22;
        private Label notrans_lblFiberA33;
        private Label notrans_lblFiberG23;
        private Label notrans_lblFiberE33;
        private Label lblInstruct3;
        private ToolStripMenuItem mnuMain_File;
        private ToolStripMenuItem mnuMain_File_New;
        private ToolStripMenuItem mnuMain_File_Open;
        private ToolStripMenuItem mnuMain_File_Save;
        private ToolStripMenuItem mnuMain_File_SaveAs;
        private ToolStripMenuItem mnuMain_File_Close;
        private ToolStripMenuItem mnuMain_File_Exit;
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuMain_Help;
        private ToolStripMenuItem mnuMain_Help_About;
        private Label notrans_lblMatrixV12;
        private Label notrans_lblMatrixV13;
        private Label notrans_lblMatrixV23;
        private Label notrans_lblFiberV12;
        private Label notrans_lblFiberV13;
        private Label notrans_lblFiberV23;
        private ToolStripStatusLabel lblStatus;
        private ToolStripMenuItem mnuMain_Cancel;
        private GroupBox grpWeaveStrengths;
        private Label lblKnee;
        private Label lblFillBundleVolumeFraction;
        private Label lblTowFiberVolumeFraction;
        private TextBoxSD txtTensileKneeStrength;
        private TextBoxSD txtFillTowVolumeFraction;
        private TextBoxSD txtTowFiberVolumeFraction;
        private GroupBox grpWeaveGeometry;
        private TextBoxSD txtCompressiveKneeStrength;
        private Label lblCompressiveKneeStrength;
        private TextBoxSD txtInPlaneShearKneeStrength;
        private Label lblInPlaneShearKneeStrength;
        private Label lblWarpBundleVolumeFraction;
        private TextBoxSD txtWarpTowVolumeFraction;
        private CheckBox chkConvertOnChange;
        private Label lblInstruct4;
        private ComboBox cmbTemp;
        private GroupBox grpTemp;
        private ToolStripMenuItem mnuMain_File_New_Uni;
        private ToolStripMenuItem mnuMain_File_New_Woven;
        private LinkLabel linkAdd;
        private LinkLabel linkDelete;
        private Label lblMicrostructure;
        private CheckBox chkAllowEditing;
        private TextBoxSD txtRefTemp;
        private Label lblRefTemp;
        private Label notrans_lblRefTempUnit;
        private CheckBox chkKeepMatrixIsotropic;
        private WebBrowser webHelpBrowser;
        private Label notrans_lblDensityUnit;
        private LinkLabel linkClose;
        private ToolStripMenuItem mnuMain_Help_Topics;
        private ToolStripMenuItem mnuMain_Help_GettingStarted;
        private ToolStripMenuItem mnuMain_Help_GeneralTab;
        private ToolStripMenuItem mnuMain_Help_ConstantsTab;
        private ToolStripMenuItem mnuMain_Help_NonLinearTab;
        private ToolStripMenuItem mnuMain_Help_ApplyMatChar;
        private ToolStripMenuItem mnuMain_Help_TempDep;
        private ToolStripMenuItem mnuMain_Help_Weaves;
        private Label notrans_lblWStr3;
        private Label notrans_lblWStr1;
        private GroupBox grpWeaveDeg;
        private TextBoxSD txtMatDeg;
        private Label lblFiberDeg;
        private Label lblMatrixDeg;
        private TextBoxSD txtFibDeg;
        private Panel pnlWeaveGen;
        private Label notrans_lblWStr2;
        private LinkLabel linkEdit;
        private Label notrans_lblPlyTUnit;
        private TextBoxSD txtPlyT;
        private Label lblPlyT;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem mnuHelp_openBrowser;
        private TabPage tabFracture;
        private Label notrans_lblMatrixEnergyUnit;
        private Label notrans_lblMatrixGC;
        private TextBoxSD txtMatrixGsC;
        private Label notrans_lblMatrixGsC;
        private TextBoxSD txtMatrixGnC;
        private Label notrans_lblMatrixGnC;
        private TextBoxSD txtMatrixGC;
        private TextBoxSD txtFracAlpha;
        private Label notrans_lblFracAlpha;
        private TextBoxSD txtFiberGcC;
        private Label notrans_lblFiberGcC;
        private TextBoxSD txtFiberGtC;
        private Label notrans_lblFiberGtC;
        private Label notrans_lblFiberEnergyUnit;
        private GroupBox gbFracFiber;
        private GroupBox gbFracMatrix;
        private TabPage tabDelam;
        private GroupBox grpDelamGeneral;
        private TextBoxSD txtDelamd2t;
        private Label notrans_label1;
        private TextBoxSD txtDelamd2s;
        private Label notrans_label2;
        private TextBoxSD txtDelamd2n;
        private Label notrans_label3;
        private TextBoxSD txtDelamGC;
        private Label notrans_label8;
        private TextBoxSD txtDelamdmfdm0;
        private Label notrans_label9;
        private TextBoxSD txtDelamSt;
        private Label notrans_label11;
        private TextBoxSD txtDelamSs;
        private Label notrans_label12;
        private TextBoxSD txtDelamSn;
        private Label notrans_label13;
        private Label notrans_lblDelamStrengthUnit;
        private TextBoxSD txtDelamKtt;
        private Label notrans_label15;
        private TextBoxSD txtDelamKss;
        private Label notrans_label16;
        private TextBoxSD txtDelamKnn;
        private Label notrans_label17;
        private LinkLabel notrans_lnkDelamStiffUnit;
        private GroupBox grpDelamDamage;
        private Label notrans_lblDelamd2iUnit;
        private LinkLabel notrans_lnkDelamGiCUnit;
        private LinkLabel notrans_lnkDelamGCUnit;
        private Label notrans_lblDelamdmfdm0Unit;
        private Label notrans_label14;
        private TextBoxSD txtDelamGnC;
        private Label notrans_label10;
        private TextBoxSD txtDelamGsC;
        private Label notrans_label18;
        private TextBoxSD txtDelamGtC;
        private Label notrans_label19;
        private TextBoxSD txtDelamAlpha;
        private TabPage tabLaminate;
        private GroupBox gbThkStr;
        private Button btnDeleteLmt;
        private Button btnCopyLmt;
        private Button btnRenameLmt;
        private Button btnAddLmt;
        private ComboBox cmbLaminate;
        private Label lblLaminate;
        private Label notrans_lblThkStrC1;
        private Label notrans_lblThkStrC5;
        private Label notrans_lblThkStrC4;
        private Label notrans_lblThkStrC3;
        private Label notrans_lblThkStrC2;
        private Label lblLmtThkStrEqn;
        private TextBoxSD txtThkStrC1;
        private TextBoxSD txtThkStrC5;
        private TextBoxSD txtThkStrC4;
        private TextBoxSD txtThkStrC3;
        private TextBoxSD txtThkStrC2;
        private GroupBox gbThkStrCheck;
        private TextBox txtTPUpper;
        private TextBox txtTPLow;
        private Label lblTPUpper;
        private Label lblTPLow;
        private Button btnPlotLmtThkEqn;
        private TabPage tabFatigue;
        private TextBox txtFatigueData;
        private Label label4;
        private Label label5;
        private Label notrans_lblMaxStress;
        private Label label22;
        private Label notrans_label21;
        private Label notrans_label20;
        private Label notrans_label7;
        private ToolStripMenuItem mnuMain_File_Optimize;
        private Label lblMatrixType;
        private ComboBox cmbMatrixType;
        private GroupBox groupBox1;
        private GroupBox grpNLElasticFiber;
        private Label label23;
        private Label label6;
        private TextBoxSD txtCompParameter;
        private TextBoxSD txtTensileParameter;
        private Label lblHarness;
        private ComboBox notrans_cmbHarness;
        private CheckBox chkBalanced;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;

        /*
         * Write the fatigue data points of the current environment to the text box.
         */
        public void txtFatigue_Update()
        {
          // Clears the box when there is no material or no fatigue list. An empty list still takes
          // the branch below and leaves the box empty.
          if (_material != null && _material.CurrentEnviron.FatigueSN != null)
          {
            // Capacity is only a starting guess of about 25 characters per point; the builder
            // grows as needed.
            StringBuilder builder = new StringBuilder(25 * _material.CurrentEnviron.FatigueSN.Count);
            // Writing with the culture's list separator lets GetFatigueDataPoints read the text
            // back. For example, under a culture whose separator is ";", a line comes out as
            // "1.0E+02; 1.0E+06; 5; 0.1; 0.0E+00" in that culture's number format.
            string separator = Program.MainThread.CurrentCulture.TextInfo.ListSeparator;
            foreach (FatigueDataPoint point in _material.CurrentEnviron.FatigueSN)
            {
              builder.Append(point.s.ToString(TextBoxSD.SCIENTIFIC_NOTATION) + separator + " ");
              builder.Append(point.n.ToString(TextBoxSD.SCIENTIFIC_NOTATION) + separator + " ");
              builder.Append(point.f.ToString() + separator + " ");
              builder.Append(point.r.ToString() + separator + " ");
              // Each point ends its own line, which matches the per-line split in
              // GetFatigueDataPoints.
              builder.Append(point.theta.ToString("0.0E+00") + Environment.NewLine);
            }
            txtFatigueData.Text = builder.ToString();
            return;
          }
          txtFatigueData.Clear();
        }

        /*
         * The user left the fatigue data text box.
         */
        public void txtFatigueData_Leave(object sender, System.EventArgs e)
        {
          // The material counts as changed on leaving the box whether or not the text is valid.
          _isDirty = true;
          if (txtFatigueData.Text.Trim() != string.Empty)
          {
            // Null comes back when parsing failed, and the error has already been shown. The
            // validators then return false for non-blank text.
            List<FatigueDataPoint> points = GetFatigueDataPoints();
            if (_material is Uni)
            {
              // EnableMenuSave returns its argument, so one call both sets the save menus and
              // gates the assignment. On failure the previously stored points stay and only the
              // menus are disabled.
              if (EnableMenuSave(ValidateUnidirectional(points)))
              {
                _material.CurrentEnviron.FatigueSN = points;
                return;
              }
            }
            else if (_material is Weave && EnableMenuSave(ValidateWoven(points)))
            {
              _material.CurrentEnviron.FatigueSN = points;
              return;
            }
          }
          else
          {
            // Blank text clears the stored data, which is always acceptable, so saving is
            // re-enabled.
            _material.CurrentEnviron.FatigueSN = null;
            EnableMenuSave(true);
          }
        }

        /*
         * Parse the fatigue data points from the text box.
         */
        private List<FatigueDataPoint> GetFatigueDataPoints()
        {
          try
          {
            List<FatigueDataPoint> points = new List<FatigueDataPoint>();
            string listSeparator = Program.MainThread.CurrentCulture.TextInfo.ListSeparator;
            NumberFormatInfo numberFormat = Program.MainThread.CurrentCulture.NumberFormat;
            // Candidate field separators. Whichever one is the culture's decimal separator is
            // removed, so that, for example, a decimal comma is not split apart.
            List<string> splitChars = new List<string>() { "\t", " ", ",", ";" };
            if (splitChars.Contains(numberFormat.NumberDecimalSeparator))
            {
              splitChars.Remove(numberFormat.NumberDecimalSeparator);
            }

            string text = txtFatigueData.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
              // Returns null for blank text; an empty list is never returned for it.
              return null;
            }

            // Lines are split on "\r\n" or a bare "\n" (a multiline TextBox under Mono).
            string[] lines = Regex.Split(text, "\r?\n");
            for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
            {
              string line = lines[lineIndex].Trim();
              // Runs of tabs and runs of spaces are reduced to single blanks. A space-separated
              // line then splits into exactly five fields instead of yielding empty strings
              // between repeated gaps.
              while (line.Contains("\t\t"))
              {
                line = line.Replace("\t\t", " ");
              }
              while (line.Contains("  "))
              {
                line = line.Replace("  ", " ");
              }
              if (string.IsNullOrEmpty(line))
              {
                continue;
              }

              // With explicit separators present, drop all tabs and blanks. A decimal comma is not
              // a separator.
              if ((line.Contains(",") && splitChars.Contains(",")) || line.Contains(";") || (line.Contains(listSeparator) && listSeparator != numberFormat.NumberDecimalSeparator))
              {
                while (line.Contains("\t"))
                {
                  line = line.Replace("\t", string.Empty);
                }
                while (line.Contains(" "))
                {
                  line = line.Replace(" ", string.Empty);
                }
              }

              string separators = string.Join(string.Empty, splitChars.ToArray());
              // Every remaining separator character splits the line. A trailing separator, as in
              // "1,2,3,4,5,", produces a sixth empty field and fails the count check.
              string[] values = line.Split(separators.ToCharArray());
              // Each line must hold stress, cycles, frequency, ratio and angle in that order. The
              // error names the 1-based line number, and the whole parse is abandoned.
              if (values.Length != 5)
              {
                MessageBox.Show(this, string.Format(Properties.Resources.errorNumDataPoints, (lineIndex + 1).ToString(), line), Properties.Resources.errorData);
                return null;
              }
              try
              {
                values[0] = values[0].Trim().Replace(".", numberFormat.NumberDecimalSeparator);
                values[1] = values[1].Trim().Replace(".", numberFormat.NumberDecimalSeparator);
                values[2] = values[2].Trim().Replace(".", numberFormat.NumberDecimalSeparator);
                values[3] = values[3].Trim().Replace(".", numberFormat.NumberDecimalSeparator);
                values[4] = values[4].Trim().Replace(".", numberFormat.NumberDecimalSeparator);
                double stress = Convert.ToDouble(values[0].Trim());
                double cycles = Convert.ToDouble(values[1].Trim());
                double frequency = Convert.ToDouble(values[2].Trim());
                double ratio = Convert.ToDouble(values[3].Trim());
                double theta = Convert.ToDouble(values[4].Trim());
                points.Add(new FatigueDataPoint(stress, cycles, frequency, ratio, theta));
              }
              catch
              {
                // Any conversion failure, such as non-numeric text or overflow, reports the line
                // and discards every point parsed so far.
                MessageBox.Show(this, string.Format(Properties.Resources.errorFormatDataPoints, (lineIndex + 1).ToString(), line), Properties.Resources.errorData);
                return null;
              }
            }
            return points;
          }
          catch (Exception ex)
          {
            // Unexpected errors outside per-line conversion go to HandleExceptions, and the caller
            // sees null, just as for a format error.
            HandleExceptions(ex);
            return null;
          }
        }

        /*
         * Validate the fatigue data points of a unidirectional material.
         */
        private bool ValidateUnidirectional(List<FatigueDataPoint> pts)
        {
          int zeroAngleCount = 0;
          int offAxisCount = 0;
          // Blank text with no points is valid. Non-blank text with null points means parsing
          // already failed and reported its error, so no second message is shown.
          if (pts == null && txtFatigueData.Text.Trim() == string.Empty)
          {
            return true;
          }
          if (pts == null && txtFatigueData.Text.Trim() != string.Empty)
          {
            return false;
          }
          for (int i = 0; i < pts.Count; i++)
          {
            // Angles must lie in 0 to 90 inclusive. The first point that breaks any rule is
            // reported by its 1-based index, and checking stops there.
            if (pts[i].theta < 0d || pts[i].theta > 90d)
            {
              MessageBox.Show(this, string.Format(Properties.Resources.errorAngleLoadingDataPoints, i + 1), Properties.Resources.errorData);
              return false;
            }
            // Points are counted as on-axis (angle exactly 0) or off-axis (angle above 0). The
            // range check above has already ruled out negative angles.
            if (pts[i].theta == 0d)
            {
              zeroAngleCount++;
            }
            else if (pts[i].theta > 0d)
            {
              offAxisCount++;
            }
            // Frequency, stress ratio and cycles may be zero but not negative; stress itself is
            // not range-checked here.
            if (pts[i].f < 0d)
            {
              MessageBox.Show(this, string.Format(Properties.Resources.errorFrequencyDataPoints, i + 1), Properties.Resources.errorData);
              return false;
            }
            if (pts[i].r < 0d)
            {
              MessageBox.Show(this, string.Format(Properties.Resources.errorStressRatioDataPoints, i + 1), Properties.Resources.errorData);
              return false;
            }
            if (pts[i].n < 0d)
            {
              MessageBox.Show(this, string.Format(Properties.Resources.errorCyclesToFailureDataPoints, i + 1), Properties.Resources.errorData);
              return false;
            }
          }
          // At least two on-axis and two off-axis points are required. Angles {0, 0, 45, 90} give
          // counts 2 and 2 and pass, while {0, 45, 90} gives 1 on-axis point and fails with a
          // single message.
          if (zeroAngleCount >= 2 && offAxisCount >= 2)
          {
            return true;
          }
          MessageBox.Show(this, Properties.Resources.errorDifferentDataPoints, Properties.Resources.errorData);
          return false;
        }

        /*
         * Validate the fatigue data points of a woven material.
         */
        private bool ValidateWoven(List<FatigueDataPoint> pts)
        {
          // Same null handling as ValidateUnidirectional: blank text is valid, and failed parsing
          // yields false without a further message.
          if (pts == null && txtFatigueData.Text.Trim() == string.Empty)
          {
            return true;
          }
          if (pts == null && txtFatigueData.Text.Trim() != string.Empty)
          {
            return false;
          }
          for (int i = 0; i < pts.Count; i++)
          {
            // The two-point minimum is tested inside the loop, so with one point it fails on the
            // first pass. An empty list never enters the loop and is accepted.
            if (pts.Count < 2)
            {
              MessageBox.Show(this, Properties.Resources.errorTwoDiffDataPoints, Properties.Resources.errorData);
              return false;
            }
            // Woven data must meet the same per-point range rules as unidirectional data, but
            // needs no minimum count per angle.
            if (pts[i].theta < 0d || pts[i].theta > 90d)
            {
              MessageBox.Show(this, string.Format(Properties.Resources.errorAngleLoadingDataPoints, i + 1), Properties.Resources.errorData);
              return false;
            }
            if (pts[i].f < 0d)
            {
              MessageBox.Show(this, string.Format(Properties.Resources.errorFrequencyDataPoints, i + 1), Properties.Resources.errorData);
              return false;
            }
            if (pts[i].r < 0d)
            {
              MessageBox.Show(this, string.Format(Properties.Resources.errorStressRatioDataPoints, i + 1), Properties.Resources.errorData);
              return false;
            }
            if (pts[i].n < 0d)
            {
              MessageBox.Show(this, string.Format(Properties.Resources.errorCyclesToFailureDataPoints, i + 1), Properties.Resources.errorData);
              return false;
            }
          }
          // Reached only when every point passes.
          return true;
        }

        /*
         * Enable or disable the save menu items.
         */
        private bool EnableMenuSave(bool save)
        {
          // Save As and Optimize follow the flag directly.
          mnuMain_File_Save.Enabled = mnuMain_File_SaveAs.Enabled = mnuMain_File_Optimize.Enabled = save;
          // Plain Save additionally needs a non-empty _fileName. A valid but never-saved material
          // can therefore only be saved through Save As.
          mnuMain_File_Save.Enabled = save && !string.IsNullOrEmpty(_fileName);
          // Returning the flag lets callers write if (EnableMenuSave(valid)).
          return save;
        }

        /*
         * Bind the laminates of the current environment to the GUI.
         */
        private void DataBindLaminate(Laminate lmt)
        {
          // Rename, copy and delete need an existing laminate, so they are enabled only when the
          // current environment has one or more.
          btnRenameLmt.Enabled = btnCopyLmt.Enabled = btnDeleteLmt.Enabled = _material.CurrentEnviron.Laminates.Count > 0;
          // Rebinding with a fresh BindingList makes the combo show additions and renames made
          // directly on the Laminates list.
          cmbLaminate.DataSource = new BindingList<Laminate>(_material.CurrentEnviron.Laminates);
          cmbLaminate.DisplayMember = "Name";
          cmbLaminate.ValueMember = "Name";
          if (lmt != null)
          {
            // Assigning DataSource or SelectedItem can raise SelectedIndexChanged, which sets the
            // current laminate and rebinds.
            cmbLaminate.SelectedItem = lmt;
          }
          // The explicit assignment after the combo updates makes lmt the current laminate, even
          // when lmt is null.
          _material.CurrentEnviron.CurrentLaminate = lmt;
          // The coefficient boxes are bound only when the laminate tab is shown and a laminate is
          // current. Otherwise the combo list is refreshed and nothing else changes.
          if (!tabMaterial.TabPages.Contains(tabLaminate))
          {
            return;
          }
          if (_material.CurrentEnviron.CurrentLaminate == null)
          {
            return;
          }
          BindToLaminate(_material.CurrentEnviron.CurrentLaminate);
        }

        /*
         * Bind a single laminate to the thickness strength controls.
         */
        private void BindToLaminate(Laminate lmt)
        {
          // The combo's bindings are dropped before adding a new Text binding, because WinForms
          // rejects a second binding on the same property. This lets the method run on every
          // selection change.
          TextBoxSD.DropBindings(cmbLaminate.DataBindings);
          cmbLaminate.DataBindings.Add(new Binding("Text", lmt, "Name"));
          // The five thickness-strength coefficient boxes now edit C1 to C5 of lmt.
          txtThkStrC1.AddBinding("Text", lmt, "C1");
          txtThkStrC2.AddBinding("Text", lmt, "C2");
          txtThkStrC3.AddBinding("Text", lmt, "C3");
          txtThkStrC4.AddBinding("Text", lmt, "C4");
          txtThkStrC5.AddBinding("Text", lmt, "C5");
        }

        /*
         * Check whether a laminate of the given name already exists.
         */
        private bool NameExists(string name)
        {
          // Names are compared with ==, which is case-sensitive and ordinal, so "Ply" and "ply"
          // may coexist. A match shows an error, and the caller abandons its change.
          if (_material.CurrentEnviron.Laminates.FindIndex(laminate => laminate.Name == name) >= 0)
          {
            MessageBox.Show(string.Format(Properties.Resources.errorLaminateExists, name), Properties.Resources.msgError);
            return true;
          }
          return false;
        }

        private void cmbLaminate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
          // SelectedItem may be null when the list is empty; then nothing is bound.
          Laminate laminate = cmbLaminate.SelectedItem as Laminate;
          // The current laminate follows the combo selection, and becomes null when nothing is
          // selected.
          _material.CurrentEnviron.CurrentLaminate = laminate;
          if (laminate != null)
            BindToLaminate(laminate);
        }

        private void btnAddLmt_Click(object sender, System.EventArgs e)
        {
          frmLaminate dialog = new frmLaminate();
          if (dialog.ShowDialog() == DialogResult.OK)
          {
            // A duplicate name aborts the add without marking the material dirty or adding
            // anything.
            if (NameExists(dialog.LmtName))
            {
              return;
            }
            _isDirty = true;
            Laminate laminate = new Laminate(dialog.LmtName);
            _material.CurrentEnviron.Laminates.Add(laminate);
            // The new laminate becomes both the selected and the current one.
            DataBindLaminate(laminate);
          }
        }

        private void btnRenameLmt_Click(object sender, System.EventArgs e)
        {
          // Relies on a current laminate existing; the button is enabled only when the list is
          // non-empty. The dialog starts with the laminate's present name.
          frmLaminate dialog = new frmLaminate(_material.CurrentEnviron.CurrentLaminate.Name);
          if (dialog.ShowDialog() == DialogResult.OK)
          {
            // The laminate being renamed is itself in the list, so confirming its unchanged name
            // counts as a duplicate and shows the error.
            if (NameExists(dialog.LmtName))
            {
              return;
            }
            _isDirty = true;
            _material.CurrentEnviron.CurrentLaminate.Name = dialog.LmtName;
            // Rebinding refreshes the combo so the new name is displayed.
            DataBindLaminate(_material.CurrentEnviron.CurrentLaminate);
          }
        }

        private void btnCopyLmt_Click(object sender, System.EventArgs e)
        {
          // The copy is built from the combo's selected item before the dialog opens. Cancelling
          // or choosing a taken name discards it.
          Laminate laminate = new Laminate(cmbLaminate.SelectedItem as Laminate);
          // The dialog is prefilled with the copy's name. If that name is already in the list, it
          // must be changed before the copy can be added.
          frmLaminate dialog = new frmLaminate(laminate.Name);
          if (dialog.ShowDialog() == DialogResult.OK)
          {
            if (NameExists(dialog.LmtName))
            {
              return;
            }
            _isDirty = true;
            laminate.Name = dialog.LmtName;
            _material.CurrentEnviron.Laminates.Add(laminate);
            // The added copy becomes the selected and current laminate.
            DataBindLaminate(laminate);
          }
        }
    }
}
