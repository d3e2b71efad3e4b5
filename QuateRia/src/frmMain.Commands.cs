/*
 * Handles the main form's file and command actions for a composite material: new, open, optimize,
 * save, close, editing environments, and opening help. Optimize and Save run their long work on a
 * worker thread kept in _workerThread. Each then loops on Application.DoEvents until that thread
 * ends, so the form keeps responding. mnuMain_Cancel_Click sets the shared _isCanceled flag and
 * asks the solver to stop. The flags _isDirty, IsOptimized, IsFileOpened and IsVersionConverted
 * carry state between handlers; for example, Save calls Optimize first when the material is not
 * optimized.
 */
namespace QuateRia
{
	using System;
public partial class frmMain : System.Windows.Forms.Form
{
		/// <summary>
		/// Runs the solver on the current material and returns true only when the run ends without
		/// a cancel or a solver error. It blocks the caller while pumping UI messages and polls the
		/// solver to show iteration progress. On exit it sets IsOptimized and clears IsFileOpened.
		/// It returns false at once when no material is loaded, or when a harness above 1 is used
		/// with the linear quad cell type while the currentAbqVersion setting is empty.
		/// </summary>
		private bool Optimize()
		{
			// Only used by the harness check below; it is read before the null check on _material.
			int cellType=new EvnoliaConfig().CellType;
			
			if( _material == null ) return false;
			
			// Validate the material
			string errMsg=string.Empty;
			// Cleared before each run so a cancel left from an earlier run does not make this run
			// report failure.
			_isCanceled = false;
			// if no abaqus exists, nharness can not be >1 for Cell Analysis
			if( _material.NHarness >1 && cellType == (int)FELinearElement.CellType.LINEAR_QUAD && QuateRia.Properties.Settings.Default.currentAbqVersion == "")
			{
				// Shown with an empty caption; the harness selection is then reset to "1" and the
				// run does not start.
				System.Windows.Forms.MessageBox.Show( this, 
					QuateRia.Properties.Resources.errorAbaqusNotInstalled,"");

				notrans_cmbHarness.SelectedItem = "1";
				return false;
			}
			
			// Validation takes the balanced checkbox state. When the material is invalid the
			// message is shown, and the run stops unless a file has just been opened
			// (IsFileOpened), in which case solving goes ahead anyway.
			if( !_material.IsValid( ref errMsg, chkBalanced.Checked ) )
			{
				System.Windows.Forms.MessageBox.Show( this, errMsg, QuateRia.Properties.Resources.errorMaterialInvalid );
				if( ! IsFileOpened ) return false;
			}
			
			// Bold status marks a run in progress; Save switches it back to regular after a
			// successful write.
			lblStatus.Font = new System.Drawing.Font(lblStatus.Font, System.Drawing.FontStyle.Bold);
			lblStatus.Text = QuateRia.Properties.Resources.msgInitialSolverStatus;
			
			// A new solver is built for every run and kept in _solver; Save writes the files
			// through that same object.
			_solver = new QuateRia.Solver(this._material, lblStatus );
			// Shown so the run can be stopped; Save hides it again at its end.
			this.mnuMain_Cancel.Visible = true;
			
			// The solver receives the _isCanceled field by reference, so the Cancel menu's write
			// to it is seen by the running solver. The thread is kept in _workerThread so
			// mnuMain_Cancel_Click can find and stop it.
			_workerThread = new System.Threading.Thread(  new System.Threading.ThreadStart( delegate{_solver.Optimize(ref _isCanceled);} )  );
			// The invariant culture keeps number formatting on the solver thread independent of
			// the user's regional settings.
			_workerThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
			_workerThread.Start();
			
			// Both are filled by reference on each status poll.
			int iter = 0;
			double rNorm = 0;
			
			// SetFormState is called on both sides of the wait loop so the form shows the running
			// state and then the finished state.
			SetFormState();
			// Waits on the UI thread. DoEvents keeps menus, including Cancel, working while the
			// worker runs, so a click handled here runs nested inside this method.
			while( _workerThread.IsAlive )
			{
				System.Windows.Forms.Application.DoEvents();
				try {
					 // Progress is shown only when the poll succeeds, after the first iteration,
					 // with a positive residual norm, and while the solver reports weave or uni
					 // optimizing. Example: iter 3 and rNorm 0.00123456789 show as 0.001235 after
					 // rounding to six places, next to the material's MechErr setting. The
					 // two-second sleep also pauses DoEvents for that time.
					 int status = QuateRia.Solver.INSITU_STATUS(ref iter, ref rNorm);
					 if (status == 0) {	// 0 means no error
						if( iter >= 1 && rNorm > 0 && _solver.IsWeaveOrUniOptimizing ) {
							lblStatus.Text = string.Format(QuateRia.Properties.Resources.msgIteration, iter.ToString(), Math.Round(rNorm,6).ToString(), _material.settings.MechErr.ToString() );
							System.Threading.Thread.Sleep(2000);
						}
					}
				} catch( Exception ) {
					// pass -- the solver isn't up or finished, most likely
				}
			}
			
			SetFormState();
			// A nonzero solver error count is treated like a cancel, so the status text and return
			// value report failure after the message.
			if( _solver.ErrNum > 0 )
			{
				_isCanceled = true;
				System.Windows.Forms.MessageBox.Show( string.Format( QuateRia.Properties.Resources.errorIteration, _solver.ErrNum.ToString(), System.Environment.NewLine + _solver.GetErrMsg() ) );
			}
				
			// Status is cleared on success and shows the failure text otherwise.
			lblStatus.Text = _isCanceled ? QuateRia.Properties.Resources.errorOptimizationFailure : "";
			IsOptimized = ! _isCanceled;
			// Cleared after every run, so the leniency for invalid materials at open time covers
			// only the first run after opening.
			IsFileOpened = false;
			return ! _isCanceled;
		}
		
