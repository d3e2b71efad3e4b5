using QuateRia.Properties;

namespace QuateRia
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.txtMaterialName = new System.Windows.Forms.TextBox();
            this.btnApplyCharacteristics = new System.Windows.Forms.Button();
            this.cmbFiberType = new System.Windows.Forms.ComboBox();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.lblMaterialName = new System.Windows.Forms.Label();
            this.lblMaterialType = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.tabMaterial = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.pnlWeaveGen = new System.Windows.Forms.Panel();
            this.grpWeaveStrengths = new System.Windows.Forms.GroupBox();
            this.notrans_lblWStr3 = new System.Windows.Forms.Label();
            this.notrans_lblWStr1 = new System.Windows.Forms.Label();
            this.notrans_lblWStr2 = new System.Windows.Forms.Label();
            this.txtInPlaneShearKneeStrength = new QuateRia.TextBoxSD();
            this.lblInPlaneShearKneeStrength = new System.Windows.Forms.Label();
            this.txtCompressiveKneeStrength = new QuateRia.TextBoxSD();
            this.lblCompressiveKneeStrength = new System.Windows.Forms.Label();
            this.lblKnee = new System.Windows.Forms.Label();
            this.txtTensileKneeStrength = new QuateRia.TextBoxSD();
            this.grpWeaveGeometry = new System.Windows.Forms.GroupBox();
            this.chkBalanced = new System.Windows.Forms.CheckBox();
            this.lblHarness = new System.Windows.Forms.Label();
            this.notrans_cmbHarness = new System.Windows.Forms.ComboBox();
            this.txtWarpTowVolumeFraction = new QuateRia.TextBoxSD();
            this.lblWarpBundleVolumeFraction = new System.Windows.Forms.Label();
            this.lblFillBundleVolumeFraction = new System.Windows.Forms.Label();
            this.lblTowFiberVolumeFraction = new System.Windows.Forms.Label();
            this.txtTowFiberVolumeFraction = new QuateRia.TextBoxSD();
            this.txtFillTowVolumeFraction = new QuateRia.TextBoxSD();
            this.grpWeaveDeg = new System.Windows.Forms.GroupBox();
            this.txtFibDeg = new QuateRia.TextBoxSD();
            this.txtMatDeg = new QuateRia.TextBoxSD();
            this.lblFiberDeg = new System.Windows.Forms.Label();
            this.lblMatrixDeg = new System.Windows.Forms.Label();
            this.lblMicrostructure = new System.Windows.Forms.Label();
            this.grpLaminaStrengths = new System.Windows.Forms.GroupBox();
            this.notrans_lblStrUnit2 = new System.Windows.Forms.Label();
            this.notrans_lblStrUnit3 = new System.Windows.Forms.Label();
            this.notrans_lblStrUnit1 = new System.Windows.Forms.Label();
            this.notrans_lblS23 = new System.Windows.Forms.Label();
            this.notrans_lblS13 = new System.Windows.Forms.Label();
            this.notrans_lblS12 = new System.Windows.Forms.Label();
            this.notrans_lblS33p = new System.Windows.Forms.Label();
            this.notrans_lblS22m = new System.Windows.Forms.Label();
            this.notrans_lblS11m = new System.Windows.Forms.Label();
            this.notrans_lblS33m = new System.Windows.Forms.Label();
            this.notrans_lblS22p = new System.Windows.Forms.Label();
            this.txtLaminaS23 = new QuateRia.TextBoxSD();
            this.notrans_lblS11p = new System.Windows.Forms.Label();
            this.txtLaminaS11plus = new QuateRia.TextBoxSD();
            this.txtLaminaS11minus = new QuateRia.TextBoxSD();
            this.txtLaminaS12 = new QuateRia.TextBoxSD();
            this.txtLaminaS22plus = new QuateRia.TextBoxSD();
            this.txtLaminaS22minus = new QuateRia.TextBoxSD();
            this.txtLaminaS13 = new QuateRia.TextBoxSD();
            this.txtLaminaS33plus = new QuateRia.TextBoxSD();
            this.txtLaminaS33minus = new QuateRia.TextBoxSD();
            this.tabConstants = new System.Windows.Forms.TabPage();
            this.chkAllowEditing = new System.Windows.Forms.CheckBox();
            this.btnHelpConstants = new System.Windows.Forms.Button();
            this.grpMatrixElasticConstants = new System.Windows.Forms.GroupBox();
            this.chkKeepMatrixIsotropic = new System.Windows.Forms.CheckBox();
            this.notrans_lblMatrixV12 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixV13 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixA11 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixV23 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixG12 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixUnits4 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixE11 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixUnits3 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixA22 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixUnits1 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixG13 = new System.Windows.Forms.Label();
            this.txtMatrixG12 = new QuateRia.TextBoxSD();
            this.notrans_lblMatrixE22 = new System.Windows.Forms.Label();
            this.notrans_lblMatrixA33 = new System.Windows.Forms.Label();
            this.txtMatrixG13 = new QuateRia.TextBoxSD();
            this.notrans_lblMatrixG23 = new System.Windows.Forms.Label();
            this.txtMatrixV23 = new QuateRia.TextBoxSD();
            this.notrans_lblMatrixE33 = new System.Windows.Forms.Label();
            this.txtMatrixG23 = new QuateRia.TextBoxSD();
            this.txtMatrixV13 = new QuateRia.TextBoxSD();
            this.txtMatrixA11 = new QuateRia.TextBoxSD();
            this.txtMatrixV12 = new QuateRia.TextBoxSD();
            this.txtMatrixA22 = new QuateRia.TextBoxSD();
            this.txtMatrixA33 = new QuateRia.TextBoxSD();
            this.txtMatrixE33 = new QuateRia.TextBoxSD();
            this.txtMatrixE22 = new QuateRia.TextBoxSD();
            this.txtMatrixE11 = new QuateRia.TextBoxSD();
            this.grpFiberElasticConstants = new System.Windows.Forms.GroupBox();
            this.notrans_lblFiberV12 = new System.Windows.Forms.Label();
            this.notrans_lblFiberV13 = new System.Windows.Forms.Label();
            this.notrans_lblFiberA11 = new System.Windows.Forms.Label();
            this.notrans_lblFiberV23 = new System.Windows.Forms.Label();
            this.notrans_lblFiberG12 = new System.Windows.Forms.Label();
            this.notrans_lblFiberUnits4 = new System.Windows.Forms.Label();
            this.notrans_lblFiberE11 = new System.Windows.Forms.Label();
            this.notrans_lblFiberUnits3 = new System.Windows.Forms.Label();
            this.notrans_lblFiberA22 = new System.Windows.Forms.Label();
            this.notrans_lblFiberUnits1 = new System.Windows.Forms.Label();
            this.notrans_lblFiberG13 = new System.Windows.Forms.Label();
            this.notrans_lblFiberE22 = new System.Windows.Forms.Label();
            this.notrans_lblFiberA33 = new System.Windows.Forms.Label();
            this.txtFiberA33 = new QuateRia.TextBoxSD();
            this.notrans_lblFiberG23 = new System.Windows.Forms.Label();
            this.notrans_lblFiberE33 = new System.Windows.Forms.Label();
            this.txtFiberE11 = new QuateRia.TextBoxSD();
            this.txtFiberE22 = new QuateRia.TextBoxSD();
            this.txtFiberE33 = new QuateRia.TextBoxSD();
            this.txtFiberA22 = new QuateRia.TextBoxSD();
            this.txtFiberV12 = new QuateRia.TextBoxSD();
            this.txtFiberA11 = new QuateRia.TextBoxSD();
            this.txtFiberV13 = new QuateRia.TextBoxSD();
            this.txtFiberG23 = new QuateRia.TextBoxSD();
            this.txtFiberV23 = new QuateRia.TextBoxSD();
            this.txtFiberG13 = new QuateRia.TextBoxSD();
            this.txtFiberG12 = new QuateRia.TextBoxSD();
            this.grpLaminaConstants = new System.Windows.Forms.GroupBox();
            this.notrans_lblLaminaUnits4 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaUnits3 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaUnits1 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaA11 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaG12 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaV12 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaE11 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaA22 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaG13 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaV13 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaE22 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaA33 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaG23 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaV23 = new System.Windows.Forms.Label();
            this.notrans_lblLaminaE33 = new System.Windows.Forms.Label();
            this.txtLaminaE11 = new QuateRia.TextBoxSD();
            this.txtLaminaE22 = new QuateRia.TextBoxSD();
            this.txtLaminaE33 = new QuateRia.TextBoxSD();
            this.txtLaminaV12 = new QuateRia.TextBoxSD();
            this.txtLaminaV13 = new QuateRia.TextBoxSD();
            this.txtLaminaV23 = new QuateRia.TextBoxSD();
            this.txtLaminaG12 = new QuateRia.TextBoxSD();
            this.txtLaminaG13 = new QuateRia.TextBoxSD();
            this.txtLaminaG23 = new QuateRia.TextBoxSD();
            this.txtLaminaA11 = new QuateRia.TextBoxSD();
            this.txtLaminaA22 = new QuateRia.TextBoxSD();
            this.txtLaminaA33 = new QuateRia.TextBoxSD();
            this.tabFracture = new System.Windows.Forms.TabPage();
            this.gbFracFiber = new System.Windows.Forms.GroupBox();
            this.notrans_lblFiberGtC = new System.Windows.Forms.Label();
            this.notrans_lblFiberEnergyUnit = new System.Windows.Forms.Label();
            this.txtFiberGcC = new QuateRia.TextBoxSD();
            this.txtFiberGtC = new QuateRia.TextBoxSD();
            this.notrans_lblFiberGcC = new System.Windows.Forms.Label();
            this.gbFracMatrix = new System.Windows.Forms.GroupBox();
            this.txtFracAlpha = new QuateRia.TextBoxSD();
            this.notrans_lblMatrixGC = new System.Windows.Forms.Label();
            this.notrans_lblFracAlpha = new System.Windows.Forms.Label();
            this.txtMatrixGC = new QuateRia.TextBoxSD();
            this.notrans_lblMatrixGnC = new System.Windows.Forms.Label();
            this.txtMatrixGnC = new QuateRia.TextBoxSD();
            this.notrans_lblMatrixEnergyUnit = new System.Windows.Forms.Label();
            this.notrans_lblMatrixGsC = new System.Windows.Forms.Label();
            this.txtMatrixGsC = new QuateRia.TextBoxSD();
            this.tabDelam = new System.Windows.Forms.TabPage();
            this.grpDelamDamage = new System.Windows.Forms.GroupBox();
            this.notrans_lblDelamd2iUnit = new System.Windows.Forms.Label();
            this.notrans_lnkDelamGiCUnit = new System.Windows.Forms.LinkLabel();
            this.notrans_lnkDelamGCUnit = new System.Windows.Forms.LinkLabel();
            this.notrans_lblDelamdmfdm0Unit = new System.Windows.Forms.Label();
            this.notrans_label14 = new System.Windows.Forms.Label();
            this.txtDelamd2t = new QuateRia.TextBoxSD();
            this.txtDelamGnC = new QuateRia.TextBoxSD();
            this.notrans_label10 = new System.Windows.Forms.Label();
            this.notrans_label1 = new System.Windows.Forms.Label();
            this.txtDelamGC = new QuateRia.TextBoxSD();
            this.txtDelamd2s = new QuateRia.TextBoxSD();
            this.txtDelamGsC = new QuateRia.TextBoxSD();
            this.notrans_label2 = new System.Windows.Forms.Label();
            this.notrans_label8 = new System.Windows.Forms.Label();
            this.txtDelamd2n = new QuateRia.TextBoxSD();
            this.notrans_label3 = new System.Windows.Forms.Label();
            this.notrans_label9 = new System.Windows.Forms.Label();
            this.notrans_label18 = new System.Windows.Forms.Label();
            this.txtDelamdmfdm0 = new QuateRia.TextBoxSD();
            this.txtDelamGtC = new QuateRia.TextBoxSD();
            this.notrans_label19 = new System.Windows.Forms.Label();
            this.txtDelamAlpha = new QuateRia.TextBoxSD();
            this.grpDelamGeneral = new System.Windows.Forms.GroupBox();
            this.txtDelamSt = new QuateRia.TextBoxSD();
            this.notrans_label11 = new System.Windows.Forms.Label();
            this.txtDelamSs = new QuateRia.TextBoxSD();
            this.notrans_label12 = new System.Windows.Forms.Label();
            this.txtDelamSn = new QuateRia.TextBoxSD();
            this.notrans_label13 = new System.Windows.Forms.Label();
            this.notrans_lblDelamStrengthUnit = new System.Windows.Forms.Label();
            this.txtDelamKtt = new QuateRia.TextBoxSD();
            this.notrans_label15 = new System.Windows.Forms.Label();
            this.txtDelamKss = new QuateRia.TextBoxSD();
            this.notrans_label16 = new System.Windows.Forms.Label();
            this.txtDelamKnn = new QuateRia.TextBoxSD();
            this.notrans_label17 = new System.Windows.Forms.Label();
            this.notrans_lnkDelamStiffUnit = new System.Windows.Forms.LinkLabel();
            this.tabNonLinear = new System.Windows.Forms.TabPage();
            this.grpNLElasticFiber = new System.Windows.Forms.GroupBox();
            this.txtCompParameter = new QuateRia.TextBoxSD();
            this.txtTensileParameter = new QuateRia.TextBoxSD();
            this.label23 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtShear = new System.Windows.Forms.TextBox();
            this.btnShowCurve = new System.Windows.Forms.Button();
            this.lblInstruct4 = new System.Windows.Forms.Label();
            this.lblInstruct2 = new System.Windows.Forms.Label();
            this.lblInstruct3 = new System.Windows.Forms.Label();
            this.tabLaminate = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddLmt = new System.Windows.Forms.Button();
            this.btnRenameLmt = new System.Windows.Forms.Button();
            this.btnDeleteLmt = new System.Windows.Forms.Button();
            this.btnCopyLmt = new System.Windows.Forms.Button();
            this.gbThkStr = new System.Windows.Forms.GroupBox();
            this.gbThkStrCheck = new System.Windows.Forms.GroupBox();
            this.btnPlotLmtThkEqn = new System.Windows.Forms.Button();
            this.txtTPUpper = new System.Windows.Forms.TextBox();
            this.txtTPLow = new System.Windows.Forms.TextBox();
            this.lblTPUpper = new System.Windows.Forms.Label();
            this.lblTPLow = new System.Windows.Forms.Label();
            this.lblLmtThkStrEqn = new System.Windows.Forms.Label();
            this.txtThkStrC5 = new QuateRia.TextBoxSD();
            this.notrans_lblThkStrC5 = new System.Windows.Forms.Label();
            this.txtThkStrC4 = new QuateRia.TextBoxSD();
            this.notrans_lblThkStrC4 = new System.Windows.Forms.Label();
            this.txtThkStrC3 = new QuateRia.TextBoxSD();
            this.notrans_lblThkStrC3 = new System.Windows.Forms.Label();
            this.txtThkStrC2 = new QuateRia.TextBoxSD();
            this.notrans_lblThkStrC2 = new System.Windows.Forms.Label();
            this.txtThkStrC1 = new QuateRia.TextBoxSD();
            this.notrans_lblThkStrC1 = new System.Windows.Forms.Label();
            this.cmbLaminate = new System.Windows.Forms.ComboBox();
            this.lblLaminate = new System.Windows.Forms.Label();
            this.tabFatigue = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.notrans_label21 = new System.Windows.Forms.Label();
            this.notrans_label20 = new System.Windows.Forms.Label();
            this.notrans_label7 = new System.Windows.Forms.Label();
            this.notrans_lblMaxStress = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFatigueData = new System.Windows.Forms.TextBox();
            this.lblDensity = new System.Windows.Forms.Label();
            this.lblFVF = new System.Windows.Forms.Label();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ofdMaterial = new System.Windows.Forms.OpenFileDialog();
            this.fbdSave = new System.Windows.Forms.FolderBrowserDialog();
            this.mnuMain_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_File_New = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_File_New_Uni = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_File_New_Woven = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_File_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_File_Optimize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_File_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_File_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_File_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_File_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuMain_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Help_Topics = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Help_GettingStarted = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Help_GeneralTab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Help_ConstantsTab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Help_NonLinearTab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Help_ApplyMatChar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Help_TempDep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Help_Weaves = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp_openBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Help_About = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.chkConvertOnChange = new System.Windows.Forms.CheckBox();
            this.cmbTemp = new System.Windows.Forms.ComboBox();
            this.grpTemp = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.linkDelete = new System.Windows.Forms.LinkLabel();
            this.linkEdit = new System.Windows.Forms.LinkLabel();
            this.linkAdd = new System.Windows.Forms.LinkLabel();
            this.notrans_lblRefTempUnit = new System.Windows.Forms.Label();
            this.txtRefTemp = new QuateRia.TextBoxSD();
            this.lblRefTemp = new System.Windows.Forms.Label();
            this.webHelpBrowser = new System.Windows.Forms.WebBrowser();
            this.notrans_lblDensityUnit = new System.Windows.Forms.Label();
            this.linkClose = new System.Windows.Forms.LinkLabel();
            this.notrans_lblPlyTUnit = new System.Windows.Forms.Label();
            this.lblPlyT = new System.Windows.Forms.Label();
            this.lblMatrixType = new System.Windows.Forms.Label();
            this.cmbMatrixType = new System.Windows.Forms.ComboBox();
            this.txtPlyT = new QuateRia.TextBoxSD();
            this.txtDensity = new QuateRia.TextBoxSD();
            this.txtFVF = new QuateRia.TextBoxSD();
            this.tabMaterial.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.pnlWeaveGen.SuspendLayout();
            this.grpWeaveStrengths.SuspendLayout();
            this.grpWeaveGeometry.SuspendLayout();
            this.grpWeaveDeg.SuspendLayout();
            this.grpLaminaStrengths.SuspendLayout();
            this.tabConstants.SuspendLayout();
            this.grpMatrixElasticConstants.SuspendLayout();
            this.grpFiberElasticConstants.SuspendLayout();
            this.grpLaminaConstants.SuspendLayout();
            this.tabFracture.SuspendLayout();
            this.gbFracFiber.SuspendLayout();
            this.gbFracMatrix.SuspendLayout();
            this.tabDelam.SuspendLayout();
            this.grpDelamDamage.SuspendLayout();
            this.grpDelamGeneral.SuspendLayout();
            this.tabNonLinear.SuspendLayout();
            this.grpNLElasticFiber.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabLaminate.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbThkStr.SuspendLayout();
            this.gbThkStrCheck.SuspendLayout();
            this.tabFatigue.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.grpTemp.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMaterialName
            // 
            resources.ApplyResources(this.txtMaterialName, "txtMaterialName");
            this.txtMaterialName.Name = "txtMaterialName";
            // 
            // btnApplyCharacteristics
            // 
            resources.ApplyResources(this.btnApplyCharacteristics, "btnApplyCharacteristics");
            this.btnApplyCharacteristics.Name = "btnApplyCharacteristics";
            this.btnApplyCharacteristics.TabStop = false;
            this.btnApplyCharacteristics.UseVisualStyleBackColor = true;
            this.btnApplyCharacteristics.Click += new System.EventHandler(this.btnApplyCharacteristics_Click);
            // 
            // cmbFiberType
            // 
            this.cmbFiberType.DisplayMember = "Name";
            this.cmbFiberType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFiberType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFiberType, "cmbFiberType");
            this.cmbFiberType.Name = "cmbFiberType";
            this.cmbFiberType.ValueMember = "ISys";
            // 
            // cmbUnits
            // 
            this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits.FormattingEnabled = true;
            resources.ApplyResources(this.cmbUnits, "cmbUnits");
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.SelectedIndexChanged += new System.EventHandler(this.cmbUnits_SelectedIndexChanged);
            // 
            // lblMaterialName
            // 
            resources.ApplyResources(this.lblMaterialName, "lblMaterialName");
            this.lblMaterialName.Name = "lblMaterialName";
            // 
            // lblMaterialType
            // 
            resources.ApplyResources(this.lblMaterialType, "lblMaterialType");
            this.lblMaterialType.Name = "lblMaterialType";
            // 
            // lblUnits
            // 
            resources.ApplyResources(this.lblUnits, "lblUnits");
            this.lblUnits.Name = "lblUnits";
            // 
            // tabMaterial
            // 
            this.tabMaterial.Controls.Add(this.tabGeneral);
            this.tabMaterial.Controls.Add(this.tabConstants);
            this.tabMaterial.Controls.Add(this.tabFracture);
            this.tabMaterial.Controls.Add(this.tabDelam);
            this.tabMaterial.Controls.Add(this.tabNonLinear);
            this.tabMaterial.Controls.Add(this.tabLaminate);
            this.tabMaterial.Controls.Add(this.tabFatigue);
            resources.ApplyResources(this.tabMaterial, "tabMaterial");
            this.tabMaterial.Name = "tabMaterial";
            this.tabMaterial.SelectedIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.pnlWeaveGen);
            this.tabGeneral.Controls.Add(this.lblMicrostructure);
            this.tabGeneral.Controls.Add(this.grpLaminaStrengths);
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // pnlWeaveGen
            // 
            this.pnlWeaveGen.Controls.Add(this.grpWeaveStrengths);
            this.pnlWeaveGen.Controls.Add(this.grpWeaveGeometry);
            this.pnlWeaveGen.Controls.Add(this.grpWeaveDeg);
            resources.ApplyResources(this.pnlWeaveGen, "pnlWeaveGen");
            this.pnlWeaveGen.Name = "pnlWeaveGen";
            // 
            // grpWeaveStrengths
            // 
            this.grpWeaveStrengths.Controls.Add(this.notrans_lblWStr3);
            this.grpWeaveStrengths.Controls.Add(this.notrans_lblWStr1);
            this.grpWeaveStrengths.Controls.Add(this.notrans_lblWStr2);
            this.grpWeaveStrengths.Controls.Add(this.txtInPlaneShearKneeStrength);
            this.grpWeaveStrengths.Controls.Add(this.lblInPlaneShearKneeStrength);
            this.grpWeaveStrengths.Controls.Add(this.txtCompressiveKneeStrength);
            this.grpWeaveStrengths.Controls.Add(this.lblCompressiveKneeStrength);
            this.grpWeaveStrengths.Controls.Add(this.lblKnee);
            this.grpWeaveStrengths.Controls.Add(this.txtTensileKneeStrength);
            resources.ApplyResources(this.grpWeaveStrengths, "grpWeaveStrengths");
            this.grpWeaveStrengths.Name = "grpWeaveStrengths";
            this.grpWeaveStrengths.TabStop = false;
            // 
            // notrans_lblWStr3
            // 
            resources.ApplyResources(this.notrans_lblWStr3, "notrans_lblWStr3");
            this.notrans_lblWStr3.Name = "notrans_lblWStr3";
            // 
            // notrans_lblWStr1
            // 
            resources.ApplyResources(this.notrans_lblWStr1, "notrans_lblWStr1");
            this.notrans_lblWStr1.Name = "notrans_lblWStr1";
            // 
            // notrans_lblWStr2
            // 
            resources.ApplyResources(this.notrans_lblWStr2, "notrans_lblWStr2");
            this.notrans_lblWStr2.Name = "notrans_lblWStr2";
            // 
            // txtInPlaneShearKneeStrength
            // 
            resources.ApplyResources(this.txtInPlaneShearKneeStrength, "txtInPlaneShearKneeStrength");
            this.txtInPlaneShearKneeStrength.Name = "txtInPlaneShearKneeStrength";
            // 
            // lblInPlaneShearKneeStrength
            // 
            resources.ApplyResources(this.lblInPlaneShearKneeStrength, "lblInPlaneShearKneeStrength");
            this.lblInPlaneShearKneeStrength.Name = "lblInPlaneShearKneeStrength";
            // 
            // txtCompressiveKneeStrength
            // 
            resources.ApplyResources(this.txtCompressiveKneeStrength, "txtCompressiveKneeStrength");
            this.txtCompressiveKneeStrength.Name = "txtCompressiveKneeStrength";
            // 
            // lblCompressiveKneeStrength
            // 
            resources.ApplyResources(this.lblCompressiveKneeStrength, "lblCompressiveKneeStrength");
            this.lblCompressiveKneeStrength.Name = "lblCompressiveKneeStrength";
            // 
            // lblKnee
            // 
            resources.ApplyResources(this.lblKnee, "lblKnee");
            this.lblKnee.Name = "lblKnee";
            // 
            // txtTensileKneeStrength
            // 
            resources.ApplyResources(this.txtTensileKneeStrength, "txtTensileKneeStrength");
            this.txtTensileKneeStrength.Name = "txtTensileKneeStrength";
            // 
            // grpWeaveGeometry
            // 
            this.grpWeaveGeometry.Controls.Add(this.chkBalanced);
            this.grpWeaveGeometry.Controls.Add(this.lblHarness);
            this.grpWeaveGeometry.Controls.Add(this.notrans_cmbHarness);
            this.grpWeaveGeometry.Controls.Add(this.txtWarpTowVolumeFraction);
            this.grpWeaveGeometry.Controls.Add(this.lblWarpBundleVolumeFraction);
            this.grpWeaveGeometry.Controls.Add(this.lblFillBundleVolumeFraction);
            this.grpWeaveGeometry.Controls.Add(this.lblTowFiberVolumeFraction);
            this.grpWeaveGeometry.Controls.Add(this.txtTowFiberVolumeFraction);
            this.grpWeaveGeometry.Controls.Add(this.txtFillTowVolumeFraction);
            resources.ApplyResources(this.grpWeaveGeometry, "grpWeaveGeometry");
            this.grpWeaveGeometry.Name = "grpWeaveGeometry";
            this.grpWeaveGeometry.TabStop = false;
            // 
            // chkBalanced
            // 
            resources.ApplyResources(this.chkBalanced, "chkBalanced");
            this.chkBalanced.Name = "chkBalanced";
            this.chkBalanced.UseVisualStyleBackColor = true;
            this.chkBalanced.CheckedChanged += new System.EventHandler(this.chkBalanced_checkchanged);
            // 
            // lblHarness
            // 
            resources.ApplyResources(this.lblHarness, "lblHarness");
            this.lblHarness.Name = "lblHarness";
            // 
            // notrans_cmbHarness
            // 
            this.notrans_cmbHarness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.notrans_cmbHarness.FormattingEnabled = true;
            this.notrans_cmbHarness.Items.AddRange(new object[] {
            resources.GetString("notrans_cmbHarness.Items"),
            resources.GetString("notrans_cmbHarness.Items1"),
            resources.GetString("notrans_cmbHarness.Items2"),
            resources.GetString("notrans_cmbHarness.Items3")});
            resources.ApplyResources(this.notrans_cmbHarness, "notrans_cmbHarness");
            this.notrans_cmbHarness.Name = "notrans_cmbHarness";
            this.notrans_cmbHarness.SelectedIndexChanged += new System.EventHandler(this.cmbHarness_SelectedIndexChanged);
            // 
            // txtWarpTowVolumeFraction
            // 
            resources.ApplyResources(this.txtWarpTowVolumeFraction, "txtWarpTowVolumeFraction");
            this.txtWarpTowVolumeFraction.Name = "txtWarpTowVolumeFraction";
            this.txtWarpTowVolumeFraction.Validated += new System.EventHandler(this.frmMain_OnFVChange);
            // 
            // lblWarpBundleVolumeFraction
            // 
            resources.ApplyResources(this.lblWarpBundleVolumeFraction, "lblWarpBundleVolumeFraction");
            this.lblWarpBundleVolumeFraction.Name = "lblWarpBundleVolumeFraction";
            // 
            // lblFillBundleVolumeFraction
            // 
            resources.ApplyResources(this.lblFillBundleVolumeFraction, "lblFillBundleVolumeFraction");
            this.lblFillBundleVolumeFraction.Name = "lblFillBundleVolumeFraction";
            // 
            // lblTowFiberVolumeFraction
            // 
            resources.ApplyResources(this.lblTowFiberVolumeFraction, "lblTowFiberVolumeFraction");
            this.lblTowFiberVolumeFraction.Name = "lblTowFiberVolumeFraction";
            // 
            // txtTowFiberVolumeFraction
            // 
            resources.ApplyResources(this.txtTowFiberVolumeFraction, "txtTowFiberVolumeFraction");
            this.txtTowFiberVolumeFraction.Name = "txtTowFiberVolumeFraction";
            this.txtTowFiberVolumeFraction.ReadOnly = true;
            this.txtTowFiberVolumeFraction.TabStop = false;
            // 
            // txtFillTowVolumeFraction
            // 
            resources.ApplyResources(this.txtFillTowVolumeFraction, "txtFillTowVolumeFraction");
            this.txtFillTowVolumeFraction.Name = "txtFillTowVolumeFraction";
            this.txtFillTowVolumeFraction.TextChanged += new System.EventHandler(this.txtFillTowVolumeFraction_TextChanged);
            this.txtFillTowVolumeFraction.Validated += new System.EventHandler(this.frmMain_OnFVChange);
            // 
            // grpWeaveDeg
            // 
            this.grpWeaveDeg.Controls.Add(this.txtFibDeg);
            this.grpWeaveDeg.Controls.Add(this.txtMatDeg);
            this.grpWeaveDeg.Controls.Add(this.lblFiberDeg);
            this.grpWeaveDeg.Controls.Add(this.lblMatrixDeg);
            resources.ApplyResources(this.grpWeaveDeg, "grpWeaveDeg");
            this.grpWeaveDeg.Name = "grpWeaveDeg";
            this.grpWeaveDeg.TabStop = false;
            // 
            // txtFibDeg
            // 
            resources.ApplyResources(this.txtFibDeg, "txtFibDeg");
            this.txtFibDeg.Name = "txtFibDeg";
            // 
            // txtMatDeg
            // 
            resources.ApplyResources(this.txtMatDeg, "txtMatDeg");
            this.txtMatDeg.Name = "txtMatDeg";
            // 
            // lblFiberDeg
            // 
            resources.ApplyResources(this.lblFiberDeg, "lblFiberDeg");
            this.lblFiberDeg.Name = "lblFiberDeg";
            // 
            // lblMatrixDeg
            // 
            resources.ApplyResources(this.lblMatrixDeg, "lblMatrixDeg");
            this.lblMatrixDeg.Name = "lblMatrixDeg";
            // 
            // lblMicrostructure
            // 
            resources.ApplyResources(this.lblMicrostructure, "lblMicrostructure");
            this.lblMicrostructure.Name = "lblMicrostructure";
            // 
            // grpLaminaStrengths
            // 
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblStrUnit2);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblStrUnit3);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblStrUnit1);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblS23);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblS13);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblS12);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblS33p);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblS22m);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblS11m);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblS33m);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblS22p);
            this.grpLaminaStrengths.Controls.Add(this.txtLaminaS23);
            this.grpLaminaStrengths.Controls.Add(this.notrans_lblS11p);
            this.grpLaminaStrengths.Controls.Add(this.txtLaminaS11plus);
            this.grpLaminaStrengths.Controls.Add(this.txtLaminaS11minus);
            this.grpLaminaStrengths.Controls.Add(this.txtLaminaS12);
            this.grpLaminaStrengths.Controls.Add(this.txtLaminaS22plus);
            this.grpLaminaStrengths.Controls.Add(this.txtLaminaS22minus);
            this.grpLaminaStrengths.Controls.Add(this.txtLaminaS13);
            this.grpLaminaStrengths.Controls.Add(this.txtLaminaS33plus);
            this.grpLaminaStrengths.Controls.Add(this.txtLaminaS33minus);
            resources.ApplyResources(this.grpLaminaStrengths, "grpLaminaStrengths");
            this.grpLaminaStrengths.Name = "grpLaminaStrengths";
            this.grpLaminaStrengths.TabStop = false;
            // 
            // notrans_lblStrUnit2
            // 
            resources.ApplyResources(this.notrans_lblStrUnit2, "notrans_lblStrUnit2");
            this.notrans_lblStrUnit2.Name = "notrans_lblStrUnit2";
            // 
            // notrans_lblStrUnit3
            // 
            resources.ApplyResources(this.notrans_lblStrUnit3, "notrans_lblStrUnit3");
            this.notrans_lblStrUnit3.Name = "notrans_lblStrUnit3";
            // 
            // notrans_lblStrUnit1
            // 
            resources.ApplyResources(this.notrans_lblStrUnit1, "notrans_lblStrUnit1");
            this.notrans_lblStrUnit1.Name = "notrans_lblStrUnit1";
            // 
            // notrans_lblS23
            // 
            this.notrans_lblS23.Image = global::QuateRia.Properties.Resources.s23;
            resources.ApplyResources(this.notrans_lblS23, "notrans_lblS23");
            this.notrans_lblS23.Name = "notrans_lblS23";
            // 
            // notrans_lblS13
            // 
            this.notrans_lblS13.Image = global::QuateRia.Properties.Resources.s13;
            resources.ApplyResources(this.notrans_lblS13, "notrans_lblS13");
            this.notrans_lblS13.Name = "notrans_lblS13";
            // 
            // notrans_lblS12
            // 
            this.notrans_lblS12.Image = global::QuateRia.Properties.Resources.s12;
            resources.ApplyResources(this.notrans_lblS12, "notrans_lblS12");
            this.notrans_lblS12.Name = "notrans_lblS12";
            // 
            // notrans_lblS33p
            // 
            this.notrans_lblS33p.Image = global::QuateRia.Properties.Resources.s33m;
            resources.ApplyResources(this.notrans_lblS33p, "notrans_lblS33p");
            this.notrans_lblS33p.Name = "notrans_lblS33p";
            // 
            // notrans_lblS22m
            // 
            this.notrans_lblS22m.Image = global::QuateRia.Properties.Resources.s22m;
            resources.ApplyResources(this.notrans_lblS22m, "notrans_lblS22m");
            this.notrans_lblS22m.Name = "notrans_lblS22m";
            // 
            // notrans_lblS11m
            // 
            this.notrans_lblS11m.Image = global::QuateRia.Properties.Resources.s11m;
            resources.ApplyResources(this.notrans_lblS11m, "notrans_lblS11m");
            this.notrans_lblS11m.Name = "notrans_lblS11m";
            // 
            // notrans_lblS33m
            // 
            this.notrans_lblS33m.Image = global::QuateRia.Properties.Resources.s33p;
            resources.ApplyResources(this.notrans_lblS33m, "notrans_lblS33m");
            this.notrans_lblS33m.Name = "notrans_lblS33m";
            // 
            // notrans_lblS22p
            // 
            this.notrans_lblS22p.Image = global::QuateRia.Properties.Resources.s22p;
            resources.ApplyResources(this.notrans_lblS22p, "notrans_lblS22p");
            this.notrans_lblS22p.Name = "notrans_lblS22p";
            // 
            // txtLaminaS23
            // 
            resources.ApplyResources(this.txtLaminaS23, "txtLaminaS23");
            this.txtLaminaS23.Name = "txtLaminaS23";
            // 
            // notrans_lblS11p
            // 
            this.notrans_lblS11p.Image = global::QuateRia.Properties.Resources.s11p;
            resources.ApplyResources(this.notrans_lblS11p, "notrans_lblS11p");
            this.notrans_lblS11p.Name = "notrans_lblS11p";
            // 
            // txtLaminaS11plus
            // 
            resources.ApplyResources(this.txtLaminaS11plus, "txtLaminaS11plus");
            this.txtLaminaS11plus.Name = "txtLaminaS11plus";
            // 
            // txtLaminaS11minus
            // 
            resources.ApplyResources(this.txtLaminaS11minus, "txtLaminaS11minus");
            this.txtLaminaS11minus.Name = "txtLaminaS11minus";
            // 
            // txtLaminaS12
            // 
            resources.ApplyResources(this.txtLaminaS12, "txtLaminaS12");
            this.txtLaminaS12.Name = "txtLaminaS12";
            // 
            // txtLaminaS22plus
            // 
            resources.ApplyResources(this.txtLaminaS22plus, "txtLaminaS22plus");
            this.txtLaminaS22plus.Name = "txtLaminaS22plus";
            // 
            // txtLaminaS22minus
            // 
            resources.ApplyResources(this.txtLaminaS22minus, "txtLaminaS22minus");
            this.txtLaminaS22minus.Name = "txtLaminaS22minus";
            // 
            // txtLaminaS13
            // 
            resources.ApplyResources(this.txtLaminaS13, "txtLaminaS13");
            this.txtLaminaS13.Name = "txtLaminaS13";
            this.txtLaminaS13.ReadOnly = true;
            this.txtLaminaS13.TabStop = false;
            // 
            // txtLaminaS33plus
            // 
            resources.ApplyResources(this.txtLaminaS33plus, "txtLaminaS33plus");
            this.txtLaminaS33plus.Name = "txtLaminaS33plus";
            this.txtLaminaS33plus.ReadOnly = true;
            this.txtLaminaS33plus.TabStop = false;
            // 
            // txtLaminaS33minus
            // 
            resources.ApplyResources(this.txtLaminaS33minus, "txtLaminaS33minus");
            this.txtLaminaS33minus.Name = "txtLaminaS33minus";
            this.txtLaminaS33minus.ReadOnly = true;
            this.txtLaminaS33minus.TabStop = false;
            // 
            // tabConstants
            // 
            this.tabConstants.Controls.Add(this.chkAllowEditing);
            this.tabConstants.Controls.Add(this.btnHelpConstants);
            this.tabConstants.Controls.Add(this.grpMatrixElasticConstants);
            this.tabConstants.Controls.Add(this.grpFiberElasticConstants);
            this.tabConstants.Controls.Add(this.grpLaminaConstants);
            resources.ApplyResources(this.tabConstants, "tabConstants");
            this.tabConstants.Name = "tabConstants";
            this.tabConstants.UseVisualStyleBackColor = true;
            // 
            // chkAllowEditing
            // 
            resources.ApplyResources(this.chkAllowEditing, "chkAllowEditing");
            this.chkAllowEditing.Name = "chkAllowEditing";
            this.chkAllowEditing.UseVisualStyleBackColor = true;
            this.chkAllowEditing.CheckedChanged += new System.EventHandler(this.chkAllowEditing_CheckedChanged);
            // 
            // btnHelpConstants
            // 
            resources.ApplyResources(this.btnHelpConstants, "btnHelpConstants");
            this.btnHelpConstants.Name = "btnHelpConstants";
            this.btnHelpConstants.UseVisualStyleBackColor = true;
            this.btnHelpConstants.Click += new System.EventHandler(this.btnHelpConstants_Click);
            // 
            // grpMatrixElasticConstants
            // 
            this.grpMatrixElasticConstants.Controls.Add(this.chkKeepMatrixIsotropic);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixV12);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixV13);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixA11);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixV23);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixG12);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixUnits4);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixE11);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixUnits3);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixA22);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixUnits1);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixG13);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixG12);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixE22);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixA33);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixG13);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixG23);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixV23);
            this.grpMatrixElasticConstants.Controls.Add(this.notrans_lblMatrixE33);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixG23);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixV13);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixA11);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixV12);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixA22);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixA33);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixE33);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixE22);
            this.grpMatrixElasticConstants.Controls.Add(this.txtMatrixE11);
            resources.ApplyResources(this.grpMatrixElasticConstants, "grpMatrixElasticConstants");
            this.grpMatrixElasticConstants.Name = "grpMatrixElasticConstants";
            this.grpMatrixElasticConstants.TabStop = false;
            // 
            // chkKeepMatrixIsotropic
            // 
            resources.ApplyResources(this.chkKeepMatrixIsotropic, "chkKeepMatrixIsotropic");
            this.chkKeepMatrixIsotropic.Checked = true;
            this.chkKeepMatrixIsotropic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKeepMatrixIsotropic.Name = "chkKeepMatrixIsotropic";
            this.chkKeepMatrixIsotropic.UseVisualStyleBackColor = true;
            this.chkKeepMatrixIsotropic.CheckedChanged += new System.EventHandler(this.chkKeepMatrixIsotropic_CheckedChanged);
            // 
            // notrans_lblMatrixV12
            // 
            this.notrans_lblMatrixV12.Image = global::QuateRia.Properties.Resources.v12;
            resources.ApplyResources(this.notrans_lblMatrixV12, "notrans_lblMatrixV12");
            this.notrans_lblMatrixV12.Name = "notrans_lblMatrixV12";
            // 
            // notrans_lblMatrixV13
            // 
            this.notrans_lblMatrixV13.Image = global::QuateRia.Properties.Resources.v13;
            resources.ApplyResources(this.notrans_lblMatrixV13, "notrans_lblMatrixV13");
            this.notrans_lblMatrixV13.Name = "notrans_lblMatrixV13";
            // 
            // notrans_lblMatrixA11
            // 
            this.notrans_lblMatrixA11.Image = global::QuateRia.Properties.Resources.a11;
            resources.ApplyResources(this.notrans_lblMatrixA11, "notrans_lblMatrixA11");
            this.notrans_lblMatrixA11.Name = "notrans_lblMatrixA11";
            // 
            // notrans_lblMatrixV23
            // 
            this.notrans_lblMatrixV23.Image = global::QuateRia.Properties.Resources.v23;
            resources.ApplyResources(this.notrans_lblMatrixV23, "notrans_lblMatrixV23");
            this.notrans_lblMatrixV23.Name = "notrans_lblMatrixV23";
            // 
            // notrans_lblMatrixG12
            // 
            this.notrans_lblMatrixG12.Image = global::QuateRia.Properties.Resources.g12;
            resources.ApplyResources(this.notrans_lblMatrixG12, "notrans_lblMatrixG12");
            this.notrans_lblMatrixG12.Name = "notrans_lblMatrixG12";
            // 
            // notrans_lblMatrixUnits4
            // 
            resources.ApplyResources(this.notrans_lblMatrixUnits4, "notrans_lblMatrixUnits4");
            this.notrans_lblMatrixUnits4.Image = global::QuateRia.Properties.Resources._1triangleK;
            this.notrans_lblMatrixUnits4.Name = "notrans_lblMatrixUnits4";
            // 
            // notrans_lblMatrixE11
            // 
            this.notrans_lblMatrixE11.Image = global::QuateRia.Properties.Resources.e11;
            resources.ApplyResources(this.notrans_lblMatrixE11, "notrans_lblMatrixE11");
            this.notrans_lblMatrixE11.Name = "notrans_lblMatrixE11";
            // 
            // notrans_lblMatrixUnits3
            // 
            resources.ApplyResources(this.notrans_lblMatrixUnits3, "notrans_lblMatrixUnits3");
            this.notrans_lblMatrixUnits3.Name = "notrans_lblMatrixUnits3";
            // 
            // notrans_lblMatrixA22
            // 
            this.notrans_lblMatrixA22.Image = global::QuateRia.Properties.Resources.a22;
            resources.ApplyResources(this.notrans_lblMatrixA22, "notrans_lblMatrixA22");
            this.notrans_lblMatrixA22.Name = "notrans_lblMatrixA22";
            // 
            // notrans_lblMatrixUnits1
            // 
            resources.ApplyResources(this.notrans_lblMatrixUnits1, "notrans_lblMatrixUnits1");
            this.notrans_lblMatrixUnits1.Name = "notrans_lblMatrixUnits1";
            // 
            // notrans_lblMatrixG13
            // 
            this.notrans_lblMatrixG13.Image = global::QuateRia.Properties.Resources.g13;
            resources.ApplyResources(this.notrans_lblMatrixG13, "notrans_lblMatrixG13");
            this.notrans_lblMatrixG13.Name = "notrans_lblMatrixG13";
            // 
            // txtMatrixG12
            // 
            resources.ApplyResources(this.txtMatrixG12, "txtMatrixG12");
            this.txtMatrixG12.Name = "txtMatrixG12";
            // 
            // notrans_lblMatrixE22
            // 
            this.notrans_lblMatrixE22.Image = global::QuateRia.Properties.Resources.e22;
            resources.ApplyResources(this.notrans_lblMatrixE22, "notrans_lblMatrixE22");
            this.notrans_lblMatrixE22.Name = "notrans_lblMatrixE22";
            // 
            // notrans_lblMatrixA33
            // 
            this.notrans_lblMatrixA33.Image = global::QuateRia.Properties.Resources.a33;
            resources.ApplyResources(this.notrans_lblMatrixA33, "notrans_lblMatrixA33");
            this.notrans_lblMatrixA33.Name = "notrans_lblMatrixA33";
            // 
            // txtMatrixG13
            // 
            resources.ApplyResources(this.txtMatrixG13, "txtMatrixG13");
            this.txtMatrixG13.Name = "txtMatrixG13";
            this.txtMatrixG13.ReadOnly = true;
            this.txtMatrixG13.TabStop = false;
            // 
            // notrans_lblMatrixG23
            // 
            this.notrans_lblMatrixG23.Image = global::QuateRia.Properties.Resources.g23;
            resources.ApplyResources(this.notrans_lblMatrixG23, "notrans_lblMatrixG23");
            this.notrans_lblMatrixG23.Name = "notrans_lblMatrixG23";
            // 
            // txtMatrixV23
            // 
            resources.ApplyResources(this.txtMatrixV23, "txtMatrixV23");
            this.txtMatrixV23.Name = "txtMatrixV23";
            // 
            // notrans_lblMatrixE33
            // 
            this.notrans_lblMatrixE33.Image = global::QuateRia.Properties.Resources.e33;
            resources.ApplyResources(this.notrans_lblMatrixE33, "notrans_lblMatrixE33");
            this.notrans_lblMatrixE33.Name = "notrans_lblMatrixE33";
            // 
            // txtMatrixG23
            // 
            resources.ApplyResources(this.txtMatrixG23, "txtMatrixG23");
            this.txtMatrixG23.Name = "txtMatrixG23";
            this.txtMatrixG23.ReadOnly = true;
            this.txtMatrixG23.TabStop = false;
            // 
            // txtMatrixV13
            // 
            resources.ApplyResources(this.txtMatrixV13, "txtMatrixV13");
            this.txtMatrixV13.Name = "txtMatrixV13";
            this.txtMatrixV13.ReadOnly = true;
            this.txtMatrixV13.TabStop = false;
            // 
            // txtMatrixA11
            // 
            resources.ApplyResources(this.txtMatrixA11, "txtMatrixA11");
            this.txtMatrixA11.Name = "txtMatrixA11";
            // 
            // txtMatrixV12
            // 
            resources.ApplyResources(this.txtMatrixV12, "txtMatrixV12");
            this.txtMatrixV12.Name = "txtMatrixV12";
            // 
            // txtMatrixA22
            // 
            resources.ApplyResources(this.txtMatrixA22, "txtMatrixA22");
            this.txtMatrixA22.Name = "txtMatrixA22";
            // 
            // txtMatrixA33
            // 
            resources.ApplyResources(this.txtMatrixA33, "txtMatrixA33");
            this.txtMatrixA33.Name = "txtMatrixA33";
            this.txtMatrixA33.ReadOnly = true;
            this.txtMatrixA33.TabStop = false;
            // 
            // txtMatrixE33
            // 
            resources.ApplyResources(this.txtMatrixE33, "txtMatrixE33");
            this.txtMatrixE33.Name = "txtMatrixE33";
            this.txtMatrixE33.ReadOnly = true;
            this.txtMatrixE33.TabStop = false;
            // 
            // txtMatrixE22
            // 
            resources.ApplyResources(this.txtMatrixE22, "txtMatrixE22");
            this.txtMatrixE22.Name = "txtMatrixE22";
            // 
            // txtMatrixE11
            // 
            resources.ApplyResources(this.txtMatrixE11, "txtMatrixE11");
            this.txtMatrixE11.Name = "txtMatrixE11";
            // 
            // grpFiberElasticConstants
            // 
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberV12);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberV13);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberA11);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberV23);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberG12);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberUnits4);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberE11);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberUnits3);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberA22);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberUnits1);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberG13);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberE22);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberA33);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberA33);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberG23);
            this.grpFiberElasticConstants.Controls.Add(this.notrans_lblFiberE33);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberE11);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberE22);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberE33);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberA22);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberV12);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberA11);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberV13);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberG23);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberV23);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberG13);
            this.grpFiberElasticConstants.Controls.Add(this.txtFiberG12);
            resources.ApplyResources(this.grpFiberElasticConstants, "grpFiberElasticConstants");
            this.grpFiberElasticConstants.Name = "grpFiberElasticConstants";
            this.grpFiberElasticConstants.TabStop = false;
            // 
            // notrans_lblFiberV12
            // 
            this.notrans_lblFiberV12.Image = global::QuateRia.Properties.Resources.v12;
            resources.ApplyResources(this.notrans_lblFiberV12, "notrans_lblFiberV12");
            this.notrans_lblFiberV12.Name = "notrans_lblFiberV12";
            // 
            // notrans_lblFiberV13
            // 
            this.notrans_lblFiberV13.Image = global::QuateRia.Properties.Resources.v13;
            resources.ApplyResources(this.notrans_lblFiberV13, "notrans_lblFiberV13");
            this.notrans_lblFiberV13.Name = "notrans_lblFiberV13";
            // 
            // notrans_lblFiberA11
            // 
            this.notrans_lblFiberA11.Image = global::QuateRia.Properties.Resources.a11;
            resources.ApplyResources(this.notrans_lblFiberA11, "notrans_lblFiberA11");
            this.notrans_lblFiberA11.Name = "notrans_lblFiberA11";
            // 
            // notrans_lblFiberV23
            // 
            this.notrans_lblFiberV23.Image = global::QuateRia.Properties.Resources.v23;
            resources.ApplyResources(this.notrans_lblFiberV23, "notrans_lblFiberV23");
            this.notrans_lblFiberV23.Name = "notrans_lblFiberV23";
            // 
            // notrans_lblFiberG12
            // 
            resources.ApplyResources(this.notrans_lblFiberG12, "notrans_lblFiberG12");
            this.notrans_lblFiberG12.Image = global::QuateRia.Properties.Resources.g12;
            this.notrans_lblFiberG12.Name = "notrans_lblFiberG12";
            // 
            // notrans_lblFiberUnits4
            // 
            resources.ApplyResources(this.notrans_lblFiberUnits4, "notrans_lblFiberUnits4");
            this.notrans_lblFiberUnits4.Image = global::QuateRia.Properties.Resources._1triangleK;
            this.notrans_lblFiberUnits4.Name = "notrans_lblFiberUnits4";
            // 
            // notrans_lblFiberE11
            // 
            this.notrans_lblFiberE11.Image = global::QuateRia.Properties.Resources.e11;
            resources.ApplyResources(this.notrans_lblFiberE11, "notrans_lblFiberE11");
            this.notrans_lblFiberE11.Name = "notrans_lblFiberE11";
            // 
            // notrans_lblFiberUnits3
            // 
            resources.ApplyResources(this.notrans_lblFiberUnits3, "notrans_lblFiberUnits3");
            this.notrans_lblFiberUnits3.Name = "notrans_lblFiberUnits3";
            // 
            // notrans_lblFiberA22
            // 
            this.notrans_lblFiberA22.Image = global::QuateRia.Properties.Resources.a22;
            resources.ApplyResources(this.notrans_lblFiberA22, "notrans_lblFiberA22");
            this.notrans_lblFiberA22.Name = "notrans_lblFiberA22";
            // 
            // notrans_lblFiberUnits1
            // 
            resources.ApplyResources(this.notrans_lblFiberUnits1, "notrans_lblFiberUnits1");
            this.notrans_lblFiberUnits1.Name = "notrans_lblFiberUnits1";
            // 
            // notrans_lblFiberG13
            // 
            this.notrans_lblFiberG13.Image = global::QuateRia.Properties.Resources.g13;
            resources.ApplyResources(this.notrans_lblFiberG13, "notrans_lblFiberG13");
            this.notrans_lblFiberG13.Name = "notrans_lblFiberG13";
            // 
            // notrans_lblFiberE22
            // 
            this.notrans_lblFiberE22.Image = global::QuateRia.Properties.Resources.e22;
            resources.ApplyResources(this.notrans_lblFiberE22, "notrans_lblFiberE22");
            this.notrans_lblFiberE22.Name = "notrans_lblFiberE22";
            // 
            // notrans_lblFiberA33
            // 
            this.notrans_lblFiberA33.Image = global::QuateRia.Properties.Resources.a33;
            resources.ApplyResources(this.notrans_lblFiberA33, "notrans_lblFiberA33");
            this.notrans_lblFiberA33.Name = "notrans_lblFiberA33";
            // 
            // txtFiberA33
            // 
            resources.ApplyResources(this.txtFiberA33, "txtFiberA33");
            this.txtFiberA33.Name = "txtFiberA33";
            this.txtFiberA33.ReadOnly = true;
            this.txtFiberA33.TabStop = false;
            // 
            // notrans_lblFiberG23
            // 
            this.notrans_lblFiberG23.Image = global::QuateRia.Properties.Resources.g23;
            resources.ApplyResources(this.notrans_lblFiberG23, "notrans_lblFiberG23");
            this.notrans_lblFiberG23.Name = "notrans_lblFiberG23";
            // 
            // notrans_lblFiberE33
            // 
            this.notrans_lblFiberE33.Image = global::QuateRia.Properties.Resources.e33;
            resources.ApplyResources(this.notrans_lblFiberE33, "notrans_lblFiberE33");
            this.notrans_lblFiberE33.Name = "notrans_lblFiberE33";
            // 
            // txtFiberE11
            // 
            resources.ApplyResources(this.txtFiberE11, "txtFiberE11");
            this.txtFiberE11.Name = "txtFiberE11";
            // 
            // txtFiberE22
            // 
            resources.ApplyResources(this.txtFiberE22, "txtFiberE22");
            this.txtFiberE22.Name = "txtFiberE22";
            // 
            // txtFiberE33
            // 
            resources.ApplyResources(this.txtFiberE33, "txtFiberE33");
            this.txtFiberE33.Name = "txtFiberE33";
            this.txtFiberE33.ReadOnly = true;
            this.txtFiberE33.TabStop = false;
            // 
            // txtFiberA22
            // 
            resources.ApplyResources(this.txtFiberA22, "txtFiberA22");
            this.txtFiberA22.Name = "txtFiberA22";
            // 
            // txtFiberV12
            // 
            resources.ApplyResources(this.txtFiberV12, "txtFiberV12");
            this.txtFiberV12.Name = "txtFiberV12";
            // 
            // txtFiberA11
            // 
            resources.ApplyResources(this.txtFiberA11, "txtFiberA11");
            this.txtFiberA11.Name = "txtFiberA11";
            // 
            // txtFiberV13
            // 
            resources.ApplyResources(this.txtFiberV13, "txtFiberV13");
            this.txtFiberV13.Name = "txtFiberV13";
            this.txtFiberV13.ReadOnly = true;
            this.txtFiberV13.TabStop = false;
            // 
            // txtFiberG23
            // 
            resources.ApplyResources(this.txtFiberG23, "txtFiberG23");
            this.txtFiberG23.Name = "txtFiberG23";
            this.txtFiberG23.ReadOnly = true;
            this.txtFiberG23.TabStop = false;
            // 
            // txtFiberV23
            // 
            resources.ApplyResources(this.txtFiberV23, "txtFiberV23");
            this.txtFiberV23.Name = "txtFiberV23";
            // 
            // txtFiberG13
            // 
            resources.ApplyResources(this.txtFiberG13, "txtFiberG13");
            this.txtFiberG13.Name = "txtFiberG13";
            this.txtFiberG13.ReadOnly = true;
            this.txtFiberG13.TabStop = false;
            // 
            // txtFiberG12
            // 
            resources.ApplyResources(this.txtFiberG12, "txtFiberG12");
            this.txtFiberG12.Name = "txtFiberG12";
            // 
            // grpLaminaConstants
            // 
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaUnits4);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaUnits3);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaUnits1);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaA11);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaG12);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaV12);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaE11);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaA22);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaG13);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaV13);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaE22);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaA33);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaG23);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaV23);
            this.grpLaminaConstants.Controls.Add(this.notrans_lblLaminaE33);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaE11);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaE22);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaE33);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaV12);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaV13);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaV23);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaG12);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaG13);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaG23);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaA11);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaA22);
            this.grpLaminaConstants.Controls.Add(this.txtLaminaA33);
            resources.ApplyResources(this.grpLaminaConstants, "grpLaminaConstants");
            this.grpLaminaConstants.Name = "grpLaminaConstants";
            this.grpLaminaConstants.TabStop = true;
            // 
            // notrans_lblLaminaUnits4
            // 
            resources.ApplyResources(this.notrans_lblLaminaUnits4, "notrans_lblLaminaUnits4");
            this.notrans_lblLaminaUnits4.Image = global::QuateRia.Properties.Resources._1triangleK;
            this.notrans_lblLaminaUnits4.Name = "notrans_lblLaminaUnits4";
            // 
            // notrans_lblLaminaUnits3
            // 
            resources.ApplyResources(this.notrans_lblLaminaUnits3, "notrans_lblLaminaUnits3");
            this.notrans_lblLaminaUnits3.Name = "notrans_lblLaminaUnits3";
            // 
            // notrans_lblLaminaUnits1
            // 
            resources.ApplyResources(this.notrans_lblLaminaUnits1, "notrans_lblLaminaUnits1");
            this.notrans_lblLaminaUnits1.Name = "notrans_lblLaminaUnits1";
            // 
            // notrans_lblLaminaA11
            // 
            this.notrans_lblLaminaA11.Image = global::QuateRia.Properties.Resources.a11;
            resources.ApplyResources(this.notrans_lblLaminaA11, "notrans_lblLaminaA11");
            this.notrans_lblLaminaA11.Name = "notrans_lblLaminaA11";
            // 
            // notrans_lblLaminaG12
            // 
            this.notrans_lblLaminaG12.Image = global::QuateRia.Properties.Resources.g12;
            resources.ApplyResources(this.notrans_lblLaminaG12, "notrans_lblLaminaG12");
            this.notrans_lblLaminaG12.Name = "notrans_lblLaminaG12";
            // 
            // notrans_lblLaminaV12
            // 
            this.notrans_lblLaminaV12.Image = global::QuateRia.Properties.Resources.v12;
            resources.ApplyResources(this.notrans_lblLaminaV12, "notrans_lblLaminaV12");
            this.notrans_lblLaminaV12.Name = "notrans_lblLaminaV12";
            // 
            // notrans_lblLaminaE11
            // 
            this.notrans_lblLaminaE11.Image = global::QuateRia.Properties.Resources.e11;
            resources.ApplyResources(this.notrans_lblLaminaE11, "notrans_lblLaminaE11");
            this.notrans_lblLaminaE11.Name = "notrans_lblLaminaE11";
            // 
            // notrans_lblLaminaA22
            // 
            this.notrans_lblLaminaA22.Image = global::QuateRia.Properties.Resources.a22;
            resources.ApplyResources(this.notrans_lblLaminaA22, "notrans_lblLaminaA22");
            this.notrans_lblLaminaA22.Name = "notrans_lblLaminaA22";
            // 
            // notrans_lblLaminaG13
            // 
            this.notrans_lblLaminaG13.Image = global::QuateRia.Properties.Resources.g13;
            resources.ApplyResources(this.notrans_lblLaminaG13, "notrans_lblLaminaG13");
            this.notrans_lblLaminaG13.Name = "notrans_lblLaminaG13";
            // 
            // notrans_lblLaminaV13
            // 
            this.notrans_lblLaminaV13.Image = global::QuateRia.Properties.Resources.v13;
            resources.ApplyResources(this.notrans_lblLaminaV13, "notrans_lblLaminaV13");
            this.notrans_lblLaminaV13.Name = "notrans_lblLaminaV13";
            // 
            // notrans_lblLaminaE22
            // 
            this.notrans_lblLaminaE22.Image = global::QuateRia.Properties.Resources.e22;
            resources.ApplyResources(this.notrans_lblLaminaE22, "notrans_lblLaminaE22");
            this.notrans_lblLaminaE22.Name = "notrans_lblLaminaE22";
            // 
            // notrans_lblLaminaA33
            // 
            this.notrans_lblLaminaA33.Image = global::QuateRia.Properties.Resources.a33;
            resources.ApplyResources(this.notrans_lblLaminaA33, "notrans_lblLaminaA33");
            this.notrans_lblLaminaA33.Name = "notrans_lblLaminaA33";
            // 
            // notrans_lblLaminaG23
            // 
            this.notrans_lblLaminaG23.Image = global::QuateRia.Properties.Resources.g23;
            resources.ApplyResources(this.notrans_lblLaminaG23, "notrans_lblLaminaG23");
            this.notrans_lblLaminaG23.Name = "notrans_lblLaminaG23";
            // 
            // notrans_lblLaminaV23
            // 
            this.notrans_lblLaminaV23.Image = global::QuateRia.Properties.Resources.v23;
            resources.ApplyResources(this.notrans_lblLaminaV23, "notrans_lblLaminaV23");
            this.notrans_lblLaminaV23.Name = "notrans_lblLaminaV23";
            // 
            // notrans_lblLaminaE33
            // 
            this.notrans_lblLaminaE33.Image = global::QuateRia.Properties.Resources.e33;
            resources.ApplyResources(this.notrans_lblLaminaE33, "notrans_lblLaminaE33");
            this.notrans_lblLaminaE33.Name = "notrans_lblLaminaE33";
            // 
            // txtLaminaE11
            // 
            resources.ApplyResources(this.txtLaminaE11, "txtLaminaE11");
            this.txtLaminaE11.Name = "txtLaminaE11";
            this.txtLaminaE11.TabStop = true;
            // 
            // txtLaminaE22
            // 
            resources.ApplyResources(this.txtLaminaE22, "txtLaminaE22");
            this.txtLaminaE22.Name = "txtLaminaE22";
            this.txtLaminaE22.TabStop = true;
            // 
            // txtLaminaE33
            // 
            resources.ApplyResources(this.txtLaminaE33, "txtLaminaE33");
            this.txtLaminaE33.Name = "txtLaminaE33";
            this.txtLaminaE33.ReadOnly = true;
            this.txtLaminaE33.TabStop = false;
            // 
            // txtLaminaV12
            // 
            resources.ApplyResources(this.txtLaminaV12, "txtLaminaV12");
            this.txtLaminaV12.Name = "txtLaminaV12";
            this.txtLaminaV12.TabStop = true;
            // 
            // txtLaminaV13
            // 
            resources.ApplyResources(this.txtLaminaV13, "txtLaminaV13");
            this.txtLaminaV13.Name = "txtLaminaV13";
            this.txtLaminaV13.ReadOnly = true;
            this.txtLaminaV13.TabStop = false;
            // 
            // txtLaminaV23
            // 
            resources.ApplyResources(this.txtLaminaV23, "txtLaminaV23");
            this.txtLaminaV23.Name = "txtLaminaV23";
            this.txtLaminaV23.TabStop = true;
            // 
            // txtLaminaG12
            // 
            resources.ApplyResources(this.txtLaminaG12, "txtLaminaG12");
            this.txtLaminaG12.Name = "txtLaminaG12";
            this.txtLaminaG12.TabStop = true;
            // 
            // txtLaminaG13
            // 
            resources.ApplyResources(this.txtLaminaG13, "txtLaminaG13");
            this.txtLaminaG13.Name = "txtLaminaG13";
            this.txtLaminaG13.ReadOnly = true;
            this.txtLaminaG13.TabStop = false;
            // 
            // txtLaminaG23
            // 
            resources.ApplyResources(this.txtLaminaG23, "txtLaminaG23");
            this.txtLaminaG23.Name = "txtLaminaG23";
            this.txtLaminaG23.ReadOnly = true;
            this.txtLaminaG23.TabStop = false;
            // 
            // txtLaminaA11
            // 
            resources.ApplyResources(this.txtLaminaA11, "txtLaminaA11");
            this.txtLaminaA11.Name = "txtLaminaA11";
            this.txtLaminaA11.TabStop = true;
            // 
            // txtLaminaA22
            // 
            resources.ApplyResources(this.txtLaminaA22, "txtLaminaA22");
            this.txtLaminaA22.Name = "txtLaminaA22";
            this.txtLaminaA22.TabStop = true;
            // 
            // txtLaminaA33
            // 
            resources.ApplyResources(this.txtLaminaA33, "txtLaminaA33");
            this.txtLaminaA33.Name = "txtLaminaA33";
            this.txtLaminaA33.ReadOnly = true;
            this.txtLaminaA33.TabStop = false;
            // 
            // tabFracture
            // 
            this.tabFracture.Controls.Add(this.gbFracFiber);
            this.tabFracture.Controls.Add(this.gbFracMatrix);
            resources.ApplyResources(this.tabFracture, "tabFracture");
            this.tabFracture.Name = "tabFracture";
            this.tabFracture.UseVisualStyleBackColor = true;
            // 
            // gbFracFiber
            // 
            this.gbFracFiber.Controls.Add(this.notrans_lblFiberGtC);
            this.gbFracFiber.Controls.Add(this.notrans_lblFiberEnergyUnit);
            this.gbFracFiber.Controls.Add(this.txtFiberGcC);
            this.gbFracFiber.Controls.Add(this.txtFiberGtC);
            this.gbFracFiber.Controls.Add(this.notrans_lblFiberGcC);
            resources.ApplyResources(this.gbFracFiber, "gbFracFiber");
            this.gbFracFiber.Name = "gbFracFiber";
            this.gbFracFiber.TabStop = false;
            // 
            // notrans_lblFiberGtC
            // 
            resources.ApplyResources(this.notrans_lblFiberGtC, "notrans_lblFiberGtC");
            this.notrans_lblFiberGtC.Name = "notrans_lblFiberGtC";
            // 
            // notrans_lblFiberEnergyUnit
            // 
            resources.ApplyResources(this.notrans_lblFiberEnergyUnit, "notrans_lblFiberEnergyUnit");
            this.notrans_lblFiberEnergyUnit.Name = "notrans_lblFiberEnergyUnit";
            // 
            // txtFiberGcC
            // 
            resources.ApplyResources(this.txtFiberGcC, "txtFiberGcC");
            this.txtFiberGcC.Name = "txtFiberGcC";
            // 
            // txtFiberGtC
            // 
            resources.ApplyResources(this.txtFiberGtC, "txtFiberGtC");
            this.txtFiberGtC.Name = "txtFiberGtC";
            // 
            // notrans_lblFiberGcC
            // 
            resources.ApplyResources(this.notrans_lblFiberGcC, "notrans_lblFiberGcC");
            this.notrans_lblFiberGcC.Name = "notrans_lblFiberGcC";
            // 
            // gbFracMatrix
            // 
            this.gbFracMatrix.Controls.Add(this.txtFracAlpha);
            this.gbFracMatrix.Controls.Add(this.notrans_lblMatrixGC);
            this.gbFracMatrix.Controls.Add(this.notrans_lblFracAlpha);
            this.gbFracMatrix.Controls.Add(this.txtMatrixGC);
            this.gbFracMatrix.Controls.Add(this.notrans_lblMatrixGnC);
            this.gbFracMatrix.Controls.Add(this.txtMatrixGnC);
            this.gbFracMatrix.Controls.Add(this.notrans_lblMatrixEnergyUnit);
            this.gbFracMatrix.Controls.Add(this.notrans_lblMatrixGsC);
            this.gbFracMatrix.Controls.Add(this.txtMatrixGsC);
            resources.ApplyResources(this.gbFracMatrix, "gbFracMatrix");
            this.gbFracMatrix.Name = "gbFracMatrix";
            this.gbFracMatrix.TabStop = false;
            // 
            // txtFracAlpha
            // 
            resources.ApplyResources(this.txtFracAlpha, "txtFracAlpha");
            this.txtFracAlpha.Name = "txtFracAlpha";
            // 
            // notrans_lblMatrixGC
            // 
            resources.ApplyResources(this.notrans_lblMatrixGC, "notrans_lblMatrixGC");
            this.notrans_lblMatrixGC.Name = "notrans_lblMatrixGC";
            // 
            // notrans_lblFracAlpha
            // 
            resources.ApplyResources(this.notrans_lblFracAlpha, "notrans_lblFracAlpha");
            this.notrans_lblFracAlpha.Name = "notrans_lblFracAlpha";
            // 
            // txtMatrixGC
            // 
            resources.ApplyResources(this.txtMatrixGC, "txtMatrixGC");
            this.txtMatrixGC.Name = "txtMatrixGC";
            // 
            // notrans_lblMatrixGnC
            // 
            resources.ApplyResources(this.notrans_lblMatrixGnC, "notrans_lblMatrixGnC");
            this.notrans_lblMatrixGnC.Name = "notrans_lblMatrixGnC";
            // 
            // txtMatrixGnC
            // 
            resources.ApplyResources(this.txtMatrixGnC, "txtMatrixGnC");
            this.txtMatrixGnC.Name = "txtMatrixGnC";
            // 
            // notrans_lblMatrixEnergyUnit
            // 
            resources.ApplyResources(this.notrans_lblMatrixEnergyUnit, "notrans_lblMatrixEnergyUnit");
            this.notrans_lblMatrixEnergyUnit.Name = "notrans_lblMatrixEnergyUnit";
            // 
            // notrans_lblMatrixGsC
            // 
            resources.ApplyResources(this.notrans_lblMatrixGsC, "notrans_lblMatrixGsC");
            this.notrans_lblMatrixGsC.Name = "notrans_lblMatrixGsC";
            // 
            // txtMatrixGsC
            // 
            resources.ApplyResources(this.txtMatrixGsC, "txtMatrixGsC");
            this.txtMatrixGsC.Name = "txtMatrixGsC";
            // 
            // tabDelam
            // 
            this.tabDelam.Controls.Add(this.grpDelamDamage);
            this.tabDelam.Controls.Add(this.grpDelamGeneral);
            resources.ApplyResources(this.tabDelam, "tabDelam");
            this.tabDelam.Name = "tabDelam";
            this.tabDelam.UseVisualStyleBackColor = true;
            // 
            // grpDelamDamage
            // 
            this.grpDelamDamage.Controls.Add(this.notrans_lblDelamd2iUnit);
            this.grpDelamDamage.Controls.Add(this.notrans_lnkDelamGiCUnit);
            this.grpDelamDamage.Controls.Add(this.notrans_lnkDelamGCUnit);
            this.grpDelamDamage.Controls.Add(this.notrans_lblDelamdmfdm0Unit);
            this.grpDelamDamage.Controls.Add(this.notrans_label14);
            this.grpDelamDamage.Controls.Add(this.txtDelamd2t);
            this.grpDelamDamage.Controls.Add(this.txtDelamGnC);
            this.grpDelamDamage.Controls.Add(this.notrans_label10);
            this.grpDelamDamage.Controls.Add(this.notrans_label1);
            this.grpDelamDamage.Controls.Add(this.txtDelamGC);
            this.grpDelamDamage.Controls.Add(this.txtDelamd2s);
            this.grpDelamDamage.Controls.Add(this.txtDelamGsC);
            this.grpDelamDamage.Controls.Add(this.notrans_label2);
            this.grpDelamDamage.Controls.Add(this.notrans_label8);
            this.grpDelamDamage.Controls.Add(this.txtDelamd2n);
            this.grpDelamDamage.Controls.Add(this.notrans_label3);
            this.grpDelamDamage.Controls.Add(this.notrans_label9);
            this.grpDelamDamage.Controls.Add(this.notrans_label18);
            this.grpDelamDamage.Controls.Add(this.txtDelamdmfdm0);
            this.grpDelamDamage.Controls.Add(this.txtDelamGtC);
            this.grpDelamDamage.Controls.Add(this.notrans_label19);
            this.grpDelamDamage.Controls.Add(this.txtDelamAlpha);
            resources.ApplyResources(this.grpDelamDamage, "grpDelamDamage");
            this.grpDelamDamage.Name = "grpDelamDamage";
            this.grpDelamDamage.TabStop = false;
            // 
            // notrans_lblDelamd2iUnit
            // 
            resources.ApplyResources(this.notrans_lblDelamd2iUnit, "notrans_lblDelamd2iUnit");
            this.notrans_lblDelamd2iUnit.Name = "notrans_lblDelamd2iUnit";
            // 
            // notrans_lnkDelamGiCUnit
            // 
            resources.ApplyResources(this.notrans_lnkDelamGiCUnit, "notrans_lnkDelamGiCUnit");
            this.notrans_lnkDelamGiCUnit.Name = "notrans_lnkDelamGiCUnit";
            this.notrans_lnkDelamGiCUnit.TabStop = true;
            this.notrans_lnkDelamGiCUnit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelamGiCUnit_LinkClicked);
            // 
            // notrans_lnkDelamGCUnit
            // 
            resources.ApplyResources(this.notrans_lnkDelamGCUnit, "notrans_lnkDelamGCUnit");
            this.notrans_lnkDelamGCUnit.Name = "notrans_lnkDelamGCUnit";
            this.notrans_lnkDelamGCUnit.TabStop = true;
            this.notrans_lnkDelamGCUnit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelamGCUnit_LinkClicked);
            // 
            // notrans_lblDelamdmfdm0Unit
            // 
            resources.ApplyResources(this.notrans_lblDelamdmfdm0Unit, "notrans_lblDelamdmfdm0Unit");
            this.notrans_lblDelamdmfdm0Unit.Name = "notrans_lblDelamdmfdm0Unit";
            // 
            // notrans_label14
            // 
            resources.ApplyResources(this.notrans_label14, "notrans_label14");
            this.notrans_label14.Name = "notrans_label14";
            // 
            // txtDelamd2t
            // 
            resources.ApplyResources(this.txtDelamd2t, "txtDelamd2t");
            this.txtDelamd2t.Name = "txtDelamd2t";
            // 
            // txtDelamGnC
            // 
            resources.ApplyResources(this.txtDelamGnC, "txtDelamGnC");
            this.txtDelamGnC.Name = "txtDelamGnC";
            // 
            // notrans_label10
            // 
            resources.ApplyResources(this.notrans_label10, "notrans_label10");
            this.notrans_label10.Name = "notrans_label10";
            // 
            // notrans_label1
            // 
            resources.ApplyResources(this.notrans_label1, "notrans_label1");
            this.notrans_label1.Name = "notrans_label1";
            // 
            // txtDelamGC
            // 
            resources.ApplyResources(this.txtDelamGC, "txtDelamGC");
            this.txtDelamGC.Name = "txtDelamGC";
            // 
            // txtDelamd2s
            // 
            resources.ApplyResources(this.txtDelamd2s, "txtDelamd2s");
            this.txtDelamd2s.Name = "txtDelamd2s";
            // 
            // txtDelamGsC
            // 
            resources.ApplyResources(this.txtDelamGsC, "txtDelamGsC");
            this.txtDelamGsC.Name = "txtDelamGsC";
            // 
            // notrans_label2
            // 
            resources.ApplyResources(this.notrans_label2, "notrans_label2");
            this.notrans_label2.Name = "notrans_label2";
            // 
            // notrans_label8
            // 
            resources.ApplyResources(this.notrans_label8, "notrans_label8");
            this.notrans_label8.Name = "notrans_label8";
            // 
            // txtDelamd2n
            // 
            resources.ApplyResources(this.txtDelamd2n, "txtDelamd2n");
            this.txtDelamd2n.Name = "txtDelamd2n";
            // 
            // notrans_label3
            // 
            resources.ApplyResources(this.notrans_label3, "notrans_label3");
            this.notrans_label3.Name = "notrans_label3";
            // 
            // notrans_label9
            // 
            resources.ApplyResources(this.notrans_label9, "notrans_label9");
            this.notrans_label9.Name = "notrans_label9";
            // 
            // notrans_label18
            // 
            resources.ApplyResources(this.notrans_label18, "notrans_label18");
            this.notrans_label18.Name = "notrans_label18";
            // 
            // txtDelamdmfdm0
            // 
            resources.ApplyResources(this.txtDelamdmfdm0, "txtDelamdmfdm0");
            this.txtDelamdmfdm0.Name = "txtDelamdmfdm0";
            // 
            // txtDelamGtC
            // 
            resources.ApplyResources(this.txtDelamGtC, "txtDelamGtC");
            this.txtDelamGtC.Name = "txtDelamGtC";
            // 
            // notrans_label19
            // 
            resources.ApplyResources(this.notrans_label19, "notrans_label19");
            this.notrans_label19.Name = "notrans_label19";
            // 
            // txtDelamAlpha
            // 
            resources.ApplyResources(this.txtDelamAlpha, "txtDelamAlpha");
            this.txtDelamAlpha.Name = "txtDelamAlpha";
            // 
            // grpDelamGeneral
            // 
            this.grpDelamGeneral.Controls.Add(this.txtDelamSt);
            this.grpDelamGeneral.Controls.Add(this.notrans_label11);
            this.grpDelamGeneral.Controls.Add(this.txtDelamSs);
            this.grpDelamGeneral.Controls.Add(this.notrans_label12);
            this.grpDelamGeneral.Controls.Add(this.txtDelamSn);
            this.grpDelamGeneral.Controls.Add(this.notrans_label13);
            this.grpDelamGeneral.Controls.Add(this.notrans_lblDelamStrengthUnit);
            this.grpDelamGeneral.Controls.Add(this.txtDelamKtt);
            this.grpDelamGeneral.Controls.Add(this.notrans_label15);
            this.grpDelamGeneral.Controls.Add(this.txtDelamKss);
            this.grpDelamGeneral.Controls.Add(this.notrans_label16);
            this.grpDelamGeneral.Controls.Add(this.txtDelamKnn);
            this.grpDelamGeneral.Controls.Add(this.notrans_label17);
            this.grpDelamGeneral.Controls.Add(this.notrans_lnkDelamStiffUnit);
            resources.ApplyResources(this.grpDelamGeneral, "grpDelamGeneral");
            this.grpDelamGeneral.Name = "grpDelamGeneral";
            this.grpDelamGeneral.TabStop = false;
            // 
            // txtDelamSt
            // 
            resources.ApplyResources(this.txtDelamSt, "txtDelamSt");
            this.txtDelamSt.Name = "txtDelamSt";
            // 
            // notrans_label11
            // 
            resources.ApplyResources(this.notrans_label11, "notrans_label11");
            this.notrans_label11.Name = "notrans_label11";
            // 
            // txtDelamSs
            // 
            resources.ApplyResources(this.txtDelamSs, "txtDelamSs");
            this.txtDelamSs.Name = "txtDelamSs";
            // 
            // notrans_label12
            // 
            resources.ApplyResources(this.notrans_label12, "notrans_label12");
            this.notrans_label12.Name = "notrans_label12";
            // 
            // txtDelamSn
            // 
            resources.ApplyResources(this.txtDelamSn, "txtDelamSn");
            this.txtDelamSn.Name = "txtDelamSn";
            // 
            // notrans_label13
            // 
            resources.ApplyResources(this.notrans_label13, "notrans_label13");
            this.notrans_label13.Name = "notrans_label13";
            // 
            // notrans_lblDelamStrengthUnit
            // 
            resources.ApplyResources(this.notrans_lblDelamStrengthUnit, "notrans_lblDelamStrengthUnit");
            this.notrans_lblDelamStrengthUnit.Name = "notrans_lblDelamStrengthUnit";
            // 
            // txtDelamKtt
            // 
            resources.ApplyResources(this.txtDelamKtt, "txtDelamKtt");
            this.txtDelamKtt.Name = "txtDelamKtt";
            // 
            // notrans_label15
            // 
            resources.ApplyResources(this.notrans_label15, "notrans_label15");
            this.notrans_label15.Name = "notrans_label15";
            // 
            // txtDelamKss
            // 
            resources.ApplyResources(this.txtDelamKss, "txtDelamKss");
            this.txtDelamKss.Name = "txtDelamKss";
            // 
            // notrans_label16
            // 
            resources.ApplyResources(this.notrans_label16, "notrans_label16");
            this.notrans_label16.Name = "notrans_label16";
            // 
            // txtDelamKnn
            // 
            resources.ApplyResources(this.txtDelamKnn, "txtDelamKnn");
            this.txtDelamKnn.Name = "txtDelamKnn";
            // 
            // notrans_label17
            // 
            resources.ApplyResources(this.notrans_label17, "notrans_label17");
            this.notrans_label17.Name = "notrans_label17";
            // 
            // notrans_lnkDelamStiffUnit
            // 
            resources.ApplyResources(this.notrans_lnkDelamStiffUnit, "notrans_lnkDelamStiffUnit");
            this.notrans_lnkDelamStiffUnit.Name = "notrans_lnkDelamStiffUnit";
            this.notrans_lnkDelamStiffUnit.TabStop = true;
            this.notrans_lnkDelamStiffUnit.VisitedLinkColor = System.Drawing.Color.Blue;
            this.notrans_lnkDelamStiffUnit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelamStiffUnit_LinkClicked);
            // 
            // tabNonLinear
            // 
            this.tabNonLinear.Controls.Add(this.grpNLElasticFiber);
            this.tabNonLinear.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabNonLinear, "tabNonLinear");
            this.tabNonLinear.Name = "tabNonLinear";
            this.tabNonLinear.UseVisualStyleBackColor = true;
            // 
            // grpNLElasticFiber
            // 
            resources.ApplyResources(this.grpNLElasticFiber, "grpNLElasticFiber");
            this.grpNLElasticFiber.Controls.Add(this.txtCompParameter);
            this.grpNLElasticFiber.Controls.Add(this.txtTensileParameter);
            this.grpNLElasticFiber.Controls.Add(this.label23);
            this.grpNLElasticFiber.Controls.Add(this.label6);
            this.grpNLElasticFiber.Name = "grpNLElasticFiber";
            this.grpNLElasticFiber.TabStop = false;
            // 
            // txtCompParameter
            // 
            resources.ApplyResources(this.txtCompParameter, "txtCompParameter");
            this.txtCompParameter.Name = "txtCompParameter";
            // 
            // txtTensileParameter
            // 
            resources.ApplyResources(this.txtTensileParameter, "txtTensileParameter");
            this.txtTensileParameter.Name = "txtTensileParameter";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtShear);
            this.groupBox1.Controls.Add(this.btnShowCurve);
            this.groupBox1.Controls.Add(this.lblInstruct4);
            this.groupBox1.Controls.Add(this.lblInstruct2);
            this.groupBox1.Controls.Add(this.lblInstruct3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtShear
            // 
            this.txtShear.AcceptsTab = true;
            resources.ApplyResources(this.txtShear, "txtShear");
            this.txtShear.Name = "txtShear";
            this.txtShear.Leave += new System.EventHandler(this.txtShear_Leave);
            // 
            // btnShowCurve
            // 
            resources.ApplyResources(this.btnShowCurve, "btnShowCurve");
            this.btnShowCurve.Name = "btnShowCurve";
            this.btnShowCurve.UseVisualStyleBackColor = true;
            this.btnShowCurve.Click += new System.EventHandler(this.btnShowCurve_Click);
            // 
            // lblInstruct4
            // 
            resources.ApplyResources(this.lblInstruct4, "lblInstruct4");
            this.lblInstruct4.Name = "lblInstruct4";
            // 
            // lblInstruct2
            // 
            resources.ApplyResources(this.lblInstruct2, "lblInstruct2");
            this.lblInstruct2.Name = "lblInstruct2";
            // 
            // lblInstruct3
            // 
            resources.ApplyResources(this.lblInstruct3, "lblInstruct3");
            this.lblInstruct3.Name = "lblInstruct3";
            // 
            // tabLaminate
            // 
            this.tabLaminate.Controls.Add(this.tableLayoutPanel1);
            this.tabLaminate.Controls.Add(this.gbThkStr);
            this.tabLaminate.Controls.Add(this.cmbLaminate);
            this.tabLaminate.Controls.Add(this.lblLaminate);
            resources.ApplyResources(this.tabLaminate, "tabLaminate");
            this.tabLaminate.Name = "tabLaminate";
            this.tabLaminate.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnAddLmt, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRenameLmt, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDeleteLmt, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCopyLmt, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnAddLmt
            // 
            resources.ApplyResources(this.btnAddLmt, "btnAddLmt");
            this.btnAddLmt.Name = "btnAddLmt";
            this.btnAddLmt.UseVisualStyleBackColor = true;
            this.btnAddLmt.Click += new System.EventHandler(this.btnAddLmt_Click);
            // 
            // btnRenameLmt
            // 
            resources.ApplyResources(this.btnRenameLmt, "btnRenameLmt");
            this.btnRenameLmt.Name = "btnRenameLmt";
            this.btnRenameLmt.UseVisualStyleBackColor = true;
            this.btnRenameLmt.Click += new System.EventHandler(this.btnRenameLmt_Click);
            // 
            // btnDeleteLmt
            // 
            resources.ApplyResources(this.btnDeleteLmt, "btnDeleteLmt");
            this.btnDeleteLmt.Name = "btnDeleteLmt";
            this.btnDeleteLmt.UseVisualStyleBackColor = true;
            this.btnDeleteLmt.Click += new System.EventHandler(this.btnDeleteLmt_Click);
            // 
            // btnCopyLmt
            // 
            resources.ApplyResources(this.btnCopyLmt, "btnCopyLmt");
            this.btnCopyLmt.Name = "btnCopyLmt";
            this.btnCopyLmt.UseVisualStyleBackColor = true;
            this.btnCopyLmt.Click += new System.EventHandler(this.btnCopyLmt_Click);
            // 
            // gbThkStr
            // 
            this.gbThkStr.Controls.Add(this.gbThkStrCheck);
            this.gbThkStr.Controls.Add(this.lblLmtThkStrEqn);
            this.gbThkStr.Controls.Add(this.txtThkStrC5);
            this.gbThkStr.Controls.Add(this.notrans_lblThkStrC5);
            this.gbThkStr.Controls.Add(this.txtThkStrC4);
            this.gbThkStr.Controls.Add(this.notrans_lblThkStrC4);
            this.gbThkStr.Controls.Add(this.txtThkStrC3);
            this.gbThkStr.Controls.Add(this.notrans_lblThkStrC3);
            this.gbThkStr.Controls.Add(this.txtThkStrC2);
            this.gbThkStr.Controls.Add(this.notrans_lblThkStrC2);
            this.gbThkStr.Controls.Add(this.txtThkStrC1);
            this.gbThkStr.Controls.Add(this.notrans_lblThkStrC1);
            resources.ApplyResources(this.gbThkStr, "gbThkStr");
            this.gbThkStr.Name = "gbThkStr";
            this.gbThkStr.TabStop = false;
            // 
            // gbThkStrCheck
            // 
            this.gbThkStrCheck.Controls.Add(this.btnPlotLmtThkEqn);
            this.gbThkStrCheck.Controls.Add(this.txtTPUpper);
            this.gbThkStrCheck.Controls.Add(this.txtTPLow);
            this.gbThkStrCheck.Controls.Add(this.lblTPUpper);
            this.gbThkStrCheck.Controls.Add(this.lblTPLow);
            resources.ApplyResources(this.gbThkStrCheck, "gbThkStrCheck");
            this.gbThkStrCheck.Name = "gbThkStrCheck";
            this.gbThkStrCheck.TabStop = false;
            // 
            // btnPlotLmtThkEqn
            // 
            resources.ApplyResources(this.btnPlotLmtThkEqn, "btnPlotLmtThkEqn");
            this.btnPlotLmtThkEqn.Name = "btnPlotLmtThkEqn";
            this.btnPlotLmtThkEqn.UseVisualStyleBackColor = true;
            this.btnPlotLmtThkEqn.Click += new System.EventHandler(this.btnPlotLmtThkEqn_Click);
            // 
            // txtTPUpper
            // 
            resources.ApplyResources(this.txtTPUpper, "txtTPUpper");
            this.txtTPUpper.Name = "txtTPUpper";
            // 
            // txtTPLow
            // 
            resources.ApplyResources(this.txtTPLow, "txtTPLow");
            this.txtTPLow.Name = "txtTPLow";
            // 
            // lblTPUpper
            // 
            resources.ApplyResources(this.lblTPUpper, "lblTPUpper");
            this.lblTPUpper.Name = "lblTPUpper";
            // 
            // lblTPLow
            // 
            resources.ApplyResources(this.lblTPLow, "lblTPLow");
            this.lblTPLow.Name = "lblTPLow";
            // 
            // lblLmtThkStrEqn
            // 
            resources.ApplyResources(this.lblLmtThkStrEqn, "lblLmtThkStrEqn");
            this.lblLmtThkStrEqn.Image = global::QuateRia.Properties.Resources.lmtthkstreqn;
            this.lblLmtThkStrEqn.Name = "lblLmtThkStrEqn";
            // 
            // txtThkStrC5
            // 
            resources.ApplyResources(this.txtThkStrC5, "txtThkStrC5");
            this.txtThkStrC5.Name = "txtThkStrC5";
            // 
            // notrans_lblThkStrC5
            // 
            resources.ApplyResources(this.notrans_lblThkStrC5, "notrans_lblThkStrC5");
            this.notrans_lblThkStrC5.Name = "notrans_lblThkStrC5";
            // 
            // txtThkStrC4
            // 
            resources.ApplyResources(this.txtThkStrC4, "txtThkStrC4");
            this.txtThkStrC4.Name = "txtThkStrC4";
            // 
            // notrans_lblThkStrC4
            // 
            resources.ApplyResources(this.notrans_lblThkStrC4, "notrans_lblThkStrC4");
            this.notrans_lblThkStrC4.Name = "notrans_lblThkStrC4";
            // 
            // txtThkStrC3
            // 
            resources.ApplyResources(this.txtThkStrC3, "txtThkStrC3");
            this.txtThkStrC3.Name = "txtThkStrC3";
            // 
            // notrans_lblThkStrC3
            // 
            resources.ApplyResources(this.notrans_lblThkStrC3, "notrans_lblThkStrC3");
            this.notrans_lblThkStrC3.Name = "notrans_lblThkStrC3";
            // 
            // txtThkStrC2
            // 
            resources.ApplyResources(this.txtThkStrC2, "txtThkStrC2");
            this.txtThkStrC2.Name = "txtThkStrC2";
            // 
            // notrans_lblThkStrC2
            // 
            resources.ApplyResources(this.notrans_lblThkStrC2, "notrans_lblThkStrC2");
            this.notrans_lblThkStrC2.Name = "notrans_lblThkStrC2";
            // 
            // txtThkStrC1
            // 
            resources.ApplyResources(this.txtThkStrC1, "txtThkStrC1");
            this.txtThkStrC1.Name = "txtThkStrC1";
            // 
            // notrans_lblThkStrC1
            // 
            resources.ApplyResources(this.notrans_lblThkStrC1, "notrans_lblThkStrC1");
            this.notrans_lblThkStrC1.Name = "notrans_lblThkStrC1";
            // 
            // cmbLaminate
            // 
            this.cmbLaminate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLaminate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLaminate, "cmbLaminate");
            this.cmbLaminate.Name = "cmbLaminate";
            this.cmbLaminate.SelectedIndexChanged += new System.EventHandler(this.cmbLaminate_SelectedIndexChanged);
            // 
            // lblLaminate
            // 
            resources.ApplyResources(this.lblLaminate, "lblLaminate");
            this.lblLaminate.Name = "lblLaminate";
            // 
            // tabFatigue
            // 
            this.tabFatigue.Controls.Add(this.label22);
            this.tabFatigue.Controls.Add(this.notrans_label21);
            this.tabFatigue.Controls.Add(this.notrans_label20);
            this.tabFatigue.Controls.Add(this.notrans_label7);
            this.tabFatigue.Controls.Add(this.notrans_lblMaxStress);
            this.tabFatigue.Controls.Add(this.label5);
            this.tabFatigue.Controls.Add(this.label4);
            this.tabFatigue.Controls.Add(this.txtFatigueData);
            resources.ApplyResources(this.tabFatigue, "tabFatigue");
            this.tabFatigue.Name = "tabFatigue";
            this.tabFatigue.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // notrans_label21
            // 
            resources.ApplyResources(this.notrans_label21, "notrans_label21");
            this.notrans_label21.Name = "notrans_label21";
            // 
            // notrans_label20
            // 
            resources.ApplyResources(this.notrans_label20, "notrans_label20");
            this.notrans_label20.Name = "notrans_label20";
            // 
            // notrans_label7
            // 
            resources.ApplyResources(this.notrans_label7, "notrans_label7");
            this.notrans_label7.Name = "notrans_label7";
            // 
            // notrans_lblMaxStress
            // 
            resources.ApplyResources(this.notrans_lblMaxStress, "notrans_lblMaxStress");
            this.notrans_lblMaxStress.Name = "notrans_lblMaxStress";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtFatigueData
            // 
            this.txtFatigueData.AcceptsTab = true;
            resources.ApplyResources(this.txtFatigueData, "txtFatigueData");
            this.txtFatigueData.Name = "txtFatigueData";
            // 
            // lblDensity
            // 
            resources.ApplyResources(this.lblDensity, "lblDensity");
            this.lblDensity.Name = "lblDensity";
            // 
            // lblFVF
            // 
            resources.ApplyResources(this.lblFVF, "lblFVF");
            this.lblFVF.Name = "lblFVF";
            // 
            // statusMain
            // 
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            resources.ApplyResources(this.statusMain, "statusMain");
            this.statusMain.Name = "statusMain";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            resources.ApplyResources(this.lblStatus, "lblStatus");
            // 
            // ofdMaterial
            // 
            resources.ApplyResources(this.ofdMaterial, "ofdMaterial");
            this.ofdMaterial.SupportMultiDottedExtensions = true;
            // 
            // mnuMain_File
            // 
            this.mnuMain_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMain_File_New,
            this.mnuMain_File_Open,
            this.settingsToolStripMenuItem,
            this.mnuMain_File_Optimize,
            this.mnuMain_File_Save,
            this.mnuMain_File_SaveAs,
            this.mnuMain_File_Close,
            this.mnuMain_File_Exit});
            this.mnuMain_File.Name = "mnuMain_File";
            resources.ApplyResources(this.mnuMain_File, "mnuMain_File");
            this.mnuMain_File.Click += new System.EventHandler(this.RootMenuClick);
            // 
            // mnuMain_File_New
            // 
            this.mnuMain_File_New.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMain_File_New_Uni,
            this.mnuMain_File_New_Woven});
            this.mnuMain_File_New.Name = "mnuMain_File_New";
            resources.ApplyResources(this.mnuMain_File_New, "mnuMain_File_New");
            // 
            // mnuMain_File_New_Uni
            // 
            this.mnuMain_File_New_Uni.Name = "mnuMain_File_New_Uni";
            resources.ApplyResources(this.mnuMain_File_New_Uni, "mnuMain_File_New_Uni");
            this.mnuMain_File_New_Uni.Click += new System.EventHandler(this.mnuMain_File_New_Uni_Click);
            // 
            // mnuMain_File_New_Woven
            // 
            this.mnuMain_File_New_Woven.Name = "mnuMain_File_New_Woven";
            resources.ApplyResources(this.mnuMain_File_New_Woven, "mnuMain_File_New_Woven");
            this.mnuMain_File_New_Woven.Click += new System.EventHandler(this.mnuMain_File_New_Woven_Click);
            // 
            // mnuMain_File_Open
            // 
            this.mnuMain_File_Open.Name = "mnuMain_File_Open";
            resources.ApplyResources(this.mnuMain_File_Open, "mnuMain_File_Open");
            this.mnuMain_File_Open.Click += new System.EventHandler(this.mnuMain_File_Open_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // mnuMain_File_Optimize
            // 
            this.mnuMain_File_Optimize.Name = "mnuMain_File_Optimize";
            resources.ApplyResources(this.mnuMain_File_Optimize, "mnuMain_File_Optimize");
            this.mnuMain_File_Optimize.Click += new System.EventHandler(this.mnuMain_File_Optimize_Click);
            // 
            // mnuMain_File_Save
            // 
            this.mnuMain_File_Save.Name = "mnuMain_File_Save";
            resources.ApplyResources(this.mnuMain_File_Save, "mnuMain_File_Save");
            this.mnuMain_File_Save.Click += new System.EventHandler(this.mnuMain_File_Save_Click);
            // 
            // mnuMain_File_SaveAs
            // 
            this.mnuMain_File_SaveAs.Name = "mnuMain_File_SaveAs";
            resources.ApplyResources(this.mnuMain_File_SaveAs, "mnuMain_File_SaveAs");
            this.mnuMain_File_SaveAs.Click += new System.EventHandler(this.mnuMain_File_SaveAs_Click);
            // 
            // mnuMain_File_Close
            // 
            this.mnuMain_File_Close.Name = "mnuMain_File_Close";
            resources.ApplyResources(this.mnuMain_File_Close, "mnuMain_File_Close");
            this.mnuMain_File_Close.Click += new System.EventHandler(this.mnuMain_File_Close_Click);
            // 
            // mnuMain_File_Exit
            // 
            this.mnuMain_File_Exit.Name = "mnuMain_File_Exit";
            resources.ApplyResources(this.mnuMain_File_Exit, "mnuMain_File_Exit");
            this.mnuMain_File_Exit.Click += new System.EventHandler(this.mnuMain_File_Exit_Click);
            // 
            // mnuMain
            // 
            this.mnuMain.AllowItemReorder = true;
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMain_File,
            this.mnuMain_Help,
            this.mnuMain_Cancel});
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // mnuMain_Help
            // 
            this.mnuMain_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMain_Help_Topics,
            this.mnuHelp_openBrowser,
            this.mnuMain_Help_About});
            this.mnuMain_Help.Name = "mnuMain_Help";
            resources.ApplyResources(this.mnuMain_Help, "mnuMain_Help");
            this.mnuMain_Help.Click += new System.EventHandler(this.RootMenuClick);
            // 
            // mnuMain_Help_Topics
            // 
            this.mnuMain_Help_Topics.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMain_Help_GettingStarted,
            this.mnuMain_Help_GeneralTab,
            this.mnuMain_Help_ConstantsTab,
            this.mnuMain_Help_NonLinearTab,
            this.mnuMain_Help_ApplyMatChar,
            this.mnuMain_Help_TempDep,
            this.mnuMain_Help_Weaves});
            this.mnuMain_Help_Topics.Name = "mnuMain_Help_Topics";
            resources.ApplyResources(this.mnuMain_Help_Topics, "mnuMain_Help_Topics");
            // 
            // mnuMain_Help_GettingStarted
            // 
            this.mnuMain_Help_GettingStarted.Name = "mnuMain_Help_GettingStarted";
            resources.ApplyResources(this.mnuMain_Help_GettingStarted, "mnuMain_Help_GettingStarted");
            this.mnuMain_Help_GettingStarted.Click += new System.EventHandler(this.mnuMain_Help_GettingStarted_Click);
            // 
            // mnuMain_Help_GeneralTab
            // 
            this.mnuMain_Help_GeneralTab.Name = "mnuMain_Help_GeneralTab";
            resources.ApplyResources(this.mnuMain_Help_GeneralTab, "mnuMain_Help_GeneralTab");
            this.mnuMain_Help_GeneralTab.Click += new System.EventHandler(this.mnuMain_Help_GeneralTab_Click);
            // 
            // mnuMain_Help_ConstantsTab
            // 
            this.mnuMain_Help_ConstantsTab.Name = "mnuMain_Help_ConstantsTab";
            resources.ApplyResources(this.mnuMain_Help_ConstantsTab, "mnuMain_Help_ConstantsTab");
            this.mnuMain_Help_ConstantsTab.Click += new System.EventHandler(this.mnuMain_Help_ConstantsTab_Click);
            // 
            // mnuMain_Help_NonLinearTab
            // 
            this.mnuMain_Help_NonLinearTab.Name = "mnuMain_Help_NonLinearTab";
            resources.ApplyResources(this.mnuMain_Help_NonLinearTab, "mnuMain_Help_NonLinearTab");
            this.mnuMain_Help_NonLinearTab.Click += new System.EventHandler(this.mnuMain_Help_NonLinearTab_Click);
            // 
            // mnuMain_Help_ApplyMatChar
            // 
            this.mnuMain_Help_ApplyMatChar.Name = "mnuMain_Help_ApplyMatChar";
            resources.ApplyResources(this.mnuMain_Help_ApplyMatChar, "mnuMain_Help_ApplyMatChar");
            this.mnuMain_Help_ApplyMatChar.Click += new System.EventHandler(this.mnuMain_Help_ApplyMatChar_Click);
            // 
            // mnuMain_Help_TempDep
            // 
            this.mnuMain_Help_TempDep.Name = "mnuMain_Help_TempDep";
            resources.ApplyResources(this.mnuMain_Help_TempDep, "mnuMain_Help_TempDep");
            this.mnuMain_Help_TempDep.Click += new System.EventHandler(this.mnuMain_Help_TempDep_Click);
            // 
            // mnuMain_Help_Weaves
            // 
            this.mnuMain_Help_Weaves.Name = "mnuMain_Help_Weaves";
            resources.ApplyResources(this.mnuMain_Help_Weaves, "mnuMain_Help_Weaves");
            this.mnuMain_Help_Weaves.Click += new System.EventHandler(this.mnuMain_Help_Weaves_Click);
            // 
            // mnuHelp_openBrowser
            // 
            this.mnuHelp_openBrowser.Name = "mnuHelp_openBrowser";
            resources.ApplyResources(this.mnuHelp_openBrowser, "mnuHelp_openBrowser");
            this.mnuHelp_openBrowser.Click += new System.EventHandler(this.mnuHelp_openBrowser_Click);
            // 
            // mnuMain_Help_About
            // 
            this.mnuMain_Help_About.Name = "mnuMain_Help_About";
            resources.ApplyResources(this.mnuMain_Help_About, "mnuMain_Help_About");
            this.mnuMain_Help_About.Click += new System.EventHandler(this.mnuMain_Help_About_Click);
            // 
            // mnuMain_Cancel
            // 
            this.mnuMain_Cancel.Name = "mnuMain_Cancel";
            resources.ApplyResources(this.mnuMain_Cancel, "mnuMain_Cancel");
            this.mnuMain_Cancel.Click += new System.EventHandler(this.mnuMain_Cancel_Click);
            // 
            // chkConvertOnChange
            // 
            this.chkConvertOnChange.Checked = true;
            this.chkConvertOnChange.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkConvertOnChange, "chkConvertOnChange");
            this.chkConvertOnChange.Name = "chkConvertOnChange";
            this.chkConvertOnChange.TabStop = false;
            this.chkConvertOnChange.UseVisualStyleBackColor = true;
            // 
            // cmbTemp
            // 
            this.cmbTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemp.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTemp, "cmbTemp");
            this.cmbTemp.Name = "cmbTemp";
            this.cmbTemp.SelectionChangeCommitted += new System.EventHandler(this.cmbTemp_SelectionChangeCommitted);
            // 
            // grpTemp
            // 
            this.grpTemp.Controls.Add(this.tableLayoutPanel2);
            this.grpTemp.Controls.Add(this.notrans_lblRefTempUnit);
            this.grpTemp.Controls.Add(this.txtRefTemp);
            this.grpTemp.Controls.Add(this.lblRefTemp);
            this.grpTemp.Controls.Add(this.cmbTemp);
            resources.ApplyResources(this.grpTemp, "grpTemp");
            this.grpTemp.Name = "grpTemp";
            this.grpTemp.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.linkDelete, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.linkEdit, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.linkAdd, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // linkDelete
            // 
            resources.ApplyResources(this.linkDelete, "linkDelete");
            this.linkDelete.Name = "linkDelete";
            this.linkDelete.TabStop = true;
            this.linkDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDelete_LinkClicked);
            // 
            // linkEdit
            // 
            resources.ApplyResources(this.linkEdit, "linkEdit");
            this.linkEdit.Name = "linkEdit";
            this.linkEdit.TabStop = true;
            this.linkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEdit_LinkClicked);
            // 
            // linkAdd
            // 
            resources.ApplyResources(this.linkAdd, "linkAdd");
            this.linkAdd.Name = "linkAdd";
            this.linkAdd.TabStop = true;
            this.linkAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdd_LinkClicked);
            // 
            // notrans_lblRefTempUnit
            // 
            resources.ApplyResources(this.notrans_lblRefTempUnit, "notrans_lblRefTempUnit");
            this.notrans_lblRefTempUnit.Name = "notrans_lblRefTempUnit";
            // 
            // txtRefTemp
            // 
            resources.ApplyResources(this.txtRefTemp, "txtRefTemp");
            this.txtRefTemp.Name = "txtRefTemp";
            // 
            // lblRefTemp
            // 
            resources.ApplyResources(this.lblRefTemp, "lblRefTemp");
            this.lblRefTemp.Name = "lblRefTemp";
            // 
            // webHelpBrowser
            // 
            this.webHelpBrowser.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.webHelpBrowser, "webHelpBrowser");
            this.webHelpBrowser.Name = "webHelpBrowser";
            this.webHelpBrowser.ScriptErrorsSuppressed = true;
            // 
            // notrans_lblDensityUnit
            // 
            resources.ApplyResources(this.notrans_lblDensityUnit, "notrans_lblDensityUnit");
            this.notrans_lblDensityUnit.Name = "notrans_lblDensityUnit";
            // 
            // linkClose
            // 
            resources.ApplyResources(this.linkClose, "linkClose");
            this.linkClose.Name = "linkClose";
            this.linkClose.TabStop = true;
            this.linkClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkClose_LinkClicked);
            // 
            // notrans_lblPlyTUnit
            // 
            resources.ApplyResources(this.notrans_lblPlyTUnit, "notrans_lblPlyTUnit");
            this.notrans_lblPlyTUnit.Name = "notrans_lblPlyTUnit";
            // 
            // lblPlyT
            // 
            resources.ApplyResources(this.lblPlyT, "lblPlyT");
            this.lblPlyT.Name = "lblPlyT";
            // 
            // lblMatrixType
            // 
            resources.ApplyResources(this.lblMatrixType, "lblMatrixType");
            this.lblMatrixType.Name = "lblMatrixType";
            // 
            // cmbMatrixType
            // 
            this.cmbMatrixType.DisplayMember = "Name";
            this.cmbMatrixType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMatrixType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMatrixType, "cmbMatrixType");
            this.cmbMatrixType.Name = "cmbMatrixType";
            this.cmbMatrixType.ValueMember = "ISys";
            // 
            // txtPlyT
            // 
            resources.ApplyResources(this.txtPlyT, "txtPlyT");
            this.txtPlyT.Name = "txtPlyT";
            // 
            // txtDensity
            // 
            resources.ApplyResources(this.txtDensity, "txtDensity");
            this.txtDensity.Name = "txtDensity";
            // 
            // txtFVF
            // 
            resources.ApplyResources(this.txtFVF, "txtFVF");
            this.txtFVF.Name = "txtFVF";
            this.txtFVF.Validated += new System.EventHandler(this.frmMain_OnFVChange);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbMatrixType);
            this.Controls.Add(this.lblMatrixType);
            this.Controls.Add(this.notrans_lblPlyTUnit);
            this.Controls.Add(this.txtPlyT);
            this.Controls.Add(this.lblPlyT);
            this.Controls.Add(this.webHelpBrowser);
            this.Controls.Add(this.linkClose);
            this.Controls.Add(this.grpTemp);
            this.Controls.Add(this.chkConvertOnChange);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.txtMaterialName);
            this.Controls.Add(this.btnApplyCharacteristics);
            this.Controls.Add(this.cmbFiberType);
            this.Controls.Add(this.notrans_lblDensityUnit);
            this.Controls.Add(this.cmbUnits);
            this.Controls.Add(this.txtDensity);
            this.Controls.Add(this.lblMaterialName);
            this.Controls.Add(this.lblDensity);
            this.Controls.Add(this.lblMaterialType);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtFVF);
            this.Controls.Add(this.tabMaterial);
            this.Controls.Add(this.lblFVF);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabMaterial.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.pnlWeaveGen.ResumeLayout(false);
            this.grpWeaveStrengths.ResumeLayout(false);
            this.grpWeaveStrengths.PerformLayout();
            this.grpWeaveGeometry.ResumeLayout(false);
            this.grpWeaveGeometry.PerformLayout();
            this.grpWeaveDeg.ResumeLayout(false);
            this.grpWeaveDeg.PerformLayout();
            this.grpLaminaStrengths.ResumeLayout(false);
            this.grpLaminaStrengths.PerformLayout();
            this.tabConstants.ResumeLayout(false);
            this.tabConstants.PerformLayout();
            this.grpMatrixElasticConstants.ResumeLayout(false);
            this.grpMatrixElasticConstants.PerformLayout();
            this.grpFiberElasticConstants.ResumeLayout(false);
            this.grpFiberElasticConstants.PerformLayout();
            this.grpLaminaConstants.ResumeLayout(false);
            this.grpLaminaConstants.PerformLayout();
            this.tabFracture.ResumeLayout(false);
            this.gbFracFiber.ResumeLayout(false);
            this.gbFracFiber.PerformLayout();
            this.gbFracMatrix.ResumeLayout(false);
            this.gbFracMatrix.PerformLayout();
            this.tabDelam.ResumeLayout(false);
            this.grpDelamDamage.ResumeLayout(false);
            this.grpDelamDamage.PerformLayout();
            this.grpDelamGeneral.ResumeLayout(false);
            this.grpDelamGeneral.PerformLayout();
            this.tabNonLinear.ResumeLayout(false);
            this.tabNonLinear.PerformLayout();
            this.grpNLElasticFiber.ResumeLayout(false);
            this.grpNLElasticFiber.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabLaminate.ResumeLayout(false);
            this.tabLaminate.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbThkStr.ResumeLayout(false);
            this.gbThkStr.PerformLayout();
            this.gbThkStrCheck.ResumeLayout(false);
            this.gbThkStrCheck.PerformLayout();
            this.tabFatigue.ResumeLayout(false);
            this.tabFatigue.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.grpTemp.ResumeLayout(false);
            this.grpTemp.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
