/*
 * Event handlers and helpers for the profile-editing dialog. A shared _canClose flag decides in
 * FormClosing whether the dialog may close. Save, Cancel and the two separator edit checks set or
 * clear it, and Save ends any open separator edit first, so those checks can veto the save before
 * validation runs. Report-section preferences become header rows in two grids, with the label in
 * cell 0, a checkbox in cell 1 and the preference key in cell 2; StoreReportPreferences reads
 * those cells back. Column widths are set through Utils.ResizeGridColumns from Resize, Layout, tab
 * Enter and the one-time Activated handler.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.Controllers;
using Xceed.Grid;
using Microsoft.Win32;
using Pelvirel.Valvestar.Core.Profiles;
using Xceed.Validation;
using Pelvirel.Valvestar.Core;
using Xceed.Grid.Queries;

namespace Pelvirel.Valvestar.UI
{
    public partial class FormEditProfile : Form
    {
        #region Event handlers

        /// <summary>
        /// Sets _canClose, then ends any open separator edit with LeaveEdit(true). The LeavingEdit
        /// handlers run at that point and may clear the flag again. Saving then needs four checks
        /// to pass: the unit controller, the validation provider on gridUnitSettings, an existing
        /// projects folder, and different decimal and group separators.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Starts as allowed; only the separator LeavingEdit handlers can turn it off before
            // the check below.
            _canClose = true;
            if (cellDecimalSeparator.IsBeingEdited)
                cellDecimalSeparator.LeaveEdit(true);
            if (cellGroupSeparator.IsBeingEdited)
                cellGroupSeparator.LeaveEdit(true);
            // False here means a separator handler refused the value and has already shown its
            // warning, so the validation block and a second message are skipped.
            if (_canClose)
            {
                //Validate data
                if (_unitController.Validate() &&
                    validationProvider1.Validate(gridUnitSettings, true, false) &&
                    Directory.Exists(Convert.ToString(cellProjectsPath.Value)) &&
                    cellDecimalSeparator.Value.ToString() != cellGroupSeparator.Value.ToString())
                {
                    // The profile is updated before DialogResult is set, so it already holds the
                    // edited values when the dialog closes with OK.
                    UpdateProfile();
                    _canClose = true;
                    // Save closes the dialog only here, after its checks passed.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // The folder test is repeated only to pick the message: a missing projects
                    // folder gets an error, and any other failed check gets the generic warning.
                    if(!Directory.Exists(Convert.ToString(cellProjectsPath.Value)))
                        MessageBox.Show(Core.Utils.GetResourceString("InvalidProjectFolder"), this.Text, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(Core.Utils.GetResourceString("InvalidValues"), this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // FormClosing cancels every close attempt until Save or Cancel sets the flag
                    // again.
                    _canClose = false;
                }
            }
        }

        /// <summary>
        /// When focus leaves the paths grid during an edit of the projects path, the edit ends, and
        /// the folder-exists result is the value passed to LeaveEdit.
        /// </summary>
        private void gridControlPaths_Leave(object sender, EventArgs e)
        {
            if (cellProjectsPath.IsBeingEdited)
                cellProjectsPath.LeaveEdit(Directory.Exists(Convert.ToString(cellProjectsPath.Value)));
        }

        /// <summary>
        /// Cancels every close request, including the window's close button, while _canClose is
        /// false.
        /// </summary>
        private void FormEditProfile_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !_canClose;
        }

        /// <summary>
        /// Cancel only lifts the close block; nothing is written to the profile here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _canClose = true;
        }

        /// <summary>
        /// Compares the new decimal separator with the group separator as strings. For example, "."
        /// against "." is refused: the edit is cancelled and the dialog is kept open.
        /// </summary>
        private void cellDecimalSeparator_LeavingEdit(object sender, LeavingEditEventArgs e)
        {
            if (e.NewValue.ToString() == cellGroupSeparator.Value.ToString())
            {
                MessageBox.Show(Core.Utils.GetResourceString("SameSeparators"),
                    this.Text.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Cancelling keeps the cell in edit, so the duplicate value never reaches
                // cellDecimalSeparator.Value.
                e.Cancel = true;
                _canClose = false;
            }
        }
        
        /// <summary>
        /// Mirror of the decimal-separator check, run when the group separator is edited.
        /// </summary>
        private void cellGroupSeparator_LeavingEdit(object sender, LeavingEditEventArgs e)
        {
            if (e.NewValue.ToString() == cellDecimalSeparator.Value.ToString())
            {
                MessageBox.Show(Core.Utils.GetResourceString("SameSeparators"),
                    this.Text.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                _canClose = false;
            }
        }

        /// <summary>
        /// Shared resize handler for grids whose first column is the reference passed to
        /// ResizeGridColumns; ResizeGrids also calls it for several other grids.
        /// </summary>
        private void gridControlGeneral_Resize(object sender, EventArgs e)
        {
            if (sender != null && sender is GridControl)
            {
                GridControl grid = sender as GridControl;
                // Resize Grid columns
                Utils.ResizeGridColumns(grid, grid.Columns[0].VisibleIndex);
            }
        }

        /// <summary>
        /// Detaches itself first, so this runs only on the first activation. The preset handler is
        /// attached here rather than earlier, so index changes made while the form is set up do not
        /// trigger it.
        /// </summary>
        private void FormEditProfile_Activated(object sender, EventArgs e)
        {
            // Edit-form was activated
            this.Activated -= FormEditProfile_Activated;
            // attach SelectedIndexChangedEvent to UnitsPresets-combobox
            this.comboBoxUnitsPresets.SelectedIndexChanged += comboBoxUnitsPresets_SelectedIndexChanged;
            // Resize grids with forced layout
            ResizeGrids();
        }

        /// <summary>
        /// Calls each grid's resize handler directly, passing that grid as sender. The handlers
        /// that compare sender with their own grid return early if they are given a different one.
        /// </summary>
        private void ResizeGrids()
        {
            // The general-info grid uses gridGenInfo_Resize, which sizes against two columns,
            // column7 and column8.
            gridGenInfo_Resize(gridControlGeneral, EventArgs.Empty);
            gridControlGeneral_Resize(gridControlOptions, EventArgs.Empty);
            gridControlGeneral_Resize(gridUnitSettings, EventArgs.Empty);
            // The user grid sizes against column6 and column5.
            gridUserInfo_Resize(gridControlUser, EventArgs.Empty);
            gridControlGeneral_Resize(gridControlVolumeFlow, EventArgs.Empty);
            gridControlGeneral_Resize(gridReportSectAddit, EventArgs.Empty);
            gridControlGeneral_Resize(gridReportSectMain, EventArgs.Empty);
            gridInspections_Resize(gridInspections, EventArgs.Empty);
            gridCertificates_Resize(gridCertificates, EventArgs.Empty);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Switching presets writes the current grid values into the profile before the new
        /// selection is applied. _selectedUnits is only reassigned after UpdateProfile returns, so
        /// during that call it still holds the previous preset. The new preset then goes to
        /// SetupUnitsInfo and UpdateUnitsInfo, in that order.
        /// </summary>
        private void comboBoxUnitsPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // store selected Units
            UnitsByStandard orgUnitsByStandard = Utils.GetSelectedValueFromCombo<UnitsByStandard>(comboBoxUnitsPresets);
            // 1. update current profile (get edited values from grid)
            UpdateProfile();
            // 2. setup grid with new selection
            _selectedUnits = orgUnitsByStandard;
            // 4. set new values for the Grid
            SetupUnitsInfo(_selectedUnits);
            // 3. Update controller (so the values grid shows correct units)
            UpdateUnitsInfo(_selectedUnits);
        }

        /// <summary>
        /// Copies the checkbox state into the profile option on each change, rather than waiting
        /// for Save.
        /// </summary>
        void DefaultCdtpValue_Changed(object sender, EventArgs e)
        {
            _profile.Options.DefaultCdtpSelected = Utils.IsCellChecked((Cell)defaultCdtpValueCell);
        }

        /// <summary>
        /// Loads the default inspections and certificates before binding, so both grids show the
        /// freshly loaded lists.
        /// </summary>
        private void FillInspectionsCertificatesGrids(int lcid)
        {
            _profile.InspectionsCertificatesPreferences.LoadDefaultsFromDatabase();

            // Inspections - Certificates
            gridInspections.DataSource = _profile.InspectionsCertificatesPreferences.Inspections;
            gridCertificates.DataSource = _profile.InspectionsCertificatesPreferences.Certificates;
        }

        /// <summary>
        /// Builds one header row for each report preference. A key starting with '_' goes to the
        /// main-section grid with that character dropped from the resource name, so "_X" looks up
        /// "Reports.X.Tag". Other keys go to the additional grid as "Reports.&lt;key&gt;.Tag",
        /// except the five drawing and nameplate keys, which use "Reports.&lt;key&gt;". The
        /// "Detail" label joins two resource strings with a space.
        /// </summary>
        private void FillReportPreferencesGrids()
        {
            GridControl grid;             // grid
            string propertyName;          // name for label
            ValueRow row;                 // row
            foreach(KeyValuePair<string, bool> kv in _profile.ReportPreferences)
            {
                // main or additional section ?
                if(kv.Key[0] == '_')
                {
                    grid = this.gridReportSectMain;
                    propertyName = "Reports." + kv.Key.Substring(1) + ".Tag";
                }
                else
                {
                    grid = this.gridReportSectAddit;
                    // Special cases: ColoredDrawing, StandardDrawing, NameplateASME, NameplateDIN, NameplateWorld
                    if (kv.Key == "ColoredDrawing" || kv.Key == "StandardDrawing" || kv.Key == "NameplateASME" ||
                        kv.Key == "NameplateDIN" || kv.Key == "NameplateWorld")
                        propertyName = "Reports." + kv.Key;      //<-- no ".Tag"-extension for only label
                    else
                        propertyName = "Reports." + kv.Key + ".Tag"; // string-xml-name of the label
                }
                // create value row
                row = new ValueRow();
                // Fixed row height for each preference row.
                row.Height = 22;            // set height
                grid.HeaderRows.Add(row);
                // set names
                if (kv.Key == "Detail")     // special case: Detail
                    row.Cells[0].Value = 
                        Core.Utils.GetResourceString("Reports.xrTableCell9") + " " + Core.Utils.GetResourceString("FormProject.groupBox2"); 
                else                        // all the rest
                    row.Cells[0].Value = Core.Utils.GetResourceString(propertyName);
                // The label cell cannot become current, so navigation lands on the checkbox cell.
                row.Cells[0].CanBeCurrent = false;

                // set checkbox
                Utils.SetupCheckBoxCell(row.Cells[1], kv.Value, (EventHandler)null);
                // row key = section control-name
                row.Cells[2].Value = kv.Key;
            }
            // set CheckBox status for 'All'-checkBox
            Utils.SetReportOptionsGroupCheckBoxState(gridReportSectMain, this.checkBoxMainSections, 
                new EventHandler(this.checkBoxMainSections_CheckedChanged));
            // Both group checkboxes share checkBoxMainSections_CheckedChanged, which uses the
            // sender to pick the grid it updates.
            Utils.SetReportOptionsGroupCheckBoxState(gridReportSectAddit, this.checkBoxAdditionalSections, 
                new EventHandler(this.checkBoxMainSections_CheckedChanged));
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sets every row's checkbox in the chosen grid to the group checkbox state. The main grid
        /// is the default; the additional grid is used only when the sender is
        /// checkBoxAdditionalSections.
        /// </summary>
        private void checkBoxMainSections_CheckedChanged(object sender, EventArgs e)
        {
            GridControl grid = this.gridReportSectMain;
            // main or additional ?
            if (sender == (object)this.checkBoxAdditionalSections)
                grid = this.gridReportSectAddit;
            // change checkbox of all sections
            foreach (ValueRow r in grid.HeaderRows)
            {
                // The sender is cast to CheckBox, so only checkbox controls may be wired to this
                // handler.
                Utils.SetupCheckBoxCell(r.Cells[1], ((CheckBox)sender).Checked);
            }
        }

        /// <summary>
        /// Reverse of FillReportPreferencesGrids: the key stored in cell 2 goes back unchanged,
        /// including its '_' prefix, and cell 1's value is cast to bool.
        /// </summary>
        private void StoreReportPreferences(GridControl grid)
        {
            foreach (ValueRow r in grid.HeaderRows)
            {
                // Cell 1 is expected to hold a bool, as set by SetupCheckBoxCell; the key is read
                // with "as string".
                _profile.ReportPreferences.Add(r.Cells[2].Value as string, (bool)r.Cells[1].Value);
            }
        }

        /// <summary>
        /// Rolls back uncommitted changes to the custom inspections before the dialog opens. OK
        /// commits the changes and rebinds the grid; any other result rolls back again. The true
        /// argument opens the shared dialog for inspections.
        /// </summary>
        private void buttonEditCustomInspections_Click(object sender, EventArgs e)
        {
            using (FormCustomInspections formCustomInsp = new FormCustomInspections())
            {
                _profile.InspectionsCertificatesPreferences.CustomInspections.Rollback();
                if (DialogResult.OK == formCustomInsp.ShowDialog(_profile.InspectionsCertificatesPreferences, true))
                {
                    _profile.InspectionsCertificatesPreferences.CustomInspections.Commit();
                    gridInspections.DataSource = _profile.InspectionsCertificatesPreferences.Inspections;
                }
                else
                {
                    _profile.InspectionsCertificatesPreferences.CustomInspections.Rollback();
                }
            }
        }

        /// <summary>
        /// Same flow as the inspections button, but for custom certificates; false opens the shared
        /// dialog for certificates.
        /// </summary>
        private void buttonEditCustomAccesories_Click(object sender, EventArgs e)
        {
            using (FormCustomInspections formCustomInsp = new FormCustomInspections())
            {
                _profile.InspectionsCertificatesPreferences.CustomCertificates.Rollback();
                if (DialogResult.OK == formCustomInsp.ShowDialog(_profile.InspectionsCertificatesPreferences, false))
                {
                    _profile.InspectionsCertificatesPreferences.CustomCertificates.Commit();
                    gridCertificates.DataSource = _profile.InspectionsCertificatesPreferences.Certificates;
                }
                else
                {
                    _profile.InspectionsCertificatesPreferences.CustomCertificates.Rollback();
                }
            }
        }

        /// <summary>
        /// Runs only when the sender is gridInspections, then sizes against colCertificates_Text.
        /// </summary>
        private void gridInspections_Resize(object sender, EventArgs e)
        {
            if (this.gridInspections != sender as GridControl)
                return;
            Utils.ResizeGridColumns(this.gridInspections, this.colCertificates_Text.VisibleIndex);
        }
        /// <summary>
        /// Any exception from the resize during layout is swallowed, so the layout pass continues.
        /// </summary>
        private void gridInspections_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                this.gridInspections_Resize(this.gridInspections, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only when the sender is gridCertificates, then sizes against colInspections_Text.
        /// </summary>
        private void gridCertificates_Resize(object sender, EventArgs e)
        {
            if (this.gridCertificates != sender as GridControl)
                return;
            Utils.ResizeGridColumns(this.gridCertificates, this.colInspections_Text.VisibleIndex);
        }
        /// <summary>
        /// Layout-time resize for the certificates grid; exceptions are swallowed as in the
        /// inspections grid.
        /// </summary>
        private void gridCertificates_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                this.gridCertificates_Resize(this.gridCertificates, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }
        private void gridGenInfo_Resize(object sender, EventArgs e)
        {
            if (sender != null && sender is GridControl)
            {
                GridControl grid = sender as GridControl;
                // Resize Grid columns
                Utils.ResizeGridColumns(grid, column7.VisibleIndex, column8.VisibleIndex);
            }
        }

        private void gridUserInfo_Resize(object sender, EventArgs e)
        {
            if (sender != null && sender is GridControl)
            {
                GridControl grid = sender as GridControl;
                // Resize Grid columns
                Utils.ResizeGridColumns(grid, column6.VisibleIndex, column5.VisibleIndex);
            }
        }


        private void tabControlProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns early when the grid is null, being disposed, or already disposed, so a late
        /// Layout or Enter call does nothing.
        /// </summary>
        private void gridUnitSettings_Resize(object sender, EventArgs e)
        {
            if (gridUnitSettings == null) return;
            if (gridUnitSettings.Disposing) return;
            if (gridUnitSettings.IsDisposed) return;
            // Resize Grid columns
            Utils.ResizeGridColumns(gridUnitSettings, gridUnitSettings.Columns[0].VisibleIndex);
        }

        /// <summary>
        /// Resizes the units grid each time its tab page is entered.
        /// </summary>
        private void tabPageUnitSettings_Enter(object sender, EventArgs e)
        {
            gridUnitSettings_Resize(gridUnitSettings, EventArgs.Empty);
        }

        /// <summary>
        /// Layout-time resize for the units grid; exceptions are swallowed.
        /// </summary>
        private void gridUnitSettings_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                gridUnitSettings_Resize(gridUnitSettings, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only for gridReportSectMain and sizes against colReportSectMain_Text.
        /// </summary>
        private void gridReportSectMain_Resize(object sender, EventArgs e)
        {
            if (this.gridReportSectMain != sender as GridControl)
                return;
            Utils.ResizeGridColumns(this.gridReportSectMain, this.colReportSectMain_Text.VisibleIndex);
        }
        private void gridReportSectMain_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                this.gridReportSectMain_Resize(this.gridReportSectMain, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only for gridReportSectAddit and sizes against colReportSectAddit_Text.
        /// </summary>
        private void gridReportSectAddit_Resize(object sender, EventArgs e)
        {
            if (this.gridReportSectAddit != sender as GridControl)
                return;
            Utils.ResizeGridColumns(this.gridReportSectAddit, this.colReportSectAddit_Text.VisibleIndex);
        }
        private void gridReportSectAddit_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                this.gridReportSectAddit_Resize(this.gridReportSectAddit, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