		/// <summary>
		/// Handles the Save As and Save functions for the program.
		/// </summary>
		/// <param name="forceSaveAs"></param>
		/// <returns>True if successfully saved, else false if failed or aborted</returns>
		private bool Save( bool forceSaveAs )
		{
			bool mdataExists = false;
			string errMsg = string.Empty;
			// Validation comes first; an invalid material aborts before any dialog or
			// optimization.
			if( _material != null && ! _material.IsValid( ref errMsg, chkBalanced.Checked ))
			{
				System.Windows.Forms.MessageBox.Show( this, errMsg, QuateRia.Properties.Resources.errorMaterialInvalid );
				return false;
			}
			
			// A forced Save As skips this check here, because the chosen folder is checked after
			// the folder dialog.
			if( ! forceSaveAs && MdataExistsDialog() ) //if MDATA already exists & not ForceSaveAs, return.
				return false;
				
			// An unoptimized material must be optimized before saving; declining the prompt
			// returns false. degradationWarning is asked on both branches unless the file came
			// through version conversion.
			if( ! IsOptimized )
			{	//check to optimize or not
				if( System.Windows.Forms.MessageBox.Show( QuateRia.Properties.Resources.msgOptimizationRequired, QuateRia.Properties.Resources.msgOptimizationRequiredHeader,
					System.Windows.Forms.MessageBoxButtons.YesNo ) == System.Windows.Forms.DialogResult.No)	return false;
				//no - return without saving
				
				if( ! IsVersionConverted && ! this.degradationWarning())	return false;

				// A failed or canceled run clears _isCanceled so the next save starts clean, and
				// nothing is written.
				bool optimized = Optimize();
				IsOptimized = optimized;
				if( ! optimized ) {
					this._isCanceled = false;
					return false;
				}
			} else { // already optimized
				if( ! IsVersionConverted && ! this.degradationWarning())	return false;
			}
			
			// A cancel still pending at this point aborts the save and is cleared here.
			if( this._isCanceled )
			{
				_isCanceled = false;
				return false;
			}
			// On a plain Save with no unsaved changes the user may decline rewriting; that counts
			// as success and touches no files.
			if( ! _isDirty && ! forceSaveAs &&
			    System.Windows.Forms.MessageBox.Show( QuateRia.Properties.Resources.msgMaterialSaveConfirmation, "", System.Windows.Forms.MessageBoxButtons.YesNo ) == System.Windows.Forms.DialogResult.No )
			{
				return true;
			}
			if( this._material == null ) return false;

			errMsg = string.Empty;
			// Let's determine a new path string, based upon which material will be overwritten.
			if (!forceSaveAs && !string.IsNullOrEmpty(_material.Directory)) {
				// Get material name from the directory value
				string curDirName = System.IO.Path.GetFileName(_material.Directory);
				// Clearing the dialog path makes the database step at the end take its folder from
				// _material.Directory instead.
				fbdSave.SelectedPath = null;
				// A renamed material moves to a sibling directory named after it, e.g.
				// "C:\Mats\Old" with name "New" becomes "C:\Mats\New".
				if (curDirName != _material.MaterialName) {	// User changed material name
					_material.Directory = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_material.Directory),
					                                             _material.MaterialName);
					
					// Check permissions and path existence before adding subdirectories
					if (!System.IO.Directory.Exists(_material.Directory)) {
						// Only UnauthorizedAccessException is caught: it shows the permission
						// message and aborts the save. Other exceptions go up to the calling
						// handler.
						try {
							if (System.IO.Directory.CreateDirectory(_material.Directory) == null) {
								throw new System.ApplicationException( string.Format(QuateRia.Properties.Resources.errorDirCreation, _material.Directory) );
							}
						} catch (System.UnauthorizedAccessException ) {
							System.Windows.Forms.MessageBox.Show(string.Format(
								QuateRia.Properties.Resources.errorPermissionDirCreate,
								_material.Directory)
							               );
							
							return false;
						}
					}
					
					// _fileName follows the new directory so later saves target it.
					_fileName = System.IO.Path.Combine(_material.Directory, MDATA_NAME);
				}
			}
			// Save As, a material with no directory yet, or no known file name all go through the
			// folder dialog.
			if( forceSaveAs || string.IsNullOrEmpty(_material.Directory) || string.IsNullOrEmpty(_fileName) ) {
				
				// Default start folder for materials that have no directory yet.
				string path = GetMaterialsDirectory();
				// This starts the dialog in the folder that holds the material directory, e.g.
				// "C:\Mats\CarbonEpoxy" gives "C:\Mats". The directory string must contain a
				// directory separator for this to work.
				this.fbdSave.SelectedPath = string.IsNullOrEmpty( _material.Directory ) ? path : _material.Directory.Substring( 0, _material.Directory.LastIndexOf(System.IO.Path.DirectorySeparatorChar) );
				// Cancelling the folder dialog aborts the save with false.
				if( this.fbdSave.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
				{
					// The material gets its own subfolder, named after MaterialName, inside the
					// chosen folder.
					string newPath = System.IO.Path.Combine(fbdSave.SelectedPath, _material.MaterialName);
					
					if( newPath != _material.Directory ){ //when SaveAs / else - nothing to do
						if(!System.IO.Directory.Exists(newPath))
						{
							//dir not exist
							try{
							//security check is too difficult - using try-catch
								if( System.IO.Directory.CreateDirectory( newPath ) == null)
								{
									throw new System.ApplicationException( string.Format(QuateRia.Properties.Resources.errorDirCreation, newPath) );
								}
							}catch( System.UnauthorizedAccessException ) {
								System.Windows.Forms.MessageBox.Show( string.Format(QuateRia.Properties.Resources.errorPermissionDirCreate, newPath) );
								return false;
							}
						}
						
						// The material and the file name now point at the new subfolder for this
						// write and later saves.
						_material.Directory = newPath;
						_fileName = System.IO.Path.Combine(_material.Directory, MDATA_NAME);
					}

					// Marked dirty because the material is being written to a new place.
					_isDirty = true;
				} else {
					return false;
				}
				
				if(MdataExistsDialog())	//if MDATA.XML already exists, choose another path
					return false;

			}

			if( ! mdataExists ) { 
				// The write runs on its own thread, stored in _workerThread so Cancel can reach it.
				// The same invariant culture as the optimize thread keeps the number format
				// stable.
				_workerThread = new System.Threading.Thread( delegate(){
				                                          	_solver.Save( System.IO.Path.Combine(_material.Directory,MDATA_NAME), System.IO.Path.Combine(_material.Directory, FDATA_NAME) );
				                                          } );
				_workerThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
				_workerThread.Start();
				// Same wait loop as Optimize but without status polling. Cancel can still set
				// _isCanceled while the write runs.
				SetFormState();
				// Copied from the Optimize() function
				while( _workerThread.IsAlive ) {
					System.Windows.Forms.Application.DoEvents();
				}
				SetFormState();

				// A solver error ends the save with false and no success message.
				if( _solver.ErrNum > 0 ) return false;
					
				if( !this._isCanceled )
				{
					// If the thread finished without a cancel but the file is missing, an
					// exception is raised for the calling handler.
					string mdataPath = System.IO.Path.Combine(_material.Directory,MDATA_NAME);
					if(!System.IO.File.Exists(mdataPath))
						throw new System.ApplicationException(QuateRia.Properties.Resources.errorMaterialFileNotCreated);
						
					// Regular font undoes the bold set when optimization started.
					this.lblStatus.Font = new System.Drawing.Font(lblStatus.Font, System.Drawing.FontStyle.Regular);
					this.lblStatus.Text = QuateRia.Properties.Resources.msgFileSaved;
					_isDirty = false;
					
					System.Windows.Forms.MessageBox.Show(string.Format(QuateRia.Properties.Resources.msgMaterialSaved, mdataPath), "", System.Windows.Forms.MessageBoxButtons.OK);
				} else {
					/**	If user cancelled, restore everything to the way it was. Do not call
					 * 	abort!
					 */
					if( ! System.IO.File.Exists( System.IO.Path.Combine( _material.Directory, MDATA_NAME ) ) 
						&& (System.IO.Directory.Exists(_material.Directory)))
						System.IO.Directory.Delete( _material.Directory );
					
					this._isCanceled = ! this._isCanceled;
						
					return _isCanceled;	// canceled
				}
				
				// Runs only after a confirmed write; it reads the file back to warn about large
				// fit errors.
				this.CheckErrorsInSavedFile();	// Check for percent error
			}
			// Write files
			string saveDir = fbdSave.SelectedPath;

			// After the folder dialog this holds the chosen parent folder; after the rename branch
			// or a plain Save it is null or empty, so it is rebuilt from the material directory.
			if( string.IsNullOrEmpty( saveDir ) )
			{//save or saveAs
				saveDir = _material.Directory;
				// When the folder dialog was not used, the database goes in the parent of the
				// material directory, with the trailing separator kept. For example,
				// "C:\Mats\CarbonEpoxy" gives "C:\Mats\".
				int len = saveDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				saveDir = _material.Directory.Substring( 0, len+1 );// +1 to keep the separator
			}

			// The database is written in the same folder, first with WriteNewFile and then with
			// this material appended, in that order.
			QuateRia.EvnoliaMCT_MatDB.WriteNewFile(saveDir);
			QuateRia.EvnoliaMCT_MatDB.AppendMaterialInFile(saveDir, _material.MaterialName);

			// Hides the Cancel menu that Optimize showed.
			this.mnuMain_Cancel.Visible = false;
			SetFormState();

			return true;
		}

