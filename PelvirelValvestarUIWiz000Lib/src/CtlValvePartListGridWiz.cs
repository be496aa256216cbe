/*
 * Shows the selected valve's parts in an Xceed grid bound through the BindingSource bsPartList,
 * and lets the user add, edit and delete parts through dialogs. PopulateData stores the wizard
 * data, loads localized strings and calls BindDataGrid, which rebinds the BindingSource to the
 * valve's Parts collection, hides all columns and then shows seven of them in a fixed order with
 * localized headers. For POSV valves it also fills a text column on each row and shows that
 * column's group headers. AddPart, EditCurrentPart and DeletePart change the Parts collection and
 * then rebuild the grid; the last two restore the previous position through TrySetGridPosition.
 * PopulateData must run before these public methods, because they read _wizardData.
 */
using System;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Profiles;
using static Pelvirel.Valvestar.Core.Valves.Components;
using Pelvirel.Valvestar.UI.Wiz000Lib.Controls.EditPart;
using Pelvirel.Valvestar.UI.Wizard;
using System.Resources;
using Xceed.Grid;
using System.Windows.Forms.Layout;
using System.Collections.Generic;
using HorizontalAlignment = Xceed.Grid.HorizontalAlignment;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public partial class CtlValvePartListGrid : CtlWithProcessWizardData
    {
        /// <summary>
        /// Set only by PopulateData; BindDataGrid and AddPart dereference it without a null check.
        /// </summary>
        private Wiz000WizardData _wizardData;

        /// <summary>
        /// English defaults used until PopulateData replaces them with resource strings; {0}
        /// receives the part summary built in DeletePart.
        /// </summary>
        private string _areYouSureFmt = "Are you sure you want to delete '{0}' ?";
        private string _deleteLoc = "delete";
        private string _pilotLoc = "Pilot";
        private string _mainLoc = "Main";
        private string _tubingLoc = "Tubing";

        public CtlValvePartListGrid()
        {
            // Runs before InitializeComponent, so the registration happens before any grid object
            // is created.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        // ==================== Overrides ==================================
        public override void PopulateData(IWizardData wizardData)
        {
            // A null or other IWizardData is ignored, which leaves the previous data and strings
            // in place.
            if (wizardData == null || !(wizardData is Wiz000WizardData)) return;
            _wizardData = (Wiz000WizardData)wizardData;
            _areYouSureFmt = Pelvirel.Valvestar.Core.Utils.GetResourceString("AreYouSureToDelete");
            _deleteLoc = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonDelete");
            _pilotLoc = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPartList.Pilot");
            _mainLoc = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPartList.Main");
            _tubingLoc = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPartList.Tubing");
            BindDataGrid();
        }

        private void BindDataGrid()
        {
            gridInternal.SuspendLayout();
            // Detaching the grid and clearing the BindingSource first makes the reassignment a
            // real change, even when Parts is the same collection instance, so the rows are
            // rebuilt from its current contents.
            gridInternal.DataSource = null;

            bsPartList.DataSource = null;
            bsPartList.DataSource = _wizardData.SelectedValve.Components.Parts;
            gridInternal.DataSource = bsPartList;


            // Every column, including HasCertificate and the PoprvID columns, is hidden; only the
            // columns re-enabled below end up visible.
            foreach (Column _col in gridInternal.Columns)
            {
                _col.Visible = false;
            }

            if (_wizardData.SelectedValve.IsPosv())
            {
                foreach (DataRow theRow in gridInternal.DataRows)
                {
                    // The hidden sorting column holds the row's PoprvInfo value; the cast below
                    // throws if that value is null or of another type.
                    DataCell c = (DataCell) theRow.Cells[colPoprvIDForViewsInFormsAndReports.Index];
                    DataCell cell = (DataCell) theRow.Cells[columnPopRvText.Index];

                    // EPTP and PilotExServoPilot rows get the same Pilot label as Pilot rows, so
                    // they fall under one text group; a row with any other value is hidden.
                    switch ((PoprvInfo)c.Value)
                    {
                        case PoprvInfo.Pilot:
                        case PoprvInfo.PilotExServoPilot:
                        case PoprvInfo.EPTP:
                            cell.Value = _pilotLoc;
                            break;

                        case PoprvInfo.Main: 
                            cell.Value = _mainLoc;
                            break;

                        case PoprvInfo.Tubing: 
                            cell.Value = _tubingLoc;
                            break;
                        default :
                            theRow.Visible = false;
                            break;
                    }
                }
                // Groups are titled by their grouping value, so this compares against the enum
                // names and not the localized labels; other groups are hidden.
                groupManagerRowPopRv.Visible = true;
                foreach (Group grp in gridInternal.Groups)
                {
                    if (!(grp.Title == PoprvInfo.Pilot.ToString() ||
                        grp.Title == PoprvInfo.Main.ToString() ||
                        grp.Title == PoprvInfo.Tubing.ToString()))
                    {
                        grp.Visible = false;
                    }
                }
                
            }
            else
            {
                // Non-POSV valves show no group header for the text column.
                groupManagerRowPopRv.Visible = false;
            }
            

            // Sets the visible order RegNo 0, Position 1, Text 2, Quantity 3, MaterialEU 4,
            // MaterialUS 5, CertificateSelected 6; the last assignment does not increment.
            int displayorderIndex = 0;
            // The RegNo column keeps an empty header.
            rowColumnManager.Cells[colRegNo.Index].Value = string.Empty;
            rowColumnManager.Cells[colRegNo.Index].VerticalAlignment = VerticalAlignment.Center;
            rowColumnManager.Cells[colRegNo.Index].HorizontalAlignment = HorizontalAlignment.Center;
            colRegNo.VisibleIndex = displayorderIndex++;
            colRegNo.Visible = true;
            colRegNo.Width = 70;
            colRegNo.HorizontalAlignment = HorizontalAlignment.Center;
            colRegNo.WidthChanged += column_WidthChanged;
            colRegNo.ReadOnly = true;


            rowColumnManager.Cells[colPosition.Index].Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnPosNo");
            rowColumnManager.Cells[colPosition.Index].VerticalAlignment = VerticalAlignment.Center;
            rowColumnManager.Cells[colPosition.Index].HorizontalAlignment = HorizontalAlignment.Center;
            colPosition.VisibleIndex = displayorderIndex++;
            colPosition.Visible = true;
            colPosition.Width = 50;
            colPosition.HorizontalAlignment = HorizontalAlignment.Right;
            colPosition.WidthChanged += column_WidthChanged;
            colPosition.ReadOnly = true;


            rowColumnManager.Cells[colText.Index].Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnDenomination");
            rowColumnManager.Cells[colText.Index].VerticalAlignment = VerticalAlignment.Center;
            rowColumnManager.Cells[colText.Index].HorizontalAlignment = HorizontalAlignment.Center;
            colText.VisibleIndex = displayorderIndex++;
            colText.Visible = true;
            // Text gets no fixed width; gridInternal_Resize sizes it to the remaining space.
            colText.HorizontalAlignment = HorizontalAlignment.Left;
            colText.WidthChanged += column_WidthChanged;
            colText.ReadOnly = true;


            rowColumnManager.Cells[colQuantity.Index].Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnQuantity");
            rowColumnManager.Cells[colQuantity.Index].VerticalAlignment = VerticalAlignment.Center;
            rowColumnManager.Cells[colQuantity.Index].HorizontalAlignment = HorizontalAlignment.Center;
            colQuantity.VisibleIndex = displayorderIndex++;
            colQuantity.Visible = true;
            colQuantity.Width = 50;
            colQuantity.HorizontalAlignment = HorizontalAlignment.Center;
            colQuantity.WidthChanged += column_WidthChanged;
            colQuantity.ReadOnly = true;


            rowColumnManager.Cells[colMaterialEU.Index].Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnMaterialEU");
            rowColumnManager.Cells[colMaterialEU.Index].VerticalAlignment = VerticalAlignment.Center;
            rowColumnManager.Cells[colMaterialEU.Index].HorizontalAlignment = HorizontalAlignment.Center;
            colMaterialEU.VisibleIndex = displayorderIndex++;
            colMaterialEU.Visible = true;
            colMaterialEU.HorizontalAlignment = HorizontalAlignment.Left;
            colMaterialEU.Width = 120;
            colMaterialEU.WidthChanged += column_WidthChanged;
            colMaterialEU.ReadOnly = true;


            rowColumnManager.Cells[colMaterialUS.Index].Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnMaterialUS");
            rowColumnManager.Cells[colMaterialUS.Index].VerticalAlignment = VerticalAlignment.Center;
            rowColumnManager.Cells[colMaterialUS.Index].HorizontalAlignment = HorizontalAlignment.Center;
            colMaterialUS.VisibleIndex = displayorderIndex++;
            colMaterialUS.Visible = true;
            colMaterialUS.HorizontalAlignment = HorizontalAlignment.Left;
            colMaterialUS.Width = 120;
            colMaterialUS.WidthChanged += column_WidthChanged;
            colMaterialUS.ReadOnly = true;


            rowColumnManager.Cells[colCertificateSelected.Index].Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnCertificate");
            rowColumnManager.Cells[colCertificateSelected.Index].VerticalAlignment = VerticalAlignment.Center;
            rowColumnManager.Cells[colCertificateSelected.Index].HorizontalAlignment = HorizontalAlignment.Center;
            colCertificateSelected.VisibleIndex = displayorderIndex;
            colCertificateSelected.Visible = true;
            colCertificateSelected.Width = 100;
            colCertificateSelected.WidthChanged += column_WidthChanged;
            // CertificateSelected is the only editable visible column; gridInternal_AddingDataRow
            // locks it on rows without a certificate.
            colCertificateSelected.ReadOnly = false;

            // Called directly so the Text column is sized after all fixed widths above are set.
            gridInternal_Resize(this, EventArgs.Empty);

            gridInternal.ResumeLayout();
        }

        /// <summary>
        /// Attached to every data cell in gridInternal_AddingDataRow; editing by double-click is
        /// limited to super-user mode.
        /// </summary>
        private void CtlValvePartListGrid_DoubleClick(object sender, EventArgs e)
        {
            if (!Profile.CurrentProfile.Options.IsSuperUserMode()) return;
            EditCurrentPart();
        }

        private static void column_WidthChanged(object sender, EventArgs e)
        {
        }
        private void gridInternal_Resize(object sender, EventArgs e)
        {
            // Passes the Text column's index to the shared resize helper; it runs on both Resize
            // and ClientSizeChanged.
            Pelvirel.Valvestar.UI.Utils.ResizeGridColumns(gridInternal, colText.Index, true);
        }

        /// <summary>
        /// Runs for each row as the grid builds it. The (bool) cast throws if HasCertificate is
        /// null; uncertified rows get their certificate cell made read-only, non-current and
        /// invisible.
        /// </summary>
        private void gridInternal_AddingDataRow(object sender, AddingDataRowEventArgs e)
        {
            Cell cellCertificateSelected = e.DataRow.Cells[colCertificateSelected.Index];
            bool isCertificated = (bool)e.DataRow.Cells[colHasCertificate.Index].Value;
            if (false == isCertificated)
            {
                cellCertificateSelected.ReadOnly = true;
                cellCertificateSelected.CanBeCurrent = false;
                cellCertificateSelected.Visible = false;
            }
            foreach (Cell cell in e.DataRow.Cells)
            {
                cell.DoubleClick += CtlValvePartListGrid_DoubleClick;
            }
        }

        /// <summary>
        /// Parts.Add creates and appends the new part before the dialog opens, so the dialog edits
        /// an item already in the collection. On OK, Parts.Update runs; on any other result the
        /// part is removed again. The grid is rebuilt either way.
        /// </summary>
        public void AddPart()
        {
            using (FormEditPart dlg = new FormEditPart())
            {

                Part currentPart = _wizardData.SelectedValve.Components.Parts.Add();

                dlg.BindData(currentPart);
                var result = dlg.ShowDialog();
                if (DialogResult.OK == result)
                {
                    _wizardData.SelectedValve.Components.Parts.Update();
                }
                else
                {
                    if (_wizardData.SelectedValve.Components.Parts.Contains(currentPart))
                    {
                        _wizardData.SelectedValve.Components.Parts.Remove(currentPart);
                    }
                }
                BindDataGrid();
            }
        }

        public void EditCurrentPart()
        {
            // Both the grid's current row and the BindingSource's current item must be present,
            // and the item must be a Part.
            if (gridInternal.CurrentRow == null) return;
            if (bsPartList.Current == null || !(bsPartList.Current is Part)) return;

            Part currentPart = (Part)bsPartList.Current;

            using (FormEditPart dlg = new FormEditPart())
            {
                dlg.BindData(currentPart);
                DialogResult result = dlg.ShowDialog();
                if (DialogResult.OK != result) return;
                _wizardData.SelectedValve.Components.Parts.Update();
                // Read before BindDataGrid, because rebinding resets the BindingSource position.
                int savePosition = bsPartList.Position;
                BindDataGrid();
                TrySetGridPosition(savePosition);
            }
        }

        /// <summary>
        /// Clamps a saved index into the rebuilt list. With 3 items, 5 becomes 2 and -1 becomes 0;
        /// with an empty list the position is left unchanged.
        /// </summary>
        private void TrySetGridPosition(int savePosition)
        {
            if (0 <= savePosition && savePosition < bsPartList.Count)
            {
                bsPartList.Position = savePosition;
                return;
            }
            if (savePosition < 0 && bsPartList.Count > 0)
            {
                bsPartList.Position = 0;
                return;
            }
            if (savePosition >= bsPartList.Count && bsPartList.Count > 0)
            {
                bsPartList.Position = bsPartList.Count - 1;
                return;
            }
        }

        public void DeletePart()
        {
            if (gridInternal.CurrentRow == null) return;
            if (bsPartList.Current == null || !(bsPartList.Current is Part)) return;

            Part currentPart = (Part)bsPartList.Current;

            // For example, text "Disc", materials "A" and "B", RegNo "R1" and position 3 give
            // "Disc  A/B  R1@3".
            string partInfoStr = string.Format("{0}  {1}/{2}  {3}@{4}",
                currentPart.Text, currentPart.MaterialEU, currentPart.MaterialUS, currentPart.RegNo, currentPart.Position);

            string message = string.Format(_areYouSureFmt, partInfoStr);
            // Button2 makes No the default, so pressing Enter cancels the deletion.
            var result = MessageBox.Show(message, _deleteLoc, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes != result) return;
            // The part may already be gone from the collection; in that case nothing is removed
            // and the grid is not rebuilt.
            if (!_wizardData.SelectedValve.Components.Parts.Contains(currentPart)) return;
            _wizardData.SelectedValve.Components.Parts.Remove(currentPart);
            // Captured after removal; if the last row was deleted, TrySetGridPosition moves to the
            // new last row.
            int savePosition = bsPartList.Position;
            BindDataGrid();
            TrySetGridPosition(savePosition);
        }

        /// <summary>
        /// Registered on the row template in InitializeComponent, so a double-click on a row leads
        /// to the same super-user check and edit as a cell double-click.
        /// </summary>
        private void dataRowTemplate_DoubleClick(object sender, EventArgs e)
        {
            if (!Profile.CurrentProfile.Options.IsSuperUserMode()) return;
            EditCurrentPart();
        }

    }
}
