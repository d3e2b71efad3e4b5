/*
 * Part of the main window that wires the editing controls, binds them to the current material and
 * manages the help pane and closing. The constructor subscribes text boxes to FlagDirty and
 * FlagOptimization and creates the onset control, which SetupGeneralTab and DataBind use later.
 * Load fixes the window's size range and hides help. DataBind connects boxes to _material, its
 * current environment's constants and the current laminate. SetupGeneralTab decides which boxes
 * are typed into directly and which open the variability dialog. CheckForSave and the FormClosing
 * handler read _isDirty and _isFormEnabled to decide whether to prompt for a save before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;


using ZedGraph;

namespace QuateRia
{
/// <summary>
	/// The main window.
	/// </summary>
	public partial class frmMain : Form
	{
		#region Class Variables

		/// <summary>
		/// The help URL.
		/// </summary>
		string _urlHelp = string.Empty;

		/// <summary>
		/// The two widths are the form's width limits set on Load; SetHelp switches between them
		/// depending on whether the help pane is shown.
		/// </summary>
		private int _bigWidth = 780;
		private int _smlWidth = 542;
		private string _fileName = string.Empty;
		private IntPtr _ptrCurve = IntPtr.Zero;
		#endregion
		#region Class Methods

		/// <summary>
		/// Handles the Click event of the btnDeleteLmt control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnDeleteLmt_Click(object sender, EventArgs e)
		{
			_isDirty = true;
			btnRenameLmt.Enabled = btnCopyLmt.Enabled = btnDeleteLmt.Enabled = _material.CurrentEnviron.Laminates.Count > 0;

			// Removes the current laminate, then makes the first remaining one current, or null if
			// none remain. For example, with laminates [A, B] and B current, B is removed and A
			// becomes current.
			var env = _material.CurrentEnviron;
			if (env.Laminates.Count > 0)
			{
				env.Laminates.Remove(env.CurrentLaminate);
			}

			if (env.Laminates.Count > 0)
			{
				env.CurrentLaminate = env.Laminates[0];
			}
			else
			{
				env.CurrentLaminate = null;
			}

			// When the list is empty, DataBindLaminate receives null.
			DataBindLaminate(env.CurrentLaminate);
		}

		/// <summary>
		/// Handles the Click event of the btnPlotLmtThkEqn control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnPlotLmtThkEqn_Click(object sender, EventArgs e)
		{
			try
			{
				var lowerLimit = Convert.ToDouble(txtTPLow.Text);
				var upperLimit = Convert.ToDouble(txtTPUpper.Text);
				_material.CurrentEnviron.CurrentLaminate.Plot(lowerLimit, upperLimit);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Properties.Resources.errorLaminateThicknessPlot, ex.ToString()), Properties.Resources.msgError);
			}
		}

		/// <summary>
		/// Gets the HMM help.
		/// </summary>
		/// <value>The HMM help.</value>
		public string HMMHelp
		{
			get
			{
				// Path.Combine keeps the ".." segment as written, so the file is looked for in a
				// doc folder beside the startup folder rather than inside it.
				return System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, "..\\doc"), @"matman_help.html");
			}
		}

		/// <summary>
		/// Gets or sets state of optimization
		/// </summary>
		/// <value></value>
		static public bool IsOptimized
		{
			get
			{
				return _isOptimized;
			}
			set
			{
				_isOptimized = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is file opened.
		/// </summary>
		/// <value><c>true</c> if this instance is file opened; otherwise, <c>false</c>.</value>
		static public bool IsFileOpened
		{
			get
			{
				return _isFileOpened;
			}
			set
			{
				_isFileOpened = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the open file was converted from an older version.
		/// </summary>
		/// <value>
		///   <c>true</c> if the open file was converted; otherwise, <c>false</c>.
		/// </value>
		static public bool IsVersionConverted
		{
			get
			{
				return _isVersionConverted;
			}
			set
			{
				_isVersionConverted = value;
			}
		}
		/// <summary>
		/// Static like the flags above, so one list is shared by every instance, and the getter
		/// hands out the list itself: changes made through it are seen by all readers.
		/// </summary>
		static public List<string> AbaqusVersions
		{
			get
			{
				return _abaqusversions;
			}
			set
			{
				_abaqusversions = value;
			}
		}
		/// <summary>
		/// Handles the exceptions.
		/// </summary>
		/// <param name="exc">The exc.</param>
		private void HandleExceptions(Exception exc)
		{
			// Walks the chain from the outermost exception inward. All messages come first, then
			// all stack traces, in the same order; an exception with one inner one gives two
			// message lines followed by two trace lines. The application exits once the dialog is
			// dismissed.
			Exception inner = exc;
			string message = string.Empty;
			string stackTrace = string.Empty;
			while (inner != null)
			{
				message += inner.Message + Environment.NewLine;
				stackTrace += inner.StackTrace + Environment.NewLine;
				inner = inner.InnerException;
			}
			MessageBox.Show(this, message + stackTrace, Properties.Resources.msgError);
			Application.Exit();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="frmMain"/> class.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();

			// Gives the fiber and matrix combo boxes the same width.
			cmbMatrixType.Width = cmbFiberType.Width = 161;

			try
			{
				// Any failure during setup goes to HandleExceptions, which reports it and exits
				// the application.
				this.Text = Properties.Resources.notrans_version;
				this.Icon = Properties.Resources.ACMPAN_2014;
				this._urlHelp = new Uri(HMMHelp).ToString();
				// Fields that also feed optimization get FlagOptimization in addition to
				// FlagDirty.
				txtMaterialName.TextChanged += FlagDirty;
				txtRefTemp.TextChanged += FlagDirty;
				cmbFiberType.TextChanged += FlagDirty;
				cmbFiberType.TextChanged += FlagOptimization;
				cmbMatrixType.TextChanged += FlagDirty;
				cmbMatrixType.TextChanged += FlagOptimization;
				txtDensity.TextChanged += FlagDirty;
				txtPlyT.TextChanged += FlagDirty;
				txtFVF.TextChanged += FlagDirty;
				txtFVF.TextChanged += FlagOptimization;

				// Strength groups only mark the material dirty. Weave geometry and the elastic
				// constants also flag optimization.
				AddTextHandler(grpLaminaStrengths.Controls, true, false);
				AddTextHandler(grpWeaveStrengths.Controls, true, false);
				AddTextHandler(grpWeaveGeometry.Controls, true, true);
				AddTextHandler(grpLaminaConstants.Controls, true, true);
				AddTextHandler(grpFiberElasticConstants.Controls, true, true);
				AddTextHandler(grpMatrixElasticConstants.Controls, true, true);

				// The onset control is created and wired here, but it joins the General tab only
				// in SetupGeneralTab when Program.LanraDor is set.
				this._onsetCtrl = new onsetGeneral();
				this._onsetCtrl.AutoSize = true;
				// Handlers are added here, before SetupGeneralTab places the control on a tab, so
				// its boxes are already wired when it appears.
				AddTextHandler(_onsetCtrl.Controls, true, false);

				txtShear.TextChanged += FlagDirty;
				AddTextHandler(grpNLElasticFiber.Controls, true, false);

				AddTextHandler(gbFracMatrix.Controls, true, false);
				AddTextHandler(gbFracFiber.Controls, true, false);

				AddTextHandler(grpDelamGeneral.Controls, true, false);
				AddTextHandler(grpDelamDamage.Controls, true, false);

				txtThkStrC1.TextChanged += FlagDirty;
				txtThkStrC2.TextChanged += FlagDirty;
				txtThkStrC3.TextChanged += FlagDirty;
				txtThkStrC4.TextChanged += FlagDirty;
				txtThkStrC5.TextChanged += FlagDirty;

				txtFatigueData.TextChanged += FlagDirty;
				txtFatigueData.TextChanged += FlagOptimization;
				// Besides the change flags, fatigue data gets its own handler for when focus
				// leaves the box.
				txtFatigueData.Leave += new EventHandler(txtFatigueData_Leave);

				setAbaqusVersions();

			}
			catch (Exception exc)
			{
				HandleExceptions(exc);
			}
		}

		/// <summary>
		/// Handles the Load event of the frmMain control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void frmMain_Load(object sender, EventArgs e)
		{
			try
			{
				// Minimum and maximum heights both equal the current height, so the user can
				// change only the width, between the small and big widths.
				MinimumSize = new Size(_smlWidth, Height);
				MaximumSize = new Size(_bigWidth, Height);
				// Stores the browser's designer width before SetHelp collapses it to zero, so
				// SetHelp can restore it later.
				_webBrowserWidth = webHelpBrowser.Width;
				webHelpBrowser.Visible = false;
				webHelpBrowser.AllowNavigation = true;
				this.notrans_lnkDelamStiffUnit.TabStop = false;
				SetFormState();
				// An empty key hides the help pane and shrinks the form to the small width.
				SetHelp(string.Empty);

				// Explicit tab order runs through the lamina constants row by row: the E moduli,
				// the Poisson ratios, the G moduli, then the A values, indices 11 to 22.
				txtLaminaE11.TabIndex = 11;
				txtLaminaE22.TabIndex = 12;
				txtLaminaE33.TabIndex = 13;
				txtLaminaV12.TabIndex = 14;
				txtLaminaV13.TabIndex = 15;
				txtLaminaV23.TabIndex = 16;
				txtLaminaG12.TabIndex = 17;
				txtLaminaG13.TabIndex = 18;
				txtLaminaG23.TabIndex = 19;
				txtLaminaA11.TabIndex = 20;
				txtLaminaA22.TabIndex = 21;
				txtLaminaA33.TabIndex = 22;
			}
			catch (Exception exc)
			{
				HandleExceptions(exc);
			}
		}

		/// <summary>
		/// Adds the text handler.
		/// </summary>
		/// <param name="controls">The controls.</param>
		private void AddTextHandler(Control.ControlCollection controls, bool flag_dirty, bool flag_opt)
		{
			// Only direct children are visited, so boxes inside nested panels are not wired. Each
			// call adds another subscription, so calling it twice on the same collection fires the
			// handlers twice.
			foreach (Control ctrl in controls)
			{
				if (ctrl is TextBox)
				{
					if (flag_dirty)
						ctrl.TextChanged += FlagDirty;
					if (flag_opt)
						ctrl.TextChanged += FlagOptimization;
				}
			}
		}

		/// <summary>
		/// Sets the general tab.
		/// </summary>
		private void SetupGeneralTab()
		{
			// Builds the list of boxes whose editing mode depends on Program.LanraDor, plus a list
			// of boxes that are always locked.
			pnlWeaveGen.Visible = _material is Weave;
			List<TextBoxSD> textBoxes = new List<TextBoxSD>();
			List<TextBoxSD> lockedTextBoxes = new List<TextBoxSD>();

			// The fiber volume fraction is included only for unidirectional material.
			if (_material is Uni)
			{
				textBoxes.Add(txtFVF);
			}

			textBoxes.Add(txtPlyT);
			textBoxes.Add(txtRefTemp);

			textBoxes.AddRange(new TextBoxSD[] { txtFiberE11, txtFiberE22, txtFiberV12, txtFiberV23, txtFiberG12, txtFiberA11, txtFiberA22 });
			textBoxes.AddRange(new TextBoxSD[] { txtMatrixE11, txtMatrixV12, txtMatrixA11 });

			TextBoxSD[] isotropicMatrixBoxes = new TextBoxSD[] { txtMatrixE22, txtMatrixV23, txtMatrixG12, txtMatrixA22 };

			// While the matrix is kept isotropic, its dependent boxes are locked and greyed. They
			// never join the list, so neither branch below makes them editable.
			if (chkKeepMatrixIsotropic.Checked)
			{
				foreach (TextBoxSD tb in isotropicMatrixBoxes)
				{
					// Removing a handler that was never added does nothing, so this is valid on
					// the first call.
					tb.Enter -= SetVariableValues;
					tb.Click -= SetVariableValues;
					tb.ReadOnly = true;
					tb.BackColor = SystemColors.Control;
				}
			}
			else
			{
				textBoxes.AddRange(isotropicMatrixBoxes);
			}
			#region onset GUI
			// With LanraDor set, every box in the list becomes read-only and is edited only through
			// the variability dialog opened on Enter or Click.
			if (_material != null && Program.LanraDor)
			{
				tabGeneral.Controls.Add(_onsetCtrl);

				// Places the onset control 10 pixels below the lamina strengths group.
				this._onsetCtrl.Location = new Point(grpLaminaStrengths.Location.X, grpLaminaStrengths.Location.Y + grpLaminaStrengths.Height + 10);
				if (_material is Uni)
				{
					textBoxes.AddRange(new TextBoxSD[] { txtLaminaS11plus, txtLaminaS11minus, txtLaminaS22plus, txtLaminaS22minus, txtLaminaS12, txtLaminaS23,
                                                         _onsetCtrl.txtFibCompDistCI, _onsetCtrl.txtCompStnCI, _onsetCtrl.txtDilaCI,
																						 _onsetCtrl.txtDistCI, _onsetCtrl.txtFibTensDistCI,_onsetCtrl.txtTensStnCI});
				}
				else if (_material is Weave)
				{
					textBoxes.AddRange(new TextBoxSD[] { txtLaminaS11plus, txtLaminaS11minus, txtLaminaS12 });
					// For a weave, the transverse strengths are locked instead of edited.
					lockedTextBoxes.AddRange(new TextBoxSD[] { txtLaminaS22minus, txtLaminaS22plus, txtLaminaS33minus, txtLaminaS33plus, txtLaminaS23 });
				}
				AddTextBoxes(textBoxes, gbFracMatrix.Controls);
				AddTextBoxes(textBoxes, gbFracFiber.Controls);
				AddTextBoxes(textBoxes, grpDelamGeneral.Controls);
				AddTextBoxes(textBoxes, grpDelamDamage.Controls);
				AddTextBoxes(textBoxes, grpNLElasticFiber.Controls);
				// Removing before adding leaves exactly one subscription of each, however many
				// times this method runs.
				foreach (TextBoxSD tb in textBoxes)
				{
					tb.Enter -= SetVariableValues;
					tb.Click -= SetVariableValues;
					tb.Enter += SetVariableValues;
					tb.Click += SetVariableValues;
					tb.ReadOnly = true;
					// A white background marks the box as usable even though it is read-only;
					// edits go through the dialog.
					tb.BackColor = Color.White;
				}
			}
			#endregion
			else
			{
				// Without LanraDor, the same boxes return to plain typing and the dialog handlers
				// are removed.
				foreach (TextBoxSD tb in textBoxes)
				{
					tb.Enter -= SetVariableValues;
					tb.Click -= SetVariableValues;
					tb.ReadOnly = false;
					tb.BackColor = Color.White;
				}
			}

			// Filled only on the weave path with LanraDor set; otherwise this loop does nothing.
			foreach (TextBoxSD tb in lockedTextBoxes)
			{
				tb.Enter -= SetVariableValues;
				tb.Click -= SetVariableValues;
				tb.ReadOnly = true;
				tb.TabStop = false;
				tb.BackColor = SystemColors.Control;
			}



		}

		/// <summary>
		/// Adds the text boxes.
		/// </summary>
		/// <param name="textBoxes">The list the text boxes are added to.</param>
		/// <param name="controls">The controls.</param>
		private void AddTextBoxes(List<TextBoxSD> textBoxes, Control.ControlCollection controls)
		{
			// Collects only direct children, as AddTextHandler does.
			foreach (Control ctrl in controls)
			{
				if (ctrl is TextBoxSD)
				{
					textBoxes.Add(ctrl as TextBoxSD);
				}
			}
		}

		/// <summary>
		/// Sets the variable values.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SetVariableValues(object sender, EventArgs e)
		{
			// Each binding's member name is looked up as a property on the data source's runtime
			// type. The first value that is a Variation is the one edited.
			TextBoxSD txtbox = (TextBoxSD)sender;
			Variation variation = null;
			foreach (Binding bind in txtbox.DataBindings)
			{
				object item = bind.DataSource.GetType().GetProperty(bind.BindingMemberInfo.BindingMember).GetValue(bind.DataSource, null);
				if (item is Variation)
				{
					variation = (Variation)item;
					break;
				}
			}
			if (variation == null)
			{
				throw new Exception("Text Box: " + txtbox.Name + " not bound to a Variable");
			}
			// The box stays yellow while the modal dialog is open. After the dialog closes,
			// SetText shows the possibly changed variation.
			Color oldColor = txtbox.BackColor;
			txtbox.BackColor = Color.Yellow;
			variabilityInput input = new variabilityInput(variation);
			input.ShowDialog(this);
			txtbox.BackColor = oldColor;
			txtbox.SetText(variation);
			// Under Mono the click that opened the dialog leaves the mouse captured by the box once
			// the dialog is closed, so the next click anywhere would go to this box again.
			BeginInvoke(new MethodInvoker(delegate { txtbox.Capture = false; }));
			// The box's parent group decides which constant set is made consistent after the edit.
			// Boxes in other groups, or not directly inside a group box, trigger no enforcement.
			GroupBox grpBox = txtbox.Parent as GroupBox;
			if (grpBox != null)
			{
				if (grpBox == grpLaminaConstants)
				{
					_material.CurrentEnviron.Constants.Lamina.EnforceTheLaw();
				}
				else if (grpBox == grpFiberElasticConstants)
				{
					_material.CurrentEnviron.Constants.Fiber.EnforceTheLaw();
				}
				else if (grpBox == grpMatrixElasticConstants)
				{
					_material.CurrentEnviron.Constants.Matrix.EnforceTheLaw();
				}
			}
		}

		/// <summary>
		/// Sets the help.
		/// </summary>
		/// <param name="helpKey">The help key.</param>
		private void SetHelp(string helpKey)
		{
			try
			{
				// Help is shown only when both the help URL and the key are non-empty.
				webHelpBrowser.Visible = this.linkClose.Visible = !string.IsNullOrEmpty(_urlHelp)
				&& !string.IsNullOrEmpty(helpKey);
				// A hidden pane gets zero width and the form shrinks to the small width; a shown
				// pane gets its stored width and the big form width.
				webHelpBrowser.Width = webHelpBrowser.Visible ? _webBrowserWidth : 0;
				Width = webHelpBrowser.Visible ? _bigWidth : _smlWidth;
				if (webHelpBrowser.Visible)
				{
					// The key goes into both the query and the anchor; for example, key E11
					// produces ?id=E11#aE11.
					webHelpBrowser.Url = new Uri(_urlHelp + "?id=" + helpKey + "#a" + helpKey);
				}
				Refresh();
			}
			catch (Exception exc)
			{
				HandleExceptions(exc);
			}
		}

		/// <summary>
		/// Checks for save.
		/// </summary>
		/// <returns>DialogResult.</returns>
		private DialogResult CheckForSave()
		{
			try
			{
				// Moving focus off the box being edited lets its validation run, which with the
				// default update mode writes any pending text to the material before the dirty
				// check.
				this.lblDensity.Focus();
				// No is returned whenever there is nothing to save, so callers treat it as
				// permission to go on.
				if (_material != null && _isFormEnabled && _isDirty)
				{
					return MessageBox.Show(this, Properties.Resources.msgFileSave, Properties.Resources.msgSaveConfirmation, MessageBoxButtons.YesNoCancel);
				}
				return DialogResult.No;
			}
			catch (Exception exc)
			{
				HandleExceptions(exc);
				return DialogResult.No;
			}
		}

		/// <summary>
		/// Handles the FormClosing event of the frmMain control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// With a worker still running, the thread is aborted and the window closes without
				// a save prompt.
				if (_workerThread != null && _workerThread.IsAlive)
				{
					try
					{
						_workerThread.Abort();
					}
					catch (ThreadAbortException)
					{
					}
				}
				else
				{
					// Yes saves, and a failed save keeps the window open. Cancel keeps it open. No
					// closes without saving.
					DialogResult result = CheckForSave();
					if (result != DialogResult.Cancel)
					{
						if (result == DialogResult.Yes)
						{
							if (!Save(false))
							{
								e.Cancel = true;
							}
						}
					}
					else
					{
						e.Cancel = true;
					}
				}
				// The temporary folder is removed only when closing actually goes ahead.
				if (!e.Cancel)
				{
					deleteTempDir();
				}
			}
			catch (Exception exc)
			{
				HandleExceptions(exc);
			}
		}

		/// <summary>
		/// Compares the strings as numbers.
		/// </summary>
		/// <param name="X">The X.</param>
		/// <param name="Y">The Y.</param>
		/// <returns>System.Int32.</returns>
		private int CompareStringsAsNumbers(string X, string Y)
		{
			// When both strings parse as numbers in the current culture, they are compared by
			// value; otherwise an ordinary string comparison is used. For example, "10" against
			// "9" gives 1 here, while the string comparison would put "10" first.
			double x, y;
			if (!double.TryParse(X, out x) || !double.TryParse(Y, out y))
			{
				return string.Compare(X, Y);
			}
			else if (x != y)
			{
				return (x < y) ? -1 : 1;
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// Datas the bind.
		/// </summary>
		private void DataBind()
		{
			// Without a material there is nothing to bind, and all existing bindings are left as
			// they are.
			if (_material == null) return;
			var constants = _material.CurrentEnviron.Constants;
			txtMaterialName.DataBindings.Clear();
			txtMaterialName.DataBindings.Add(new Binding("Text", this._material, "MaterialName"));

			txtFVF.AddBinding("Text", _material, "FVF");
			txtDensity.AddBinding("Text", this._material, "Density");
			txtPlyT.AddBinding("Text", this._material, "LaminaThick");
			txtRefTemp.AddBinding("Text", this._material, "RefTemp");

			txtLaminaS11plus.AddBinding("Text", constants, "T1");
			txtLaminaS11minus.AddBinding("Text", constants, "C1");
			txtLaminaS12.AddBinding("Text", constants, "S12");

			txtLaminaE11.AddBinding("Text", constants.Lamina, "E11");
			txtLaminaE22.AddBinding("Text", constants.Lamina, "E22");
			txtLaminaE33.AddBinding("Text", constants.Lamina, "E33");
			txtLaminaV12.AddBinding("Text", constants.Lamina, "nu12");
			txtLaminaV13.AddBinding("Text", constants.Lamina, "nu13");
			txtLaminaV23.AddBinding("Text", constants.Lamina, "nu23");
			txtLaminaG12.AddBinding("Text", constants.Lamina, "G12");
			txtLaminaG13.AddBinding("Text", constants.Lamina, "G13");
			txtLaminaG23.AddBinding("Text", constants.Lamina, "G23");
			txtLaminaA11.AddBinding("Text", constants.Lamina, "A11");
			txtLaminaA22.AddBinding("Text", constants.Lamina, "A22");
			txtLaminaA33.AddBinding("Text", constants.Lamina, "A33");

			txtFiberE11.AddBinding("Text", constants.Fiber, "E11");
			txtFiberE22.AddBinding("Text", constants.Fiber, "E22");
			txtFiberE33.AddBinding("Text", constants.Fiber, "E33");
			txtFiberV12.AddBinding("Text", constants.Fiber, "nu12");
			txtFiberV13.AddBinding("Text", constants.Fiber, "nu13");
			txtFiberV23.AddBinding("Text", constants.Fiber, "nu23");
			txtFiberG12.AddBinding("Text", constants.Fiber, "G12");
			txtFiberG13.AddBinding("Text", constants.Fiber, "G13");
			txtFiberG23.AddBinding("Text", constants.Fiber, "G23");
			txtFiberA11.AddBinding("Text", constants.Fiber, "A11");
			txtFiberA22.AddBinding("Text", constants.Fiber, "A22");
			txtFiberA33.AddBinding("Text", constants.Fiber, "A33");

			txtMatrixE11.AddBinding("Text", constants.Matrix, "E11");
			txtMatrixE22.AddBinding("Text", constants.Matrix, "E22");
			txtMatrixE33.AddBinding("Text", constants.Matrix, "E33");
			txtMatrixV12.AddBinding("Text", constants.Matrix, "nu12");
			txtMatrixV13.AddBinding("Text", constants.Matrix, "nu13");
			txtMatrixV23.AddBinding("Text", constants.Matrix, "nu23");
			txtMatrixG12.AddBinding("Text", constants.Matrix, "G12");
			txtMatrixG13.AddBinding("Text", constants.Matrix, "G13");
			txtMatrixG23.AddBinding("Text", constants.Matrix, "G23");
			txtMatrixA11.AddBinding("Text", constants.Matrix, "A11");
			txtMatrixA22.AddBinding("Text", constants.Matrix, "A22");
			txtMatrixA33.AddBinding("Text", constants.Matrix, "A33");

			if (_material is Uni)
			{
				txtLaminaS22plus.AddBinding("Text", constants, "T2");
				txtLaminaS22minus.AddBinding("Text", constants, "C2");
				// For unidirectional material, the S33 and S13 boxes are bound to other boxes'
				// Text, so they mirror S22 and S12.
				txtLaminaS33plus.AddBinding("Text", txtLaminaS22plus, "Text");
				txtLaminaS33minus.AddBinding("Text", txtLaminaS22minus, "Text");
				txtLaminaS13.AddBinding("Text", txtLaminaS12, "Text");
				txtLaminaS23.AddBinding("Text", constants, "S23");

				if (tabMaterial.TabPages.Contains(tabNonLinear))
				{
					txtShear_Update();
					txtTensileParameter.AddBinding("Text", constants.Fiber, "gammaT");
					txtCompParameter.AddBinding("Text", constants.Fiber, "gammaC");
				}

				if (_onsetCtrl != null)
				{
					_onsetCtrl.txtDilaCI.AddBinding("Text", constants, "Dilatation");
					_onsetCtrl.txtDistCI.AddBinding("Text", constants, "Distortion");
					_onsetCtrl.txtFibTensDistCI.AddBinding("Text", constants, "TensileFibDist");
					_onsetCtrl.txtFibCompDistCI.AddBinding("Text", constants, "CompressiveFibDist");
					_onsetCtrl.txtTensStnCI.AddBinding("Text", constants, "TensileStrain");
					_onsetCtrl.txtCompStnCI.AddBinding("Text", constants, "CompressiveStrain");
				}
			}
			if (_material is Weave)
			{
				Weave weave = (Weave)_material;
				// For a weave, the transverse strength boxes lose their bindings and the knee
				// strengths and tow fractions are bound instead.
				txtLaminaS22plus.ClearBindings();
				txtLaminaS22minus.ClearBindings();
				txtLaminaS13.ClearBindings();
				txtLaminaS23.ClearBindings();
				txtLaminaS33plus.ClearBindings();
				txtLaminaS33minus.ClearBindings();
				txtTensileKneeStrength.AddBinding("Text", constants, "T1K");
				txtCompressiveKneeStrength.AddBinding("Text", constants, "C1K");
				txtInPlaneShearKneeStrength.AddBinding("Text", constants, "S12K");
				txtTowFiberVolumeFraction.AddBinding("Text", weave, "TowFVF");
				txtFillTowVolumeFraction.AddBinding("Text", weave, "FillVF");
				txtWarpTowVolumeFraction.AddBinding("Text", weave, "WarpVF");
				txtMatDeg.AddBinding("Text", _material, "MtxDeg");
				txtFibDeg.AddBinding("Text", _material, "FbrDeg");
			}
			// Fracture, delamination, non-linear and fatigue fields are bound only when their tab
			// page is present.
			if (tabMaterial.TabPages.Contains(tabFracture))
			{
				this.txtMatrixGC.AddBinding("Text", constants, "GmC");
				this.txtMatrixGnC.AddBinding("Text", constants, "GmnC");
				this.txtMatrixGsC.AddBinding("Text", constants, "GmsC");
				this.txtFracAlpha.AddBinding("Text", constants, "alpha");
				this.txtFiberGtC.AddBinding("Text", constants, "GftC");
				this.txtFiberGcC.AddBinding("Text", constants, "GfcC");
			}
			if (tabMaterial.TabPages.Contains(tabDelam))
			{
				txtDelamKnn.AddBinding("Text", constants.cohesive, "Knn");
				txtDelamKss.AddBinding("Text", constants.cohesive, "Kss");
				txtDelamKtt.AddBinding("Text", constants.cohesive, "Ktt");

				txtDelamSn.AddBinding("Text", constants.cohesive, "Sn");
				txtDelamSs.AddBinding("Text", constants.cohesive, "Ss");
				txtDelamSt.AddBinding("Text", constants.cohesive, "St");
				txtDelamdmfdm0.AddBinding("Text", constants.cohesive, "dmf_dm0");

				txtDelamGC.AddBinding("Text", constants.cohesive, "GC");
				this.txtDelamGnC.AddBinding("Text", constants.cohesive, "GnC");
				this.txtDelamGsC.AddBinding("Text", constants.cohesive, "GsC");
				this.txtDelamGtC.AddBinding("Text", constants.cohesive, "GtC");
				this.txtDelamAlpha.AddBinding("Text", constants.cohesive, "alpha");
				this.txtDelamd2n.AddBinding("Text", constants.cohesive, "d2n");
				this.txtDelamd2s.AddBinding("Text", constants.cohesive, "d2s");
				this.txtDelamd2t.AddBinding("Text", constants.cohesive, "d2t");
			}
			// Each lookup combo gets its data source only once, so later calls do not reset the
			// user's selection.
			if (cmbUnits.DataSource == null)
			{
				cmbUnits.DataSource = Units.units;
				cmbUnits.DisplayMember = "Name";
				cmbUnits.ValueMember = "IUnit";
			}
			if (cmbFiberType.DataSource == null)
			{
				cmbFiberType.DataSource = FiberSystem.Systems;
				cmbFiberType.DisplayMember = "Name";
				cmbFiberType.ValueMember = "ISys";
			}
			if (cmbMatrixType.DataSource == null)
			{
				cmbMatrixType.DataSource = MatrixSystem.Systems;
				cmbMatrixType.DisplayMember = "Name";
				cmbMatrixType.ValueMember = "ISys";
			}
			if (this.tabMaterial.TabPages.Contains(this.tabFatigue))
			{
				this.txtFatigue_Update();
			}

			// The temperature combo is given a fresh list on every call and then selects the
			// current environment.
			cmbTemp.DataSource = new BindingList<MaterialEnvironment>(_material.Environs);
			cmbTemp.DisplayMember = "Display";
			cmbTemp.ValueMember = "Temperature";
			cmbTemp.SelectedItem = this._material.CurrentEnviron;
			// The laminate is bound last, after the environment selection is in place.
			DataBindLaminate(_material.CurrentEnviron.CurrentLaminate);
		}

		/// <summary>
		/// Sets the state of the form.
		/// </summary>
		private void SetFormState()
		{
			// The parameterless form passes false.
			SetFormState(false);
		}
		#endregion


	}
}