		/// <summary>
		/// Reads the saved file back and warns when any environment's solver fit error is over its
		/// limit. Each environment node is checked for initial and final errors of elastic
		/// constants and thermal expansion. All findings are collected into one warning box, so
		/// nothing is shown when every value is within limit or the file has no environments.
		/// </summary>
		void CheckErrorsInSavedFile()
		{
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			
			xmlDoc.Load(System.IO.Path.Combine(_material.Directory, MDATA_NAME));
			// The path starts at the root element MCT; a file with no environment nodes gives no
			// warning.
			System.Xml.XmlNodeList nodeList = xmlDoc.SelectNodes("MCT/environment");
			if( nodeList != null && nodeList.Count > 0) {
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				// Limits are fractions, compared with the stored values as they are; both are
				// scaled by 100 only for display.
				double elas_init_limit = 0.35;
				double elas_final_limit = 0.01;
				double therm_init_limit = 1.5;
				double therm_final_limit = 0.01;

				// Weave uses wider elastic and final thermal limits; the initial thermal limit
				// stays the same.
				if (_material is Weave) {
					elas_init_limit = 0.50;
					elas_final_limit = 0.05;
					therm_init_limit = 1.5;
					therm_final_limit = 0.025;
				}

				// Check final & initial error
				foreach(System.Xml.XmlNode node in nodeList) {
					// Environments without a solver node, or without both child nodes, are skipped
					// without a message.
					System.Xml.XmlNode errorNode = node.SelectSingleNode("solver");
					if (errorNode != null) {
						System.Xml.XmlNode elastics = errorNode.SelectSingleNode("elastic_constants");
						System.Xml.XmlNode therms = errorNode.SelectSingleNode("thermal_expansion");
						if (elastics != null && therms != null) {

							double elas_init = 0.0;
							double elas_final = 0.0;
							double therm_init = 0.0;
							double therm_final = 0.0;

							// A value that does not parse is treated as 0 and never raises a
							// warning. The "initial" and "final" attributes must both be present
							// on each node. The file is written in the invariant culture.
							double.TryParse(elastics.Attributes["initial"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out elas_init);
							double.TryParse(elastics.Attributes["final"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out elas_final);
							double.TryParse(therms.Attributes["initial"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out therm_init);
							double.TryParse(therms.Attributes["final"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out therm_final);

							// Used as a format string with four arguments: stage, quantity,
							// measured value and limit, the last two as percentages.
							string message = QuateRia.Properties.Resources.msgMdataErrorCheck + System.Environment.NewLine;

							// Example: elas_init 0.42 against 0.35 formats as "42" and "35". The
							// "#.#" format shows at most one decimal and drops a trailing zero, so
							// 0.0123 becomes "1.2".
							if (elas_init > elas_init_limit) {
								sb.Append(string.Format(message, new object[] { "initial", "elastic constants",
								                                               	(elas_init * 100.0).ToString("#.#"),
								                                               	(elas_init_limit * 100.0).ToString("#.#") }));
							}
							if (therm_init > therm_init_limit) {
								sb.Append(string.Format(message, new object[] { "initial", "thermal expansion coefficients",
								                                               	(therm_init * 100.0).ToString("#.#"),
								                                               	(therm_init_limit * 100.0).ToString("#.#") }));
							}
							if (elas_final > elas_final_limit) {
								sb.Append(string.Format(message, new object[] { "final", "elastic constants",
								                                               	(elas_final * 100.0).ToString("#.#"),
								                                               	(elas_final_limit * 100.0).ToString("#.#") }));
							}
							if (therm_final > therm_final_limit) {
								sb.Append(string.Format(message, new object[] { "final", "thermal expansion coefficients",
								                                               	(therm_final * 100.0).ToString("#.#"),
								                                               	(therm_final_limit * 100.0).ToString("#.#") }));
							}
						}
					}
				}

				// The closing resource text is added once, after all per-environment lines.
				if (sb.Length > 0) {
					sb.Append(Environment.NewLine + QuateRia.Properties.Resources.errorMdataErrorCheck + System.Environment.NewLine);
					System.Windows.Forms.MessageBox.Show(this, sb.ToString(),
					                                     QuateRia.Properties.Resources.errorData,
					                                     System.Windows.Forms.MessageBoxButtons.OK,
					                                     System.Windows.Forms.MessageBoxIcon.Warning);
				}
			}
		}
		/// <summary>
		/// Go to general tab.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnHelpGeneral_Click(object sender, System.EventArgs e)
		{
			this.SetHelp( "General" );
		}

		/// <summary>
		/// Starts a new unidirectional material. On Yes the current material is saved first and the
		/// new one starts only if Save succeeds; on No it is discarded; any other answer keeps the
		/// current material.
		/// </summary>
		private void mnuMain_File_New_Uni_Click(object sender, System.EventArgs e)
		{
			try {
				System.Windows.Forms.DialogResult result = CheckForSave();
				
				if ((result == System.Windows.Forms.DialogResult.Yes && Save(false)) ||
				    (result == System.Windows.Forms.DialogResult.No) ) {
					_material = new Uni();
					_isNewClicked = true;
					// The new material starts dirty, so leaving it prompts to save, and has no
					// file name, so its first Save goes through the folder dialog.
					_isDirty = true;
					_fileName = string.Empty;
					chkKeepMatrixIsotropic.Checked = false;
					SetFormState(true);
					
					// Fiber and matrix types default to the first combo entries, then the unit
					// handler runs directly for the new material.
					resetMaterialType(_material);
					cmbUnits_SelectedIndexChanged(sender, e);
					SetFiberMatrixConstantsVisibility();
					// The transverse lamina fields are editable and tab-reachable for uni
					// materials.
					this.txtLaminaE22.ReadOnly =
					this.txtLaminaA22.ReadOnly = false;
					this.txtLaminaE22.TabStop =
					this.txtLaminaA22.TabStop = true;
					txtShear.Clear();
				}
			} catch (System.Exception ex ) {
				HandleExceptions( ex );
			}
		}
		
		/// <summary>
		/// Same save-first flow as the uni case, plus harness and balance setup for a woven
		/// material.
		/// </summary>
		private void mnuMain_File_New_Woven_Click(object sender, System.EventArgs e)
		{
			try {
				System.Windows.Forms.DialogResult result = CheckForSave();
				
				if ((result == System.Windows.Forms.DialogResult.Yes && Save(false)) ||
				    (result == System.Windows.Forms.DialogResult.No) ) {
					_material = new Weave();
					_isNewClicked = true;
					_isDirty = true;
					_fileName = string.Empty;
					chkKeepMatrixIsotropic.Checked = false;

					// Only harness values 1, 4, 5 and 8 are accepted; any other value, e.g. 3, is
					// reset to 1.
					if( _material.NHarness != 1
					    && _material.NHarness != 4
					    && _material.NHarness != 5
					    && _material.NHarness != 8 )
					{
						_material.NHarness = 1;
					}

					// Balance can be changed only for harness 1.
					this.chkBalanced.Enabled = _material.NHarness == 1;
					SetFormState(true);
					resetMaterialType(_material);
					notrans_cmbHarness.SelectedItem = _material.NHarness.ToString();
					cmbUnits_SelectedIndexChanged(sender, e);
					// The box is checked and then its handler is called directly with null sender
					// and args, so that handler must not use them.
					chkBalanced.Checked = true;
					chkBalanced_checkchanged( null, null );
					SetFiberMatrixConstantsVisibility();
					txtShear.Clear();
				}
			} catch (System.Exception ex) {
				this.HandleExceptions(ex);
			}
		}
		
		/// <summary>
		/// Opens a material file after the save-first prompt. The loaded material is validated
		/// against the combos and local controls, then either converted from an older file version
		/// or solved right away.
		/// </summary>
		private void mnuMain_File_Open_Click(object sender, System.EventArgs e)
		{
			try {
				System.Windows.Forms.DialogResult result = CheckForSave();
				
				if ((result == System.Windows.Forms.DialogResult.Yes && Save(false)) ||
				    (result == System.Windows.Forms.DialogResult.No) )
				{
					// Falls back to the application folder when the materials folder does not
					// exist; the dialog suggests the standard data file name.
					ofdMaterial.InitialDirectory = GetMaterialsDirectory();
					ofdMaterial.Filter = string.Format( QuateRia.Properties.Resources.notrans_msgXmlFilter,"|*.xml" );
					if( ! System.IO.Directory.Exists(ofdMaterial.InitialDirectory) )
						ofdMaterial.InitialDirectory = System.Windows.Forms.Application.StartupPath;
						
					ofdMaterial.FileName = MDATA_NAME;
					
					if( this.ofdMaterial.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
					{
						// Units reset to the first entry and the current material is cleared
						// before loading, so a failed load leaves no material.
						if(cmbUnits.Items.Count > 0)
							cmbUnits.SelectedIndex = 0;
						_material = null;
						SetFormState();
						_fileName = ofdMaterial.FileName;
						
						try{
							// Missing matrix or fiber types are filled from the current combo
							// selections; otherwise the combos follow the file. The else branch
							// below treats anything that is not Uni as Weave.
							_material = QuateRia.MaterialFactory.GetMaterial(_fileName);
							if (_material.MatrixType == null || _material.FiberType == null) {
								//save default value
								_material.MatrixType = (QuateRia.MatrixSystem)this.cmbMatrixType.SelectedItem;
								_material.FiberType = (QuateRia.FiberSystem)this.cmbFiberType.SelectedItem;
							} else {
								cmbMatrixType.SelectedItem = _material.MatrixType;
								cmbFiberType.SelectedItem = _material.FiberType;
							}
							
							this.chkKeepMatrixIsotropic.Checked = _material != null && _material.IsMatrixIsotropic();
							this.txtShear.Clear();
							
							if( _material is Uni ) {
								this.txtLaminaE22.ReadOnly =
								this.txtLaminaA22.ReadOnly = false;
								this.txtLaminaE22.TabStop =
								this.txtLaminaA22.TabStop = false;
								this.txtShear_Update();
							} else {
								// Set state of local controls
								this.chkBalanced.Checked = ((Weave) _material).FillVF == ((Weave) _material).WarpVF;
								if(_material.NHarness != 1
								   && _material.NHarness != 4
								   && _material.NHarness != 5
								   && _material.NHarness != 8 )
								{
									_material.NHarness = 1;
								}
								// Weave needs these events
								this.notrans_cmbHarness.SelectedItem = _material.NHarness.ToString();
								if( chkBalanced.Checked ) this.chkBalanced_checkchanged( null, null );
							}
							
							this.txtFatigue_Update();
							
							SetFormState( true );
							this._isDirty = false;
							
							// Updating file
							System.IO.FileInfo fInfo = new System.IO.FileInfo( _fileName );
							// The folder holding the opened file becomes the material directory
							// used by later saves.
							_material.Directory = fInfo.Directory.FullName;
							
							// A version that sorts before NEW_MDATA_VERSION by string comparison
							// offers conversion.
							if( _material.VersionString.CompareTo( NEW_MDATA_VERSION ) < 0 )
							{
								if ( System.Windows.Forms.MessageBox.Show( this,
								                                          string.Format(QuateRia.Properties.Resources.msgOldMaterialFile, NEW_MDATA_VERSION ),
								                                          QuateRia.Properties.Resources.msgOldMaterialFileHeader,
								                                          System.Windows.Forms.MessageBoxButtons.YesNo,
								                                          System.Windows.Forms.MessageBoxIcon.Question)
								    == System.Windows.Forms.DialogResult.Yes)
								{ //YES
									//create backup file
									string mdataFullPath = System.IO.Path.Combine(_material.Directory, MDATA_NAME);
									// The original is copied beside itself with "." and the old
									// version appended, overwriting an earlier backup of that
									// name, before it is deleted.
									System.IO.File.Copy(mdataFullPath, mdataFullPath + "." + _material.VersionString, true);
									if( System.IO.File.Exists( mdataFullPath ) )
									{
										// With the original removed, the material is marked dirty
										// and converted, then optimized and saved again.
										System.IO.File.Delete( mdataFullPath );
										this._isDirty = true;	// So we can make backups work!
										IsVersionConverted = true;
										IsFileOpened = false;
										
										// For weaves, declining the degradation warning stops here
										// with the material unoptimized; the deleted original
										// survives only as the backup.
										if( _material is Weave && ! this.degradationWarning() ) {
											IsOptimized = false;
											return;
										}
										// The Save result is not checked; if IsOptimized is still
										// false, Save asks to optimize again.
										if( Optimize() ) IsOptimized = true; // Or not
										Save(false);
									}
								}
							} else {
								// Current-version files are solved right away, and IsFileOpened
								// lets Optimize continue past validation errors. If
								// MaterialFactory reports the material as not solved, it is
								// flagged unoptimized and dirty so saving will prompt.
								IsFileOpened = true;
								
								IsOptimized = true;
								if( Optimize() ) IsOptimized = true;
								if(!MaterialFactory.IsMaterialSolved) {
									IsOptimized = false;
									_isDirty = true;
								}
							}
							SetFiberMatrixConstantsVisibility();
						} catch(Exception ex) {
							this.HandleExceptions(ex);
						}
					}
				}
			} catch (Exception ex) {
				this.HandleExceptions(ex);
			}
		}
		
		/// <summary>
		/// For weaves, recomputes the tow fiber volume fraction as overall FVF divided by fill plus
		/// warp; with balance on, warp is first set equal to fill. Example: FVF 0.5 with fill 0.4
		/// and warp 0.4 gives 0.5 / 0.8 = 0.625. A zero sum leaves TowFVF unchanged, though the
		/// text box is still refreshed.
		/// </summary>
		private void frmMain_OnFVChange(object sender, System.EventArgs e)
		{
			if( _material != null && _material is Weave ) {
				double fvf = _material.FVF.Value;
				
				Weave weave = (Weave) _material;
				if( this.chkBalanced.Checked ) {
					weave.WarpVF = weave.FillVF;
				}
					
				double sum = weave.FillVF + weave.WarpVF;
				
				if( sum > 0 )
					weave.TowFVF = fvf / sum;
				
				this.txtTowFiberVolumeFraction.Text = weave.TowFVF.ToString();
			}
		}
		
		/// <summary>
		/// For weaves, fatigue S-N data in any environment means the degradation warning must be
		/// accepted before optimizing; declining leaves the material unoptimized.
		/// </summary>
		private void mnuMain_File_Optimize_Click(object sender, System.EventArgs e)
		{
			try{
				if( _material != null ) {
					if( _material is Weave ) {
						bool hasFatigueData = false;
						foreach( MaterialEnvironment env in _material.Environs ) {
							if( env.FatigueSN != null ) {
								hasFatigueData = true;
								break;
							}
						}
						if( hasFatigueData && ! this.degradationWarning() ) {
							IsOptimized = false;
							return;
						}
					}
					if( Optimize() ) {
						IsOptimized = true;
						// The finished message is shown only when no file was just opened and the
						// run was not canceled.
						if( ! _isFileOpened && !this._isCanceled )
							this.lblStatus.Text = QuateRia.Properties.Resources.msgOptimizationFinished;
					}
				}
			} catch (Exception ex) {
				this.HandleExceptions( ex );
			}
		}

		private void mnuMain_File_Save_Click(object sender, System.EventArgs e)
		{
			try{
				if( _material != null )
				{
					// If the environment has fatigue, set isoptimized to false
					if( _material.CurrentEnviron.FatigueSN != null && _material.CurrentEnviron.FatigueSN.Count > 0 ) {
						_isOptimized = false;
						_isDirty = true;	// Prompt for optimize on save if fatigue difference
					}
					
					if( this.Save(false) )	_isDirty = false;
				}
			}catch(Exception ex){
				this.HandleExceptions( ex );
			}
		}
		
		private void mnuMain_File_SaveAs_Click(object sender, System.EventArgs e)
		{
			try{
				if( _material != null ) {
					// If the environment has fatigue, set isoptimized to false
					if( _material.CurrentEnviron.FatigueSN != null && _material.CurrentEnviron.FatigueSN.Count > 0 ) {
						_isOptimized = false;
						_isDirty = true;	// Prompt for optimize on save if fatigue difference
					}
				
					// A successful Save As also enables the plain Save menu.
					if( this.Save( true ) ) {
						_isDirty = false;
						mnuMain_File_Save.Enabled = true;
					}
				}
			}catch(Exception ex){
				this.HandleExceptions( ex );
			}
		}

		private void mnuMain_File_Close_Click(object sender, System.EventArgs e)
		{
			try {
				System.Windows.Forms.DialogResult result = CheckForSave();
				
				if ((result == System.Windows.Forms.DialogResult.Yes && Save(false)) ||
				    (result == System.Windows.Forms.DialogResult.No) ) {
					this._material = null;
					
					this.SetFormState();
				}
				// The temp directory is deleted whatever the prompt answer, even when the material
				// stays open.
				deleteTempDir();
			} catch (Exception ex) {
				this.HandleExceptions( ex );
			}
		}

		private void mnuMain_File_Exit_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.Exit();
		}
		
		private void mnuMain_Help_About_Click(object sender, System.EventArgs e)
		{
			About dAbout = new About();
			dAbout.ShowDialog();
		}
		
		/// <summary>
		/// Sets the shared cancel flag and asks the solver to stop. It runs on the UI thread,
		/// usually nested inside the DoEvents loop of Optimize or Save, so those loops see the flag
		/// when it returns.
		/// </summary>
		private void mnuMain_Cancel_Click(object sender, System.EventArgs e)
		{
			try {
				lblStatus.Text = QuateRia.Properties.Resources.msgSolverTerminate;
				this._isCanceled = true;

				if( _workerThread != null && _workerThread.IsAlive )
				{
					// Try to kill the process
					this.Invalidate();
					this.Update();
					int status = Solver.INSITU_KILL();
					// A status of 1 is retried every second until it changes; if the worker has
					// already ended by then, the loop stops with the aborted message.
					while( status == 1 ) {
						System.Threading.Thread.Sleep(1000);
						status = Solver.INSITU_KILL();
						if( status == 1 && !_workerThread.IsAlive ) {
							lblStatus.Text = QuateRia.Properties.Resources.msgSaveAborted;
							break;
						}
					}
					// Wait for the save thread to stop
					if( status == 0 ) {
						// After a status of 0 the handler blocks until the worker thread ends.
						_isCanceled = true;
						while( _workerThread.IsAlive ) {
							System.Threading.Thread.Sleep(1000);
						}
						lblStatus.Text = QuateRia.Properties.Resources.msgSaveAborted;
					}
				}
			} catch( Exception ex ) {
				this.HandleExceptions( ex );
			} finally {
				// The form state is refreshed even when stopping fails.
				SetFormState();
			}
		}
		
		private void btnHelpWeaves_Click(object sender, System.EventArgs e)
		{
		}


        /// <summary>
        /// Shared change handler that only marks unsaved changes; optimization state is untouched.
        /// </summary>
        void FlagDirty( object sender, System.EventArgs e )
        {
            _isDirty = true;
        }
		
		/// <summary>
		/// Shared handler for edits that invalidate the solved result: it clears IsOptimized and
		/// shows the re-optimize status.
		/// </summary>
		void FlagOptimization(object sender, System.EventArgs e)
		{
			IsOptimized = false;
			lblStatus.Text = QuateRia.Properties.Resources.msgOptimizationRequiredStatus;
		}
		
		/// <summary>
		/// Place a focus on the root menu to determine validity of data.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RootMenuClick(object sender, System.EventArgs e)
		{
			this.lblMaterialName.Focus();
		}
		
		/// <summary>
		/// Opens the add-environment dialog, with addNone and removeNone around it. A copy source
		/// other than "none" or empty copies that environment; otherwise a blank one is added, and
		/// a duplicate is reported and dropped.
		/// </summary>
		private void linkAdd_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			addNone();
			AddEnv add = new AddEnv(_material.CurrentUnits.TempLabel, _material);
			add.ShowDialog();
			removeNone();
			if (add.Canceled) {
				return;
			}
				
			// Dirty and unoptimized are set before the duplicate check, so a rejected duplicate
			// still leaves both flags set.
			_isDirty = true;
			IsOptimized = false;
			if (add.CopyMoisture.ToLower() != "none" && add.CopyMoisture != "") {
				_material.CopyEnvironment(add.Moisture, add.CopyMoisture, add.Temperature);
			} else if (!_material.AddEnvironment(add.Moisture, add.Temperature)) {
				System.Windows.Forms.MessageBox.Show(Properties.Resources.errorEnvironmentExists, Properties.Resources.msgError);
				return;
			}
			
			DataBind();
			txtFatigue_Update();
			
			SetFiberMatrixConstantsVisibility();
			// Delete is offered only while more than one environment exists.
			linkDelete.Visible = _material.Environs.Count > 1;
		}
		
		/// <summary>
		/// Edits temperature and moisture of the current environment only; unlike adding, it marks
		/// the material dirty without clearing IsOptimized.
		/// </summary>
		private void linkEdit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (_material == null)
				return;
				
			AddEnv add = new AddEnv(_material.CurrentUnits.TempLabel, _material.CurrentEnviron);
			add.ShowDialog();
			if (add.Canceled) {
				return;
			}
			
			_isDirty = true;
			
			_material.CurrentEnviron.Temperature = add.Temperature;
			_material.CurrentEnviron.Moisture = QuateRia.MaterialEnvironment.MoistureFromString(add.Moisture);
			_material.CurrentEnviron.SetId();// Added this line to refresh the temperature value in the combobox
			DataBind();
		
			SetFiberMatrixConstantsVisibility();
		}
		
		private void cmbTemp_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Switching environment also sets the isotropic box from that environment's matrix
			// law, then rebinds the form.
			_material.CurrentEnviron = (MaterialEnvironment) cmbTemp.SelectedItem;
			SetFiberMatrixConstantsVisibility();
			chkKeepMatrixIsotropic.Checked = _material.CurrentEnviron.Constants.Matrix.law == MaterialConstants.Elastic.Law.Iso;
			DataBind();
		}
		
		private void linkDelete_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (_material == null)
				return;
				
			// The last environment cannot be deleted; the click returns without a message.
			if (_material.Environs.Count == 1) {
				return;
			}
			
			if (System.Windows.Forms.MessageBox.Show(this, Properties.Resources.msgEnvironmentDeleteConfirmation, "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)  
				return;

			// When an environment is deleted, environments that use it as parent still
			// reference it, so remove this assignment from every environment first
			ResetParentChildRelationships(_material.CurrentEnviron);
			
			_material.DeleteCurrentEnvironment();
			DataBind();
			
			SetFiberMatrixConstantsVisibility();
			linkDelete.Visible = _material.Environs.Count > 1;
		}
		
		/// <summary>
		/// When editing is switched off for an existing material, the user confirms resetting E33,
		/// nu13, nu23, G13, G23 and A33 of the current lamina to zero; declining turns the box back
		/// on.
		/// </summary>
		private void chkAllowEditing_CheckedChanged(object sender, System.EventArgs e)
		{
			try {
				if (_material != null & !_isNewClicked && !chkAllowEditing.Checked) {
					if (System.Windows.Forms.MessageBox.Show(this,
					                                         string.Format(QuateRia.Properties.Resources.msgFullEditLamina, "E33, v13, v23, G13, G23,", "a33"),
					                                         QuateRia.Properties.Resources.msgFullEditLaminaHeader,
					                                         System.Windows.Forms.MessageBoxButtons.YesNo ) == System.Windows.Forms.DialogResult.Yes) {
						QuateRia.MaterialConstants.Elastic Lamina = _material.CurrentEnviron.Constants.Lamina;
						// With balance on, the law is switched to Ortho during the reset and to
						// OrthotropicBalanced12 afterwards.
						if( chkBalanced.Checked ) {
							Lamina.law = MaterialConstants.Elastic.Law.Ortho;
						}
						// A33 is set to zero and then cloned down the chain, so each of the five
						// other constants gets its own copy of that value, not a shared object.
						Lamina.A33 = 0.0;
						
						Lamina.G23 = (QuateRia.Variation) Lamina.A33.Clone();
						Lamina.G13 = (QuateRia.Variation) Lamina.G23.Clone();
						Lamina.nu23 = (QuateRia.Variation) Lamina.G13.Clone();
						Lamina.nu13 = (QuateRia.Variation) Lamina.nu23.Clone();
						Lamina.E33 = (QuateRia.Variation) Lamina.nu13.Clone();
						
						if( chkBalanced.Checked ) {
							Lamina.law = MaterialConstants.Elastic.Law.OrthotropicBalanced12;
						}
					} else {
						chkAllowEditing.Checked = true;
					}
				}
				
				SetFormState();
			} catch ( Exception ex ) {
				HandleExceptions( ex );
			}
		}
		
		private void UpdateUnits( Units units )
		{
			// _material must not be null; there is no check here.
			_material.ConvertUnits( units );
			// Mono's environment list does not follow PropertyChanged, so the form is bound again.
			DataBind();
			txtShear_Update();
			txtFatigue_Update();
		}
		
		/// <summary>
		/// Applies Iso or Trans23 to the matrix of every environment, not only the current one, and
		/// enforces it on each. It then marks the material dirty and unoptimized.
		/// </summary>
		private void chkKeepMatrixIsotropic_CheckedChanged(object sender, System.EventArgs e)
		{
			try {
				if (_material != null) {
					MaterialConstants.Elastic.Law law;
					if( chkKeepMatrixIsotropic.Checked ) {
						law = MaterialConstants.Elastic.Law.Iso;
					} else {
						law = MaterialConstants.Elastic.Law.Trans23;
					}
										
					foreach (MaterialEnvironment env in _material.Environs)
					{
						env.Constants.Matrix.law = law;
						env.Constants.Matrix.EnforceTheLaw();
					}
					
					MatrixEditSet();
					SetFormState();
					
					_isDirty = true;
					IsOptimized = false;
				}
			} catch (Exception ex) {
				this.HandleExceptions( ex );
			}
		}

        private void btnHelpTemp_Click(object sender, System.EventArgs e)
        {
            SetHelp( "TemperatureDependence" );
        }

		private void linkClose_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try {
				// A maximized window is restored before the help topic is cleared.
				if( this.WindowState == System.Windows.Forms.FormWindowState.Maximized ) {
					this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				}
				SetHelp( string.Empty );
			} catch( Exception ex ) {
				HandleExceptions( ex );
			}
		}

		private void mnuMain_Help_GettingStarted_Click(object sender, System.EventArgs e)
		{
			this.SetHelp( "Welcome" );
		}

        private void mnuMain_Help_GeneralTab_Click(object sender, System.EventArgs e)
        {
            this.SetHelp( "General" );
        }

        private void mnuMain_Help_ConstantsTab_Click(object sender, System.EventArgs e)
        {
            this.SetHelp( "Constants" );
        }

        private void mnuMain_Help_NonLinearTab_Click(object sender, System.EventArgs e)
        {
            this.SetHelp( "NonLinear" );
        }

        private void mnuMain_Help_ApplyMatChar_Click(object sender, System.EventArgs e)
        {
            this.SetHelp( "ApplyChar" );
        }

        private void mnuMain_Help_TempDep_Click(object sender, System.EventArgs e)
        {
            this.SetHelp( "TemperatureDependence" );
        }

        private void mnuMain_Help_Weaves_Click(object sender, System.EventArgs e)
        {
            this.SetHelp( "WovenComposites" );
        }

        private void mnuMain_Help_Topics_Click(object sender, System.EventArgs e)
        {
            this.SetHelp( "Welcome" );
        }

		private void settingsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (_material == null || _material.settings == null) {
				System.Windows.Forms.MessageBox.Show(Properties.Resources.errorMaterialNull);
				return;
			}

			// The dialog works on the material's own settings object, the one whose MechErr value
			// Optimize shows in its progress text.
			frmSettings settings = new frmSettings(_material.settings);
			settings.ShowDialog();
		}

