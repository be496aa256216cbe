/*
 * Shows the required discharge area and required orifice from an initial sizing result, filters a
 * catalog of valves by body material, lifting device and orifice, and moves one chosen valve into
 * the sizing's valve list. PopulateData loads the valve dataset, binds the result cells and sets
 * up the three filter combos, then calls AcceptFilterChange, which rebuilds the DataView behind
 * gridAvailable each time a combo changes. The Select and Remove buttons, double-clicks and the
 * selection chart dialog all change the sizing's API520Valves list and then rebuild the
 * gridSelected columns. UpdateButtonSelect and UpdateButtonRemove enable Select only while that
 * list is empty, so the list holds at most one valve. UnBindData undoes the bindings and disposes
 * the current view. _wizardData must be set by PopulateData before any other method runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.API520;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.DAL.Types;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;
using HorizontalAlignment = Xceed.Grid.HorizontalAlignment;
using Orifice = Pelvirel.Valvestar.Core.Sizings.API520.Orifice;


namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	public partial class Wiz000InitialSizingSelectionPage: BaseWizardInteriorPage
	{
        /// <summary>
        /// Type id passed to FindByTYPEID on the profile's TypeBody and TypeCap tables to pick the
        /// default body material and lifting device shown in the combos.
        /// </summary>
        private const int API526ValveTypeId = 28;

        /// <summary>
        /// Links the A0 value cell and its unit cell to RequiredDischargeArea; UnBindData
        /// unregisters the value cell again.
        /// </summary>
        private XceedGridUnitController _unitController = new XceedGridUnitController();
	    /// <summary>
	    /// Set in PopulateData; nearly every method casts its Sizing to API520Sizing, so those
	    /// methods throw a NullReferenceException if they run before PopulateData.
	    /// </summary>
	    private Wiz000WizardData _wizardData;
	    /// <summary>
	    /// Initial sizing result taken from the sizing's calculation result; AcceptFilterChange
	    /// writes the orifice chosen in the combo into its SelectedOrifice.
	    /// </summary>
	    private InitialSizingCalculationResult _calcResult;

		public Wiz000InitialSizingSelectionPage()
		{
            // Runs before InitializeComponent so the Xceed grid objects created there are
            // registered.
            Utils.RegisterXceedComponents();
            InitializeComponent();
		}

        private void gridReq_Resize(object sender, EventArgs e)
        {
            // Passes the visible indexes of the prompt column and the orifice-prompt column to the
            // shared resize helper each time the grid's size changes.
            Utils.ResizeGridColumns(gridReq, columnReqPrompt.VisibleIndex, columnReqOrificePrompt.VisibleIndex);
        }

        private void gridSel_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(gridSel, columnSelOrificePrompt.VisibleIndex, columnSelBodyPrompt.VisibleIndex);
        }

        private void gridSel_ClientSizeChanged(object sender, EventArgs e)
        {
            gridSel_Resize(this, EventArgs.Empty);
        }

        private void gridAvailable_Resize(object sender, EventArgs e)
        {
            // Looks columns up by dataset column name; either may be missing before a data source
            // is bound, so resizing is skipped until both exist.
            var prInletCol = gridAvailable.Columns[apI520DataSet.API520.PRINLETColumn.ColumnName];
            var prOutletCol = gridAvailable.Columns[apI520DataSet.API520.PROUTLETColumn.ColumnName];
            if ((null != prInletCol) && (null != prOutletCol))
            {
                Utils.ResizeGridColumns(gridAvailable, prInletCol.VisibleIndex, prOutletCol.VisibleIndex);
            }
        }

        private void gridSelected_Resize(object sender, EventArgs e)
        {
            // gridSelected is bound to API520Valve properties, so it uses the property names here,
            // not the dataset's upper-case column names.
            var prInletCol = gridSelected.Columns["PRInlet"];
            var prOutletCol = gridSelected.Columns["PROutlet"];
            if ((null != prInletCol) && (null != prOutletCol))
            {
                Utils.ResizeGridColumns(gridSelected, prInletCol.VisibleIndex, prOutletCol.VisibleIndex);
            }
        }

        /// <summary>
        /// Hides every column and disables the grid first; if the list has no rows, it returns at
        /// that point, so an empty selection shows no columns and the grid stays disabled.
        /// Otherwise it shows five read-only, centred columns in a fixed order and re-enables the
        /// grid.
        /// </summary>
        private void PrepareAPI520SelectedGridColumns(GridControl grid)
        {
            grid.Enabled = false;
            for (var i = 0; i < grid.Columns.Count; i++)
            {
                grid.Columns[i].Visible = false;
            }

            if (0 >= grid.DataRows.Count) return;

            // Handler attached to each visible column's WidthChanged so that a manual width change
            // re-runs the selected-grid resize.
            var ev = new EventHandler((e, y) => gridSelected_Resize(this, EventArgs.Empty));

            // Header and data rows are fixed at 31 and 21 pixels; this cast assumes the first
            // fixed header row is a ColumnManagerRow.
            var headerRow = (ColumnManagerRow)grid.FixedHeaderRows[0];
            headerRow.Height = 31;
            grid.DataRowTemplate.Height = 21;
            grid.DataRowTemplate.AllowCellNavigation = false;

            ColumnManagerRow headerRow2 = null;
            if ((0 < grid.FixedHeaderRows.Count) && (grid.FixedHeaderRows[0] is ColumnManagerRow))
            {
                headerRow2 = (ColumnManagerRow)grid.FixedHeaderRows[0];
                headerRow2.Height = 31;
            }

            grid.ReadOnly = true;
            grid.AllowCellNavigation = false;
            grid.SelectionMode = SelectionMode.One;

            // Counts visible positions: CapacityExceed 0, the flow column 1, ConnectionDisplay 2,
            // PRInlet 3, PROutlet 4.
            var visibleIndex = 0;
            Column column;
            Cell cell;

            column = grid.Columns["CapacityExceed"];
            if (null != headerRow2)
            {
                cell = headerRow2.Cells[column.Index];
                cell.Value = Core.Utils.GetResourceString("CapacityExceed.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;
            }
            column.Visible = true;
            column.VisibleIndex = visibleIndex++;
            column.ReadOnly = true;
            column.Width = 140;
            // Capacity exceedance is formatted with the sizing's percentage unit format.
            column.FormatSpecifier = _wizardData.Sizing.UnitsInfo.Percentage.Format;
            column.VerticalAlignment = VerticalAlignment.Center;
            column.HorizontalAlignment = HorizontalAlignment.Center;
            column.WidthChanged += ev;

            // The volume-flow column is chosen only for API 520 8th edition, two-phase flow,
            // section D22. The cast to ServiceConditionTwoPhaseFlowAPI520 is reached only after
            // the MediumType test passes, because && short-circuits, so other media never hit the
            // cast.
            if ((null != _wizardData) && (null != _wizardData.Sizing)
                && (StandardList.API520_8th == _wizardData.Sizing.Standard)
                && (MediumType.TwoPhaseFlow == _wizardData.Sizing.MediumType)
                && (Core.Sizings.API520.Section.SectionD22 == ((ServiceConditionTwoPhaseFlowAPI520)_wizardData.Sizing.ServiceCondition).Section))
            {
                column = grid.Columns["CertifiedVolumeflow"];
                if (null != headerRow2)
                {
                    cell = headerRow2.Cells[column.Index];
                    // The header text is a resource format string filled with the localized unit
                    // of the required volume flow.
                    cell.Value = string.Format(Core.Utils.GetResourceString("CertifiedVolumeflow.Header"),
                                               _wizardData.Sizing.ServiceCondition.RequiredVolumeFlow.
                                                   LocalizedSelectedUnit);
                    cell.VerticalAlignment = VerticalAlignment.Center;
                    cell.HorizontalAlignment = HorizontalAlignment.Center;
                }
                column.Visible = true;
                column.VisibleIndex = visibleIndex++;
                column.ReadOnly = true;
                column.Width = 150;
                column.FormatSpecifier = _wizardData.Sizing.UnitsInfo.MassFlow.Format;
                column.VerticalAlignment = VerticalAlignment.Center;
                column.HorizontalAlignment = HorizontalAlignment.Center;
                column.WidthChanged += ev;
            }
            else
            {
                column = grid.Columns["CertifiedMassflow"];
                if (null != headerRow2)
                {
                    cell = headerRow2.Cells[column.Index];
                    // The header is filled with the localized unit of the required mass flow, so
                    // the column title names the unit the user picked.
                    cell.Value = string.Format(Core.Utils.GetResourceString("CertifiedMassflow.Header"),
                                               _wizardData.Sizing.ServiceCondition.RequiredMassFlow.LocalizedSelectedUnit);
                    cell.VerticalAlignment = VerticalAlignment.Center;
                    cell.HorizontalAlignment = HorizontalAlignment.Center;
                }
                column.Visible = true;
                column.VisibleIndex = visibleIndex++;
                column.ReadOnly = true;
                column.Width = 150;
                column.FormatSpecifier = _wizardData.Sizing.UnitsInfo.MassFlow.Format;
                column.VerticalAlignment = VerticalAlignment.Center;
                column.HorizontalAlignment = HorizontalAlignment.Center;
                column.WidthChanged += ev;
            }

            column = grid.Columns["ConnectionDisplay"];
            if (null != headerRow2)
            {
                cell = headerRow2.Cells[column.Index];
                cell.Value = Core.Utils.GetResourceString("NPS_InletOrificeOutlet.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;
            }
            column.Visible = true;
            column.VisibleIndex = visibleIndex++;
            column.ReadOnly = true;
            column.Width = 200;
            column.FormatSpecifier = "#"; // Do not display decimals
            column.VerticalAlignment = VerticalAlignment.Center;
            column.HorizontalAlignment = HorizontalAlignment.Center;
            column.WidthChanged += ev;

            column = grid.Columns["PRInlet"];
            if (null != headerRow2)
            {
                cell = headerRow2.Cells[column.Index];
                cell.Value = Core.Utils.GetResourceString("PR_Inlet.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;
            }
            column.Visible = true;
            column.VisibleIndex = visibleIndex++;
            column.ReadOnly = true;
            column.Width = 85;
            column.FormatSpecifier = "#"; // Do not display decimals
            column.VerticalAlignment = VerticalAlignment.Center;
            column.HorizontalAlignment = HorizontalAlignment.Center;
            column.WidthChanged += ev;

            column = grid.Columns["PROutlet"];
            if (null != headerRow2)
            {
                cell = headerRow2.Cells[column.Index];
                cell.Value = Core.Utils.GetResourceString("PR_Outlet.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;
            }
            column.Visible = true;
            // Last column takes visibleIndex without incrementing it.
            column.VisibleIndex = visibleIndex;
            column.ReadOnly = true;
            column.Width = 85;
            column.FormatSpecifier = "#"; // Do not display decimals
            column.VerticalAlignment = VerticalAlignment.Center;
            column.HorizontalAlignment = HorizontalAlignment.Center;
            column.WidthChanged += ev;

            // Called once directly so the columns are sized now, not only after a later width
            // change.
            ev(this, EventArgs.Empty);

            grid.Enabled = true;
        }

        /// <summary>
        /// Same column layout as the selected grid, but column names come from the API520 dataset
        /// table. It also connects a double-click handler to the row template, the grid and every
        /// visible template cell. The method runs again on each filter change, after
        /// AcceptFilterChange has bound a new view.
        /// </summary>
        private void PrepareAPI520AvailGridColumns(GridControl grid)
        {
            var ev = new EventHandler((e, y) => gridAvailable_Resize(this, EventArgs.Empty));

            var headerRow = (ColumnManagerRow)grid.FixedHeaderRows[0];
            headerRow.Height = 31;
            grid.DataRowTemplate.Height = 21;
            grid.DataRowTemplate.AllowCellNavigation = false;

            // Double-click selects a valve only while the Select button is enabled, that is while
            // no valve is selected yet and the view has rows.
            EventHandler dblCliHandler = (e, y) =>
            {
                if (buttonSelect.Enabled)
                {
                    buttonSelect_Click(this, EventArgs.Empty);
                }
            };

            grid.DataRowTemplate.DoubleClick += dblCliHandler;
            grid.DoubleClick += dblCliHandler;

            // Hides every column first, so only the five columns set up below appear, in the order
            // given by visibleIndex.
            foreach (Column column in grid.Columns)
            {
                column.Visible = false;
            }

            var visibleIndex = 0;
            Column capExceedColumn = grid.Columns[apI520DataSet.API520.CapacityExceedColumn.ColumnName];
            Cell capExceedCell = headerRow.Cells[capExceedColumn.Index];
            capExceedColumn.Visible = true;
            capExceedColumn.VisibleIndex = visibleIndex++;
            capExceedColumn.ReadOnly = true;
            capExceedColumn.Width = 140;
            capExceedColumn.FormatSpecifier = _wizardData.Sizing.UnitsInfo.Percentage.Format;
            capExceedColumn.VerticalAlignment = VerticalAlignment.Center;
            capExceedColumn.HorizontalAlignment = HorizontalAlignment.Center;
            capExceedCell.Value = Core.Utils.GetResourceString("CapacityExceed.Header");
            capExceedCell.VerticalAlignment = VerticalAlignment.Center;
            capExceedCell.HorizontalAlignment = HorizontalAlignment.Center;
            capExceedColumn.WidthChanged += ev;
            var cell = grid.DataRowTemplate.Cells[capExceedColumn.Index];
            cell.DoubleClick += dblCliHandler;

            // Same test as in the selected grid. In the D22 case the dataset's CertifiedMassFlow
            // column is shown, but under the volume-flow header and unit.
            if ((null != _wizardData) && (null != _wizardData.Sizing)
                && (StandardList.API520_8th == _wizardData.Sizing.Standard)
                && (MediumType.TwoPhaseFlow == _wizardData.Sizing.MediumType)
                && (Core.Sizings.API520.Section.SectionD22 == ((ServiceConditionTwoPhaseFlowAPI520)_wizardData.Sizing.ServiceCondition).Section))
            {
                Column volFlowColumn = grid.Columns[apI520DataSet.API520.CertifiedMassFlowColumn.ColumnName];
                Cell volFlowCell = headerRow.Cells[volFlowColumn.Index];
                volFlowColumn.Visible = true;
                volFlowColumn.VisibleIndex = visibleIndex++;
                volFlowColumn.ReadOnly = true;
                volFlowColumn.Width = 150;
                volFlowColumn.FormatSpecifier = _wizardData.Sizing.UnitsInfo.MassFlow.Format;
                volFlowColumn.VerticalAlignment = VerticalAlignment.Center;
                volFlowColumn.HorizontalAlignment = HorizontalAlignment.Center;
                volFlowCell.Value = string.Format(Core.Utils.GetResourceString("CertifiedVolumeflow.Header"),
                    _wizardData.Sizing.ServiceCondition.RequiredVolumeFlow.LocalizedSelectedUnit);
                volFlowCell.VerticalAlignment = VerticalAlignment.Center;
                volFlowCell.HorizontalAlignment = HorizontalAlignment.Center;
                volFlowColumn.WidthChanged += ev;
                cell = grid.DataRowTemplate.Cells[volFlowColumn.Index];
                cell.DoubleClick += dblCliHandler;
            }
            else
            {
                Column massFlowColumn = grid.Columns[apI520DataSet.API520.CertifiedMassFlowColumn.ColumnName];
                Cell massFlowCell = headerRow.Cells[massFlowColumn.Index];
                massFlowColumn.Visible = true;
                massFlowColumn.VisibleIndex = visibleIndex++;
                massFlowColumn.ReadOnly = true;
                massFlowColumn.Width = 150;
                massFlowColumn.FormatSpecifier = _wizardData.Sizing.UnitsInfo.MassFlow.Format;
                massFlowColumn.VerticalAlignment = VerticalAlignment.Center;
                massFlowColumn.HorizontalAlignment = HorizontalAlignment.Center;
                massFlowCell.Value = string.Format(Core.Utils.GetResourceString("CertifiedMassflow.Header"), 
                    _wizardData.Sizing.ServiceCondition.RequiredMassFlow.LocalizedSelectedUnit);
                massFlowCell.VerticalAlignment = VerticalAlignment.Center;
                massFlowCell.HorizontalAlignment = HorizontalAlignment.Center;
                massFlowColumn.WidthChanged += ev;
                cell = grid.DataRowTemplate.Cells[massFlowColumn.Index];
                cell.DoubleClick += dblCliHandler;
            }

            Column typeConnColumn = grid.Columns[apI520DataSet.API520.ConnectionColumn.ColumnName];
            Cell typeConnCell = headerRow.Cells[typeConnColumn.Index];
            typeConnColumn.Visible = true;
            typeConnColumn.VisibleIndex = visibleIndex++;
            typeConnColumn.ReadOnly = true;
            typeConnColumn.Width = 200;
            // "#" shows whole numbers only.
            typeConnColumn.FormatSpecifier = "#";
            typeConnColumn.VerticalAlignment = VerticalAlignment.Center;
            typeConnColumn.HorizontalAlignment = HorizontalAlignment.Center;
            typeConnCell.Value = Core.Utils.GetResourceString("NPS_InletOrificeOutlet.Header");
            typeConnCell.VerticalAlignment = VerticalAlignment.Center;
            typeConnCell.HorizontalAlignment = HorizontalAlignment.Center;
            typeConnColumn.WidthChanged += ev;
            cell = grid.DataRowTemplate.Cells[typeConnColumn.Index];
            cell.DoubleClick += dblCliHandler;

            Column prInletColumn = grid.Columns[apI520DataSet.API520.PRINLETColumn.ColumnName];
            Cell prInletCell = headerRow.Cells[prInletColumn.Index];
            prInletColumn.Visible = true;
            prInletColumn.VisibleIndex = visibleIndex++;
            prInletColumn.ReadOnly = true;
            prInletColumn.Width = 85;
            prInletColumn.FormatSpecifier = "#";
            prInletColumn.VerticalAlignment = VerticalAlignment.Center;
            prInletColumn.HorizontalAlignment = HorizontalAlignment.Center;
            prInletCell.Value = Core.Utils.GetResourceString("PR_Inlet.Header");
            prInletCell.VerticalAlignment = VerticalAlignment.Center;
            prInletCell.HorizontalAlignment = HorizontalAlignment.Center;
            prInletColumn.WidthChanged += ev;
            cell = grid.DataRowTemplate.Cells[prInletColumn.Index];
            cell.DoubleClick += dblCliHandler;

            Column prOutletColumn = grid.Columns[apI520DataSet.API520.PROUTLETColumn.ColumnName];
            Cell prOutletCell = headerRow.Cells[prOutletColumn.Index];
            prOutletColumn.Visible = true;
            // Last column takes visibleIndex without incrementing it, giving index 4.
            prOutletColumn.VisibleIndex = visibleIndex;
            prOutletColumn.ReadOnly = true;
            prOutletColumn.Width = 85;
            prOutletColumn.FormatSpecifier = "#";
            prOutletColumn.VerticalAlignment = VerticalAlignment.Center;
            prOutletColumn.HorizontalAlignment = HorizontalAlignment.Center;
            prOutletCell.Value = Core.Utils.GetResourceString("PR_Outlet.Header");
            prOutletCell.VerticalAlignment = VerticalAlignment.Center;
            prOutletCell.HorizontalAlignment = HorizontalAlignment.Center;
            prOutletColumn.WidthChanged += ev;
            cell = grid.DataRowTemplate.Cells[prOutletColumn.Index];
            cell.DoubleClick += dblCliHandler;

            // Sizes the columns immediately after layout instead of waiting for a width change.
            ev(this, EventArgs.Empty);
        }

        /// <summary>
        /// Entry point when the wizard shows this page. It sets the labels and bindings only when
        /// wizardData is a Wiz000WizardData, but the steps after that block always run and read
        /// _wizardData. The wait cursor is kept until the last step.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
        {
            var oldCurs = Cursor;
            Cursor = Cursors.WaitCursor;

            // The type test already fails on null, so the null check adds no separate case.
            if ((null != wizardData) && (wizardData is Wiz000WizardData))
            {
                PageHeader = Core.Utils.GetResourceString("Wizard.InitialSizingPage.PageHeaderLabel");
                PageSubHeader = Core.Utils.GetResourceString("Wizard.InitialSizingPage.PageSubHeaderLabel");

                cellReqOrifice_Prompt.Value = Core.Utils.GetResourceString("Wizard.InitialSizingPage.labelRequiredOrifice");

                cellSelBody_Prompt.Value = Core.Utils.GetResourceString("Wizard.CtlValveSelection.labelBodyMaterial");
                cellSelLift_Prompt.Value = Core.Utils.GetResourceString("Wizard.CtlValveSelection.labelLiftDevice");
                cellSelOrifice_Prompt.Value = Core.Utils.GetResourceString("Wizard.InitialSizingPage.labelOrifice");

                buttonSelect.Text = Core.Utils.GetResourceString("ButtonSelect");
                buttonRemove.Text = Core.Utils.GetResourceString("ButtonRemove");
                buttonSelectionChart.Text = Core.Utils.GetResourceString("ButtonSelectionChart");

                _wizardData = (Wiz000WizardData) wizardData;
                // Assumes the sizing's CalculationResult is an API520CalculationResult; any other
                // type makes this cast throw.
                _calcResult = ((API520CalculationResult) _wizardData.Sizing.CalculationResult).InitialSizingCalculationResult;

                // Sizing parameters
                Utils.GetSymbolDesignationText(DesignationNumbers.after_PR, null, cellReqA0_Prompt, cellReqA0_Label, 
                    _wizardData.Sizing);
                // From here on the A0 value and unit cells follow RequiredDischargeArea through
                // the unit controller.
                _unitController.Register(cellReqA0_Value, cellReqA0_Unit, _calcResult.RequiredDischargeArea);

                // Required orifice info
                StringBindingController.Bind(cellReqOrifice_Value, _calcResult, "RequiredOrifice");

                // Selected body material and lifting device
                int langId = Thread.CurrentThread.CurrentUICulture.LCID;
                // The current profile supplies both the dataset query context and the default body
                // and lifting device below.
                var profile = Profile.CurrentProfile;

                // Replaces the dataset created in the designer with valves loaded for the UI
                // culture's LCID, this sizing and the profile; every later filter reads from this
                // dataset.
                apI520DataSet = API520Valves.GetValves(langId, _wizardData.Sizing, profile);

                // The body combo lists ValveBodies rows, shows the ASME column, keys on BODYMAT
                // and calls selectedBody_Changed on each change.
                Utils.SetupGridCellComboDataBound(cellSelBody_Value,
                                                  apI520DataSet.ValveBodies,
                                                  apI520DataSet.ValveBodies.ASMEColumn.ColumnName,
                                                  apI520DataSet.ValveBodies.BODYMATColumn.ColumnName,
                                                  selectedBody_Changed);

                // Default body material comes from the profile's TypeBody row for
                // API526ValveTypeId; the combo is set to the index of the ValveBodies row with
                // that BODYMAT. The profile must have a row for this type id, or typeBody is null
                // and the next line throws.
                var typeBody = profile.Options.ValvesInfo.ValveTypeInfo.TypeBody
                    .FindByTYPEID(API526ValveTypeId);
                Utils.SetupGridCellCombo(cellSelBody_Value, apI520DataSet.ValveBodies.Rows.IndexOf(apI520DataSet.ValveBodies.FindByBODYMAT(typeBody.BODYMAT)));

                // The lifting-device combo shows TEXT, keys on LIFTDEVID and calls
                // selectedLift_Changed on each change.
                Utils.SetupGridCellComboDataBound(cellSelLift_Value,
                                                  apI520DataSet.ValveCaps,
                                                  apI520DataSet.ValveCaps.TEXTColumn.ColumnName,
                                                  apI520DataSet.ValveCaps.LIFTDEVIDColumn.ColumnName,
                                                  selectedLift_Changed);

                // Default lifting device comes the same way, from the profile's TypeCap row for
                // the same type id.
                var typeCap = profile.Options.ValvesInfo.ValveTypeInfo.TypeCap
                    .FindByTYPEID(API526ValveTypeId);
                Utils.SetupGridCellCombo(cellSelLift_Value, apI520DataSet.ValveCaps.Rows.IndexOf(apI520DataSet.ValveCaps.FindByLIFTDEVID(typeCap.LIFTDEVID)));

                // Fills the orifice combo with the API orifice letters, with D as the initial
                // item, and then selects the orifice required by the calculation.
                Utils.SetupGridCellCombo(cellSelOrifice_Value, OrificeExtensions.ApiItems, Orifice.D, selectedOrifice_Changed);
                Utils.SetupGridCellCombo(cellSelOrifice_Value, _calcResult.RequiredOrifice);
            }

            // Must run after all three combos are set, because it reads each combo's current
            // selection to build the filter.
            AcceptFilterChange();

            var calculation = (API520Sizing) _wizardData.Sizing;
            // Binds the sizing's valve list before preparing columns, since that preparation hides
            // everything and stops early when the list has no rows.
            bindingSelectedValveSource.DataSource = calculation.API520Valves;
            PrepareAPI520SelectedGridColumns(gridSelected);

            UpdateButtonSelect();
            UpdateButtonRemove();

            // Forces one resize of each grid so column widths fit the page before it is shown.
            gridReq_Resize(this, EventArgs.Empty);
            gridSel_Resize(this, EventArgs.Empty);
            gridSelected_Resize(this, EventArgs.Empty);
            gridAvailable_Resize(this, EventArgs.Empty);

            Cursor = oldCurs;
        }

	    /// <summary>
	    /// Undoes PopulateData: unregisters the unit cell, unbinds the orifice text, releases each
	    /// combo with the same handler it was set up with, and detaches both grids.
	    /// </summary>
	    public override void UnBindData()
	    {
            if (null != _unitController)
            {
                _unitController.UnRegisterByValueCell(cellReqA0_Value);
            }

	        StringBindingController.UnBind(cellReqOrifice_Value);
            
            Utils.ReleaseCellEditViewComboBox(cellSelBody_Value, selectedBody_Changed);
            Utils.ReleaseCellEditViewComboBox(cellSelLift_Value, selectedLift_Changed);
            Utils.ReleaseCellEditViewComboBox(cellSelOrifice_Value, selectedOrifice_Changed);

            bindingSelectedValveSource.DataSource = null;

            // The grid's DataView is detached before it is disposed, so the grid never keeps a
            // disposed view as its source.
            if ((null != gridAvailable.DataSource) && (gridAvailable.DataSource is IDisposable))
            {
                var ds = (IDisposable) gridAvailable.DataSource;
                gridAvailable.DataSource = null;
                ds.Dispose();
            }
	    }

        /// <summary>
        /// Rebuilds gridAvailable's view for the current combo values. Layout is suspended while
        /// the old view is disposed, the new view is built and the columns are prepared. Example:
        /// orifice J, BODYMAT 3 and LIFTDEVID 2 give the row filter "ORIFICE='J' AND BODYMAT=3 AND
        /// LIFTDEVID=2", sorted by CapacityExceed ascending so the smallest exceedance comes first.
        /// </summary>
        private void AcceptFilterChange()
        {
            gridAvailable.SuspendLayout();

            // Stores the chosen orifice in the calculation result before filtering, so the sizing
            // keeps the orifice the user is browsing.
            _calcResult.SelectedOrifice = Utils.GetSelectedEnumItemFromCellCombo<Orifice>(cellSelOrifice_Value);

            if ((null != gridAvailable.DataSource) && (gridAvailable.DataSource is IDisposable))
            {
                var ds = (IDisposable)gridAvailable.DataSource;
                gridAvailable.DataSource = null;
                ds.Dispose();
            }
            gridAvailable.DataSource = null;
            // The orifice is quoted as a string; body material and lifting device are inserted
            // unquoted. Each combo must have a selected row, or reading BODYMAT or LIFTDEVID
            // throws.
            dataView = new DataView(apI520DataSet.API520,
                string.Format("{0}='{1}' AND {2}={3} AND {4}={5}",
                apI520DataSet.API520.ORIFICEColumn.ColumnName,
                _calcResult.SelectedOrifice,
                apI520DataSet.API520.BODYMATColumn.ColumnName, Utils.GetSelectedDataRowFromCellCombo<API520DataSet.ValveBodiesRow>(cellSelBody_Value).BODYMAT,
                apI520DataSet.API520.LIFTDEVIDColumn.ColumnName, Utils.GetSelectedDataRowFromCellCombo<API520DataSet.ValveCapsRow>(cellSelLift_Value).LIFTDEVID),
                string.Format("{0} ASC", apI520DataSet.API520.CapacityExceedColumn.ColumnName),
                DataViewRowState.CurrentRows);
            gridAvailable.DataSource = dataView;

            // Columns are set up after the new view is bound, because the column lookups need the
            // bound columns to exist.
            PrepareAPI520AvailGridColumns(gridAvailable);

            gridAvailable.ResumeLayout();

            // Select availability depends on how many rows the new view holds.
            UpdateButtonSelect();
        }

        /// <summary>
        /// Changing any of the three combos refilters the available valves.
        /// </summary>
        private void selectedBody_Changed(object sender, EventArgs e)
        {
            AcceptFilterChange();
        }

        private void selectedLift_Changed(object sender, EventArgs e)
        {
            AcceptFilterChange();
        }

        private void selectedOrifice_Changed(object sender, EventArgs e)
        {
            AcceptFilterChange();
        }

        /// <summary>
        /// Takes the current row from the form's currency manager for the grid's DataSource and
        /// DataMember; returns null when the view is empty.
        /// </summary>
        private API520DataSet.API520Row GetCurrentAvailableValveRow()
        {
            API520DataSet.API520Row row = null;
            if (0 < gridAvailable.DataRows.Count)
            {
                row = (API520DataSet.API520Row)((DataRowView)BindingContext[gridAvailable.DataSource, gridAvailable.DataMember].Current).Row;
            }
            return row;
        }

        /// <summary>
        /// The guard matters because double-click handlers also call this method directly.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (!buttonSelect.Enabled)
            {
                return;
            }

            // The API520Valve is created for the 
            // selected row. The state tells which
            // row in the BindindSource list is current.
            var valveRow = GetCurrentAvailableValveRow();
            AddValveRowToSelected(valveRow);

            UpdateButtonSelect();
            UpdateButtonRemove();
        }

        /// <summary>
        /// Shared by the Select button and the selection chart. It wraps the dataset row in a new
        /// API520Valve, appends it to the sizing's list, and resets DataSource so the binding
        /// source and grid show the added item. The selected-grid columns are then rebuilt.
        /// </summary>
        private void AddValveRowToSelected(API520DataSet.API520Row valveRow)
        {
            var calculation = (API520Sizing) _wizardData.Sizing;

            var valve = API520Valve.Create(valveRow);
            calculation.API520Valves.Add(valve);
            bindingSelectedValveSource.DataSource = calculation.API520Valves;
            gridSelected.DataSource = bindingSelectedValveSource;
            PrepareAPI520SelectedGridColumns(gridSelected);

            UpdateButtonSelect();
            UpdateButtonRemove();
        }

        /// <summary>
        /// Removes the first valve in the binding list; the button rules allow only one selected
        /// valve, so that is the whole selection. The list is then rebound and the columns rebuilt.
        /// Re-enables Select once the list is empty.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            var calculation = (API520Sizing) _wizardData.Sizing;
            if (buttonRemove.Enabled)
            {
                if (0 < calculation.API520Valves.Count)
                {
                    // The only valve in the list is the Current one, since we 
                    // do not allow multiple selection
                    calculation.API520Valves.Remove( (API520Valve) bindingSelectedValveSource.List[0]);
                    bindingSelectedValveSource.DataSource = calculation.API520Valves;
                    gridSelected.DataSource = bindingSelectedValveSource;
                    PrepareAPI520SelectedGridColumns(gridSelected);
                }
            }

            UpdateButtonSelect();
            UpdateButtonRemove();
        }

        /// <summary>
        /// Enables Select and the selection chart only when the filtered view has rows and no valve
        /// is selected yet; otherwise both are disabled.
        /// </summary>
        private void UpdateButtonSelect()
        {
            if ((0 < gridAvailable.DataRows.Count) &&
                (0 >= ((API520Sizing) _wizardData.Sizing).API520Valves.Count))
            {
                buttonSelect.Enabled = true;
                buttonSelectionChart.Enabled = true;
                return;
            }
            buttonSelect.Enabled = false;
            buttonSelectionChart.Enabled = false;
        }

        /// <summary>
        /// Remove is enabled exactly when the sizing holds at least one valve.
        /// </summary>
        private void UpdateButtonRemove()
        {
            if (0 < ((API520Sizing) _wizardData.Sizing).API520Valves.Count)
            {
                buttonRemove.Enabled = true;
                return;
            }
            buttonRemove.Enabled = false;
        }

        /// <summary>
        /// Connected in the designer to the grid and its row template; buttonSelect_Click ignores
        /// it while Select is disabled.
        /// </summary>
        private void gridAvailable_DoubleClick(object sender, EventArgs e)
        {
            buttonSelect_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each data row created for gridAvailable gets the same double-click handler.
        /// </summary>
        private void gridAvailable_AddingDataRow(object sender, AddingDataRowEventArgs e)
        {
            e.DataRow.DoubleClick += gridAvailable_DoubleClick;
        }

        /// <summary>
        /// Opens the selection chart for the current sizing, body material (BODYMAT cast to
        /// API520Material), lifting device and orifice. On OK, it looks up the returned article
        /// number in the full API520 table, not the filtered view. The first matching row replaces
        /// any current selection. With no match, or any result other than OK, nothing changes, and
        /// the using block disposes the form.
        /// </summary>
        private void buttonSelectionChart_Click(object sender, EventArgs e)
        {
            if (buttonSelectionChart.Enabled)
            {
                using (var form = new FormValveSelectionChart(
                    _wizardData.Sizing,
                    (API520Material)Utils.GetSelectedDataRowFromCellCombo<API520DataSet.ValveBodiesRow>(cellSelBody_Value).BODYMAT,
                    Utils.GetSelectedDataRowFromCellCombo<API520DataSet.ValveCapsRow>(cellSelLift_Value).LIFTDEVID,
                    Utils.GetSelectedEnumItemFromCellCombo<Orifice>(cellSelOrifice_Value)))
                {
                    var dlgRes = form.ShowDialog();
                    if (DialogResult.OK == dlgRes)
                    {
                        // ARTICLE is compared unquoted, so the filter is numeric, for example
                        // "ARTICLE=12345".
                        var filter = string.Format("{0}={1}",
                            apI520DataSet.API520.ARTICLEColumn.ColumnName,
                            form.ArticleNumber);

                        // This local view shadows the dataView field and is disposed here, so it
                        // never affects gridAvailable.
                        using (var dataView = new DataView(apI520DataSet.API520, filter, "", DataViewRowState.CurrentRows))
                        {
                            if (0 < dataView.Count)
                            {
                                var row = (API520DataSet.API520Row) dataView[0].Row;
                                // Removing first keeps the list at one valve before the chosen row
                                // is added.
                                buttonRemove_Click(this, EventArgs.Empty);
                                AddValveRowToSelected(row);
                            }
                        }
                    }
                }
            }
        }

	}
}
