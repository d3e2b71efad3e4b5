/*
 * Keeps the main form's controls in step with the loaded material, the worker thread and the
 * chosen unit set, and handles several of the form's buttons and text fields. SetFormState is the
 * central pass. It locks inputs while a worker thread is alive; otherwise it enables them by
 * whether a material is loaded and of which kind. It then calls MatrixEditSet and LaminaEditSet
 * for read-only states and can reload the unit selection, which reaches SetUnitLabels. Applying
 * characteristics loads default constants from resource XML while the material is in the first
 * unit set, then converts back to the selected units. The shear stress-strain curve moves as text:
 * txtShear_Update writes it, GetStressStrainPoints parses it when the box is left, and
 * btnShowCurve_Click plots it in one reused window whose handle is kept in _ptrCurve.
 */
using System;

namespace QuateRia
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs in two passes. First, every listed input is set from !isSaving. Then, only when no
        /// worker thread is alive, each input is set again from whether a material is loaded and of
        /// which kind. With saved_units true, the unit combo is also reset from the stored
        /// configuration. Any exception is passed to HandleExceptions instead of escaping to the
        /// caller.
        /// </summary>
        private void SetFormState(bool saved_units)
        {
            try
            {
                // A worker thread that exists and is alive counts as a save in progress; a null or
                // finished thread does not.
                bool isSaving = this._workerThread != null && this._workerThread.IsAlive;
                // A fresh EvnoliaConfig supplies the CellType and UnitSet values read further
                // down.
                EvnoliaConfig evnoliaConfig = new EvnoliaConfig();
                this.txtPlyT.Enabled = !isSaving;
                this.grpTemp.Enabled = !isSaving;
                this.txtDensity.Enabled = !isSaving;
                this.cmbTemp.Enabled = !isSaving;
                this.settingsToolStripMenuItem.Enabled = !isSaving;
                this.mnuMain_File_SaveAs.Enabled = !isSaving;
                this.mnuMain_File_Save.Enabled = !isSaving;
                this.mnuMain_File_Optimize.Enabled = !isSaving;
                this.txtFVF.Enabled = !isSaving;
                this.mnuMain_Help.Enabled = !isSaving;
                this.mnuMain_File.Enabled = !isSaving;
                this.chkConvertOnChange.Enabled = !isSaving;
                this.mnuMain_File_Close.Enabled = !isSaving;
                this._isFormEnabled = !isSaving;
                this.btnApplyCharacteristics.Enabled = !isSaving;
                this.tabMaterial.Enabled = !isSaving;
                this.cmbMatrixType.Enabled = !isSaving;
                this.cmbFiberType.Enabled = !isSaving;
                this.cmbUnits.Enabled = !isSaving;
                this.txtMaterialName.Enabled = !isSaving;
                // When no worker is alive, the values just set are all overwritten, so the
                // material check below, not the thread check, decides the final state.
                if (!isSaving)
                {
                    bool hasMaterial = this._material != null;
                    // The Help and File menus are forced back on, so they stay usable even when no
                    // material is loaded.
                    this.mnuMain_Help.Enabled = true;
                    this.mnuMain_File.Enabled = true;
                    this.txtMaterialName.Enabled = hasMaterial;
                    this.cmbUnits.Enabled = hasMaterial;
                    this.cmbFiberType.Enabled = hasMaterial;
                    this.cmbMatrixType.Enabled = hasMaterial;
                    this.tabMaterial.Enabled = hasMaterial;
                    this.btnApplyCharacteristics.Enabled = hasMaterial;
                    this._isFormEnabled = hasMaterial;
                    this.mnuMain_File_Close.Enabled = hasMaterial;
                    this.chkConvertOnChange.Enabled = hasMaterial;
                    this.txtFVF.Enabled = hasMaterial;
                    this.mnuMain_File_Optimize.Enabled = hasMaterial;
                    this.mnuMain_File_Save.Enabled = hasMaterial;
                    this.mnuMain_File_SaveAs.Enabled = hasMaterial;
                    this.settingsToolStripMenuItem.Enabled = hasMaterial;
                    this.cmbTemp.Enabled = hasMaterial;
                    this.txtDensity.Enabled = hasMaterial;
                    this.txtPlyT.Enabled = hasMaterial;
                    // Chained assignments run right to left: linkDelete.Visible gets the test
                    // result first, then linkAdd.Enabled and grpTemp.Enabled take that same value.
                    // linkDelete.Visible is narrowed again below when a material exists.
                    this.grpTemp.Enabled = (this.linkAdd.Enabled = (this.linkDelete.Visible = (this._material != null)));
                    // With no material, the structure and strength unit labels are emptied and the
                    // status line shows the create prompt from resources.
                    if (this._material == null)
                    {
                        this.lblMicrostructure.Text = string.Empty;
                        this.lblStatus.Text = global::QuateRia.Properties.Resources.msgFileMenuCreate;
                        this.notrans_lblWStr1.Text = (this.notrans_lblWStr2.Text = (this.notrans_lblWStr3.Text = string.Empty));
                        this.notrans_lblStrUnit1.Text = (this.notrans_lblStrUnit2.Text = (this.notrans_lblStrUnit3.Text = string.Empty));
                    }
                    else
                    {
                        // _isCanceled picks the status text: a cancelled run shows the
                        // optimization failure message instead of the save prompt.
                        if (!this._isCanceled)
                        {
                            this.lblStatus.Text = global::QuateRia.Properties.Resources.msgFileMenuSave;
                        }
                        else
                        {
                            this.lblStatus.Text = global::QuateRia.Properties.Resources.errorOptimizationFailure;
                        }
                        this.lblMicrostructure.Text = this._material.MaterialType;
                        // Edit states are set before the Weave branch below, which then makes
                        // S22plus, S22minus and S23 read-only for Weave materials; for other
                        // materials the editable state LaminaEditSet gives them stands.
                        this.MatrixEditSet();
                        this.LaminaEditSet();
                        // The delete link needs both a temperature-dependent material and a
                        // selected temperature; SelectedIndex is -1 when nothing is selected.
                        this.linkDelete.Visible = (this._material.IsTemperatureDependent() && this.cmbTemp.SelectedIndex >= 0);
                        this.cmbTemp.Enabled = true;
                        this.grpTemp.Visible = (this.linkAdd.Enabled = true);
                        if (this._material.IsTemperatureDependent())
                        {
                            this.btnShowCurve.Enabled = false;
                        }
                        // Weave and non-Weave materials get opposite settings for the reference
                        // temperature box, the weave groups, the allow-editing check box and the
                        // nonlinear fiber group.
                        if (this._material is Weave)
                        {
                            this.txtRefTemp.Enabled = false;
                            this.grpWeaveGeometry.Enabled = true;
                            this.grpWeaveStrengths.Enabled = (this.chkAllowEditing.Visible = true);
                            this.grpWeaveDeg.Enabled = true;
                            this.txtLaminaS23.ReadOnly = true;
                            this.txtLaminaS23.TabStop = false;
                            // For Weave, the curve button depends on the configured cell type: off
                            // for LINEAR_QUAD, on for any other value.
                            if (evnoliaConfig.CellType == (int)FELinearElement.CellType.LINEAR_QUAD)
                            {
                                this.btnShowCurve.Enabled = false;
                            }
                            else
                            {
                                this.btnShowCurve.Enabled = true;
                            }
                            this.txtLaminaS22plus.ReadOnly = (this.txtLaminaS22minus.ReadOnly = (this.txtLaminaS23.ReadOnly = true));
                            this.txtLaminaS22plus.TabStop = (this.txtLaminaS22minus.TabStop = (this.txtLaminaS23.TabStop = false));
                            this.grpNLElasticFiber.Visible = false;
                        }
                        else
                        {
                            this.txtRefTemp.Enabled = true;
                            this.grpWeaveGeometry.Enabled = (this.grpWeaveStrengths.Enabled = (this.chkAllowEditing.Visible = false));
                            this.grpWeaveDeg.Enabled = false;
                            this.btnShowCurve.Enabled = true;
                            this.grpNLElasticFiber.Visible = true;
                        }
                        // The fracture and nonlinear fiber inputs are usable only for Uni
                        // materials.
                        foreach (System.Windows.Forms.Control control in this.gbFracMatrix.Controls)
                        {
                            control.Enabled = (this._material is Uni);
                        }
                        foreach (System.Windows.Forms.Control control in this.gbFracFiber.Controls)
                        {
                            control.Enabled = (this._material is Uni);
                        }
                        foreach (System.Windows.Forms.Control control in this.grpNLElasticFiber.Controls)
                        {
                            control.Enabled = (this._material is Uni);
                        }
                    }
                    this.mnuMain_Cancel.Visible = (this._workerThread != null && this._workerThread.IsAlive);
                    // _isNewClicked is a one-shot flag, cleared on the first pass that finds it
                    // set.
                    if (this._isNewClicked)
                    {
                        this._isNewClicked = false;
                    }
                    // When Program.LanraDor is false, the fracture, delamination and laminate tabs
                    // are removed and the nonlinear fiber group is hidden, even if the non-Weave
                    // branch above showed it. SetUnitLabels checks for these tab pages, so
                    // removing them also stops it filling the fracture and delamination unit
                    // labels.
                    if (!Program.LanraDor)
                    {
                        this.tabMaterial.TabPages.Remove(this.tabFracture);
                        this.tabMaterial.TabPages.Remove(this.tabDelam);
                        this.tabMaterial.TabPages.Remove(this.tabLaminate);
                        this.grpNLElasticFiber.Visible = false;
                    }
                    // SetupGeneralTab and DataBind run after the tab and edit states are settled;
                    // the combo selections they leave are then copied back onto the material.
                    this.SetupGeneralTab();
                    this.DataBind();
                    if (this._material != null)
                    {
                        // The material takes its fiber and matrix systems from the combos, so the
                        // combo selection replaces what the material held before.
                        this._material.FiberType = (FiberSystem)this.cmbFiberType.SelectedItem;
                        this._material.MatrixType = (MatrixSystem)this.cmbMatrixType.SelectedItem;
                        if (saved_units)
                        {
                            // UnitSet is stored one-based while SelectedIndex is zero-based:
                            // UnitSet 2 selects index 1. Setting SelectedIndex to a new value
                            // raises SelectedIndexChanged, which runs
                            // cmbUnits_SelectedIndexChanged and may convert the material. The
                            // explicit SetUnitLabels call then covers the case where the index did
                            // not change and no event fired.
                            this.cmbUnits.SelectedIndex = evnoliaConfig.UnitSet - 1;
                            this.SetUnitLabels((Units)this.cmbUnits.SelectedItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.HandleExceptions(ex);
            }
        }

        /// <summary>
        /// Sets the read-only and tab-stop state of the lamina property boxes by material kind. For
        /// Weave, chkAllowEditing opens A33, V23, E33, V13, G13 and G23, and chkBalanced then locks
        /// V23 and G23 again; without chkAllowEditing all six are locked. For other materials, A33,
        /// E33, V13, G13 and G23 are locked while V23, S22plus, S22minus and S23 are opened. In the
        /// Weave cases the strength boxes are left to the caller. Each ReadOnly change is paired
        /// with TabStop, so locked boxes are skipped by the Tab key.
        /// </summary>
        private void LaminaEditSet()
        {
            if (this._material is Weave)
            {
                if (this.chkAllowEditing.Checked)
                {
                    this.txtLaminaA33.ReadOnly = (this.txtLaminaV23.ReadOnly = false);
                    this.txtLaminaE33.ReadOnly = (this.txtLaminaV13.ReadOnly = (this.txtLaminaG13.ReadOnly = (this.txtLaminaG23.ReadOnly = false)));
                    this.txtLaminaA33.TabStop = (this.txtLaminaV23.TabStop = true);
                    this.txtLaminaE33.TabStop = (this.txtLaminaV13.TabStop = (this.txtLaminaG13.TabStop = (this.txtLaminaG23.TabStop = true)));
                    if (this.chkBalanced.Checked)
                    {
                        this.txtLaminaV23.ReadOnly = (this.txtLaminaG23.ReadOnly = true);
                        this.txtLaminaV23.TabStop = (this.txtLaminaG23.TabStop = false);
                        return;
                    }
                }
                else
                {
                    this.txtLaminaV23.ReadOnly = (this.txtLaminaA33.ReadOnly = true);
                    this.txtLaminaE33.ReadOnly = (this.txtLaminaV13.ReadOnly = (this.txtLaminaG13.ReadOnly = (this.txtLaminaG23.ReadOnly = true)));
                    this.txtLaminaV23.TabStop = (this.txtLaminaA33.TabStop = false);
                    this.txtLaminaE33.TabStop = (this.txtLaminaV13.TabStop = (this.txtLaminaG13.TabStop = (this.txtLaminaG23.TabStop = false)));
                    return;
                }
            }
            else
            {
                this.txtLaminaA33.ReadOnly = true;
                this.txtLaminaE33.ReadOnly = (this.txtLaminaV13.ReadOnly = (this.txtLaminaG13.ReadOnly = (this.txtLaminaG23.ReadOnly = true)));
                this.txtLaminaA33.TabStop = false;
                this.txtLaminaE33.TabStop = (this.txtLaminaV13.TabStop = (this.txtLaminaG13.TabStop = (this.txtLaminaG23.TabStop = false)));
                this.txtLaminaS22plus.ReadOnly = (this.txtLaminaS22minus.ReadOnly = (this.txtLaminaS23.ReadOnly = false));
                this.txtLaminaV23.ReadOnly = false;
                this.txtLaminaV23.TabStop = true;
                this.txtLaminaS22plus.TabStop = (this.txtLaminaS22minus.TabStop = (this.txtLaminaS23.TabStop = true));
            }
        }

        /// <summary>
        /// With chkKeepMatrixIsotropic checked, nine matrix boxes become read-only and leave the
        /// tab order. Unchecked, only V23, E22, A22 and G12 are opened. E33, V13, G13, G23 and A33
        /// keep whatever state they had, so they stay read-only after an earlier checked pass.
        /// </summary>
        private void MatrixEditSet()
        {
            if (this.chkKeepMatrixIsotropic.Checked)
            {
                this.txtMatrixE22.ReadOnly = (this.txtMatrixE33.ReadOnly = (this.txtMatrixV13.ReadOnly = (this.txtMatrixV23.ReadOnly = (this.txtMatrixG13.ReadOnly = (this.txtMatrixG23.ReadOnly = (this.txtMatrixA22.ReadOnly = (this.txtMatrixA33.ReadOnly = (this.txtMatrixG12.ReadOnly = true))))))));
                this.txtMatrixE22.TabStop = (this.txtMatrixE33.TabStop = (this.txtMatrixV13.TabStop = (this.txtMatrixV23.TabStop = (this.txtMatrixG13.TabStop = (this.txtMatrixG23.TabStop = (this.txtMatrixA22.TabStop = (this.txtMatrixA33.TabStop = (this.txtMatrixG12.TabStop = false))))))));
                return;
            }
            this.txtMatrixV23.ReadOnly = (this.txtMatrixE22.ReadOnly = (this.txtMatrixA22.ReadOnly = false));
            this.txtMatrixG12.ReadOnly = false;
            this.txtMatrixV23.TabStop = (this.txtMatrixE22.TabStop = (this.txtMatrixA22.TabStop = true));
            this.txtMatrixG12.TabStop = true;
        }

        /// <summary>
        /// Writes the unit captions of a Units object onto the form's labels. One stress caption is
        /// shared by twelve labels. The maximum-stress header title-cases it, so "psi" gives "S
        /// (Psi)". Fracture and delamination captions are written only while their tab pages are
        /// present, and any exception goes to HandleExceptions.
        /// </summary>
        private void SetUnitLabels(Units units)
        {
            try
            {
                this.notrans_lblLaminaUnits1.Text = (this.notrans_lblLaminaUnits3.Text = (this.notrans_lblFiberUnits1.Text = (this.notrans_lblFiberUnits3.Text = (this.notrans_lblMatrixUnits1.Text = (this.notrans_lblMatrixUnits3.Text = (this.notrans_lblStrUnit1.Text = (this.notrans_lblStrUnit2.Text = (this.notrans_lblStrUnit3.Text = (this.notrans_lblWStr1.Text = (this.notrans_lblWStr2.Text = (this.notrans_lblWStr3.Text = units.StressLabel)))))))))));
                this.notrans_lblMaxStress.Text = "S (" + System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(units.StressLabel) + ")";
                this.notrans_lblPlyTUnit.Text = units.LengthLabel;
                // The fourth unit labels are emptied as text; for K and R, their Image carries the
                // temperature unit instead.
                this.notrans_lblLaminaUnits4.Text = (this.notrans_lblFiberUnits4.Text = (this.notrans_lblMatrixUnits4.Text = string.Empty));
                string temp_label = units.TempLabel;
                // Only "K" and "R" are handled: each selects its own triangle image and
                // reference-temperature caption. Any other TempLabel leaves the images and that
                // caption as they were.
                if (!(temp_label == "K"))
                {
                    if (temp_label == "R")
                    {
                        this.notrans_lblLaminaUnits4.Image = (this.notrans_lblFiberUnits4.Image = (this.notrans_lblMatrixUnits4.Image = global::QuateRia.Properties.Resources._1triangleR));
                        this.notrans_lblRefTempUnit.Text = "R";
                    }
                }
                else
                {
                    this.notrans_lblLaminaUnits4.Image = (this.notrans_lblFiberUnits4.Image = (this.notrans_lblMatrixUnits4.Image = global::QuateRia.Properties.Resources._1triangleK));
                    this.notrans_lblRefTempUnit.Text = "K";
                }
                this.notrans_lblDensityUnit.Text = units.DensityLabel;
                if (this.tabMaterial.TabPages.Contains(this.tabFracture))
                {
                    this.notrans_lblMatrixEnergyUnit.Text = (this.notrans_lblFiberEnergyUnit.Text = units.PlyEnergyLabel);
                }
                if (this.tabMaterial.TabPages.Contains(this.tabDelam))
                {
                    this.notrans_lnkDelamGCUnit.Text = (this.notrans_lnkDelamGiCUnit.Text = units.CohEnergyLabel);
                    this.notrans_lblDelamStrengthUnit.Text = units.StressLabel;
                    this.notrans_lnkDelamStiffUnit.Text = units.CohStiffLabel;
                    this.notrans_lblDelamd2iUnit.Text = (this.notrans_lblDelamdmfdm0Unit.Text = units.LengthLabel);
                }
            }
            catch (Exception ex)
            {
                this.HandleExceptions(ex);
            }
        }

        /// <summary>
        /// Captions always follow the new selection. With a material loaded, chkConvertOnChange
        /// decides between passing the new units to UpdateUnits and only assigning CurrentUnits
        /// without calling UpdateUnits. With no material, only the captions change.
        /// </summary>
        private void cmbUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.SetUnitLabels((Units)this.cmbUnits.SelectedItem);
                if (this._material != null)
                {
                    if (this.chkConvertOnChange.Checked)
                    {
                        this.UpdateUnits((Units)this.cmbUnits.SelectedItem);
                    }
                    else
                    {
                        this._material.CurrentUnits = (Units)this.cmbUnits.SelectedItem;
                    }
                }
            }
            catch (Exception ex)
            {
                this.HandleExceptions(ex);
            }
        }

        /// <summary>
        /// After a Yes confirmation, replaces the current environment's constants with defaults
        /// from resource XML chosen by the fiber and matrix codes. The material is first moved to
        /// Units.units[0] and moved back to the selected units both at the end and on the
        /// unknown-fiber return. The defaults are therefore loaded while units[0] is in force.
        /// </summary>
        private void btnApplyCharacteristics_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Windows.Forms.MessageBox.Show(this, global::QuateRia.Properties.Resources.msgConstantsOverwrite, global::QuateRia.Properties.Resources.msgConstantsOverwriteConfirmation, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The isotropic box is switched on before loading; only the TPP and BMI
                    // branches below clear it, so any other matrix code ends with it checked.
                    if (!this.chkKeepMatrixIsotropic.Checked)
                    {
                        this.chkKeepMatrixIsotropic.Checked = true;
                    }
                    this.UpdateUnits(Units.units[0]);
                    int matrixType = System.Convert.ToInt32(this.cmbMatrixType.SelectedValue);
                    int fiberType = System.Convert.ToInt32(this.cmbFiberType.SelectedValue);
                    // SelectedValue is compared, as an int, with each system's ISys code. Fibers
                    // are tried as CFL, CFI, CFH, GF and KF in turn. Each recognised fiber loads
                    // its own XML for the fiber defaults, and when the matrix is TSP, the same XML
                    // also supplies the matrix defaults.
                    if (fiberType != FiberSystem.CFL.ISys)
                    {
                        if (fiberType != FiberSystem.CFI.ISys)
                        {
                            if (fiberType != FiberSystem.CFH.ISys)
                            {
                                if (fiberType != FiberSystem.GF.ISys)
                                {
                                    if (fiberType != FiberSystem.KF.ISys)
                                    {
                                        // An unrecognised fiber code stops here, before any
                                        // default constants are loaded, in the selected units.
                                        System.Windows.Forms.MessageBox.Show(this, string.Format(global::QuateRia.Properties.Resources.msgUnknownMaterialTypeValue, global::QuateRia.Properties.Resources.msgUnknownMaterialType, this.cmbFiberType.SelectedValue.ToString()), global::QuateRia.Properties.Resources.msgUnknownMaterialType, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                        // Before returning, the material is moved back from
                                        // units[0] to the selected units.
                                        this.UpdateUnits((Units)this.cmbUnits.SelectedItem);
                                        return;
                                    }
                                    this._material.CurrentEnviron.Constants.SetFiberDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlKFRP);
                                    if (matrixType == MatrixSystem.TSP.ISys)
                                    {
                                        this._material.CurrentEnviron.Constants.SetMatrixDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlKFRP);
                                    }
                                }
                                else
                                {
                                    this._material.CurrentEnviron.Constants.SetFiberDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlGFRP);
                                    if (matrixType == MatrixSystem.TSP.ISys)
                                    {
                                        this._material.CurrentEnviron.Constants.SetMatrixDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlGFRP);
                                    }
                                }
                            }
                            else
                            {
                                this._material.CurrentEnviron.Constants.SetFiberDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlCarbonHigh);
                                if (matrixType == MatrixSystem.TSP.ISys)
                                {
                                    this._material.CurrentEnviron.Constants.SetMatrixDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlCarbonHigh);
                                }
                            }
                        }
                        else
                        {
                            this._material.CurrentEnviron.Constants.SetFiberDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlCarbonMedium);
                            if (matrixType == MatrixSystem.TSP.ISys)
                            {
                                this._material.CurrentEnviron.Constants.SetMatrixDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlCarbonMedium);
                            }
                        }
                    }
                    else
                    {
                        this._material.CurrentEnviron.Constants.SetFiberDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlCarbonLow);
                        if (matrixType == MatrixSystem.TSP.ISys)
                        {
                            this._material.CurrentEnviron.Constants.SetMatrixDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlCarbonLow);
                        }
                    }
                    // TPP and BMI load matrix defaults from their own XML after the fiber defaults
                    // and clear the isotropic box. TSP was handled with the fiber, and any other
                    // matrix code loads no matrix defaults. Example: fiber GF with matrix TPP
                    // loads notrans_xmlGFRP for the fiber only, then notrans_xmlThermoplasticResin
                    // for the matrix.
                    if (matrixType != MatrixSystem.TSP.ISys)
                    {
                        if (matrixType != MatrixSystem.TPP.ISys)
                        {
                            if (matrixType == MatrixSystem.BMI.ISys)
                            {
                                this.chkKeepMatrixIsotropic.Checked = false;
                                this._material.CurrentEnviron.Constants.SetMatrixDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlBMI);
                            }
                        }
                        else
                        {
                            this.chkKeepMatrixIsotropic.Checked = false;
                            this._material.CurrentEnviron.Constants.SetMatrixDefaultValues(global::QuateRia.Properties.Resources.notrans_xmlThermoplasticResin);
                        }
                    }
                    this.UpdateUnits((Units)this.cmbUnits.SelectedItem);
                    this._material.FiberType = (FiberSystem)this.cmbFiberType.SelectedItem;
                    this._material.MatrixType = (MatrixSystem)this.cmbMatrixType.SelectedItem;
                }
            }
            catch (Exception ex)
            {
                this.HandleExceptions(ex);
            }
        }

        /// <summary>
        /// Plots the shear stress-strain points in one reused frmXYPlot window. A null list does
        /// nothing, and fewer than two points shows an error and no plot. Two to ten points show a
        /// warning but still plot, and eleven or more plot without a message.
        /// </summary>
        private void btnShowCurve_Click(object sender, System.EventArgs e)
        {
            try
            {
                var points = this._material.CurrentEnviron.s12e12;
                if (points != null)
                {
                    if (points.Count < 2)
                    {
                        System.Windows.Forms.MessageBox.Show(this, global::QuateRia.Properties.Resources.errorMinPlotPoints, global::QuateRia.Properties.Resources.msgPlotError, System.Windows.Forms.MessageBoxButtons.OK);
                    }
                    else
                    {
                        if (points.Count < 11)
                        {
                            System.Windows.Forms.MessageBox.Show(this, global::QuateRia.Properties.Resources.errorUnexpectedPlotResults, global::QuateRia.Properties.Resources.msgPlotWarning, System.Windows.Forms.MessageBoxButtons.OK);
                        }
                        frmXYPlot plot = null;
                        // _ptrCurve keeps the plot window's handle rather than a reference;
                        // IntPtr.Zero means none has been opened yet. Reading plot.Handle creates
                        // the handle so that it can be stored.
                        if (this._ptrCurve == System.IntPtr.Zero)
                        {
                            plot = new frmXYPlot(points);
                            this._ptrCurve = plot.Handle;
                            plot.SetTitles(global::QuateRia.Properties.Resources.msgStrain, global::QuateRia.Properties.Resources.msgStress);
                            plot.Show();
                        }
                        else
                        {
                            // Control.FromHandle returns null once the earlier window's handle has
                            // been destroyed, as after that window is closed, and a new window is
                            // then opened. A live window receives the new points and is refreshed,
                            // keeping its titles.
                            plot = (frmXYPlot)System.Windows.Forms.Control.FromHandle(this._ptrCurve);
                            if (plot == null)
                            {
                                plot = new frmXYPlot(points);
                                this._ptrCurve = plot.Handle;
                                plot.SetTitles(global::QuateRia.Properties.Resources.msgStrain, global::QuateRia.Properties.Resources.msgStress);
                                plot.Show();
                            }
                            else
                            {
                                plot.SetPoints(points);
                                plot.Refresh();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.HandleExceptions(ex);
            }
        }

        /// <summary>
        /// The help buttons differ only in the topic key they pass to SetHelp: General, Constants,
        /// NonLinear and ApplyChar.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            this.SetHelp("General");
        }

        private void btnHelpConstants_Click(object sender, System.EventArgs e)
        {
            this.SetHelp("Constants");
        }

        private void btnHelpNonLinear_Click(object sender, System.EventArgs e)
        {
            this.SetHelp("NonLinear");
        }

        /// <summary>
        /// Writes the material's s12e12 curve into txtShear, one point per line: stress, list
        /// separator, a space, then strain, each in four-decimal scientific notation. Example with
        /// "," as list separator: sig 150 and eps 0.012 give "1.5000E+02, 1.2000E-02". It acts only
        /// for Uni, or for Weave when the configured cell type is 1, and only with a non-null
        /// curve; otherwise the box keeps its text. GetStressStrainPoints reads this same layout
        /// back.
        /// </summary>
        public void txtShear_Update()
        {
            EvnoliaConfig evnoliaConfig = new EvnoliaConfig();
            int cellType = evnoliaConfig.CellType;
            if (this._material != null && (this._material is Uni || (this._material is Weave && cellType == 1)) && this._material.CurrentEnviron.s12e12 != null)
            {
                // The separator comes from the culture of Program.MainThread, while the numbers
                // are formatted by ToString under the calling thread's culture.
                string listSeparator = Program.MainThread.CurrentCulture.TextInfo.ListSeparator;
                // The capacity is a starting estimate of 25 characters per point; the builder
                // grows past it when needed.
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(25 * this._material.CurrentEnviron.s12e12.Count);
                foreach (StressStrainPoint stressStrainPoint in this._material.CurrentEnviron.s12e12)
                {
                    stringBuilder.Append(stressStrainPoint.sig.ToString("0.0000E+00") + listSeparator + " ");
                    stringBuilder.Append(stressStrainPoint.eps.ToString("0.0000E+00") + global::System.Environment.NewLine);
                }
                this.txtShear.Text = stringBuilder.ToString();
            }
        }

        /// <summary>
        /// On leaving the box, its text is parsed back into s12e12 under the same material test
        /// that txtShear_Update uses. Empty or rejected text stores null, which btnShowCurve_Click
        /// treats as nothing to plot.
        /// </summary>
        private void txtShear_Leave(object sender, System.EventArgs e)
        {
            EvnoliaConfig evnoliaConfig = new EvnoliaConfig();
            int cellType = evnoliaConfig.CellType;
            if (this._material is Uni || (this._material is Weave && cellType == 1))
            {
                this._material.CurrentEnviron.s12e12 = this.GetStressStrainPoints();
            }
        }

        /// <summary>
        /// Parses txtShear into stress-strain points, one pair per line with stress first. Empty
        /// text returns null. A line that does not yield exactly two numbers shows a message naming
        /// its one-based line number and returns null, so one bad line discards all points read
        /// before it. Blank lines are skipped.
        /// </summary>
        private System.Collections.Generic.List<StressStrainPoint> GetStressStrainPoints()
        {
            try
            {
                string listSeparator = global::System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                var numberFormat = global::System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
                System.Collections.Generic.List<string> separators = new System.Collections.Generic.List<string>
                {
                "\t",
                " ",
                ",",
                ";"
                };
                // A culture whose decimal separator is one of the delimiters drops it from the
                // list. With a "," decimal and ";" as list separator, "1,5 0,02" splits only on
                // the space and keeps the commas inside the numbers.
                if (separators.Contains(numberFormat.NumberDecimalSeparator))
                {
                    separators.Remove(numberFormat.NumberDecimalSeparator);
                }
                System.Collections.Generic.List<StressStrainPoint> points = new System.Collections.Generic.List<StressStrainPoint>();
                string input = this.txtShear.Text.Trim();
                if (string.IsNullOrEmpty(input))
                {
                    return null;
                }
                // "\r\n" or a bare "\n" (a multiline TextBox under Mono) breaks lines.
                string[] lines = System.Text.RegularExpressions.Regex.Split(input, "\r?\n");
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i].Trim();
                    // Doubled tabs and doubled spaces are reduced repeatedly, so "150    0.012"
                    // becomes "150 0.012" before the split.
                    while (line.Contains("\t\t"))
                    {
                        line = line.Replace("\t\t", " ");
                    }
                    while (line.Contains("  "))
                    {
                        line = line.Replace("  ", " ");
                    }
                    if (!string.IsNullOrEmpty(line))
                    {
                        // If any explicit delimiter is present, every space and tab is removed, so
                        // "1.5 , 0.02" becomes "1.5,0.02" and splits into exactly two fields.
                        // Without a delimiter, the single remaining space or tab is the separator.
                        // A decimal comma is not a delimiter.
                        if ((line.Contains(",") && separators.Contains(",")) || line.Contains(";") || (line.Contains(listSeparator) && listSeparator != numberFormat.NumberDecimalSeparator))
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
                        // All remaining delimiters act as split characters at once. Under a "."
                        // decimal culture, "150;0.012" and "150 0.012" both give two fields.
                        string separatorChars = string.Join(string.Empty, separators.ToArray());
                        string[] parts = line.Split(separatorChars.ToCharArray());
                        if (parts.Length != 2)
                        {
                            System.Windows.Forms.MessageBox.Show(this, string.Format(global::QuateRia.Properties.Resources.errorFormatDataPoints, (i + 1).ToString(), line), global::QuateRia.Properties.Resources.errorData);
                            return null;
                        }
                        try
                        {
                            string epsText = parts[1].Trim().Replace(".", numberFormat.NumberDecimalSeparator);
                            string sigText = parts[0].Trim().Replace(".", numberFormat.NumberDecimalSeparator);
                            double eps = System.Convert.ToDouble(epsText);
                            double sig = System.Convert.ToDouble(sigText);
                            points.Add(new StressStrainPoint(sig, eps));
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(this, string.Format(global::QuateRia.Properties.Resources.errorFormatDataPoints, (i + 1).ToString(), line), global::QuateRia.Properties.Resources.errorData);
                            return null;
                        }
                    }
                }
                return points;
            }
            catch (Exception ex)
            {
                this.HandleExceptions(ex);
            }
            return null;
        }

        /// <summary>
        /// Opens a fixed web address through Process.Start; any exception it raises is passed to
        /// HandleExceptions.
        /// </summary>
        private void lnkLORBEZO_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                global::System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch (Exception ex)
            {
                this.HandleExceptions(ex);
            }
        }

        private void btnHelpApplyChar_Click(object sender, System.EventArgs e)
        {
            this.SetHelp("ApplyChar");
        }
    }
}