		private void mnuHelp_openBrowser_Click(object sender, EventArgs e)
		{
			try {
				string helpUrl = "https://help.example/hpfa-2026-home-enu";
				// German, Japanese and Chinese select their own help pages. Any other UI culture
				// keeps the default address.
				switch (Program.MainThread.CurrentUICulture.LCID) {
					case (int)Language.DEU:
						helpUrl = "https://help.example/hpfa-2026-home-deu";
						break;
					case (int)Language.JPN:
						helpUrl = "https://help.example/hpfa-2026-home-jpn";
						break;
					case (int)Language.CHS:
						helpUrl = "https://help.example/hpfa-2026-home-chs";
						break;
				}
				System.Diagnostics.Process.Start(helpUrl);
				
			} catch( Exception ex ) {
				System.Windows.Forms.MessageBox.Show(
					string.Format( Properties.Resources.errorHelpOpen, Environment.NewLine + ex.ToString() ),
					Properties.Resources.msgError,
					System.Windows.Forms.MessageBoxButtons.OK );
			}
		}

		private void lnkDelamStiffUnit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Windows.Forms.MessageBox.Show(Properties.Resources.msgDelamStiffUnit);
		}

		private void lnkDelamGCUnit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Windows.Forms.MessageBox.Show( Properties.Resources.msgDelamGCUnit);
		}

		private void lnkDelamGiCUnit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The GiC link shows the same unit message as the GC link.
			lnkDelamGCUnit_LinkClicked(sender, e);
		}
		
		private void resetMaterialType(Material material) {
			// Both types are set to the first combo entry.
			cmbFiberType.SelectedIndex = 0;
			cmbMatrixType.SelectedIndex = 0;
			
			// Both combos must hold at least one entry, of types FiberSystem and MatrixSystem, for
			// these casts to work.
			material.FiberType = (FiberSystem)cmbFiberType.SelectedItem;
			material.MatrixType = (MatrixSystem)cmbMatrixType.SelectedItem;
		}
	}
}
