/*
 * Runs a wizard page where the user picks safety valves for the sizing held in the wizard data.
 * PopulateData starts FillDataset on a worker thread and waits inside a modal waiting dialog.
 * PopulateAsync then runs on the UI thread, merges the loaded rows, binds the three grids and
 * restores the previous choice. The current valve type row and the body material and lifting
 * device combos feed AcceptFilterChange, which rebuilds the row filter of dataViewAvailable and
 * moves to the first row with a positive capacity excess. Select, double-click, the selection
 * chart and the Next reminder each lead to AddValveRowToSelected, which adds a Valve to
 * Sizing.Valves, and UpdateSelectedValvesGrid then rebinds the lower grid and its footer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;
using Xceed.UI;
using Xceed.Utils.UnitTypes;
using System.ComponentModel;
using HorizontalAlignment = Xceed.Grid.HorizontalAlignment;



namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Wizard page for picking safety valves. The valve types list and the body material and
    /// lifting device combos together build the row filter on the available valves. Chosen valves
    /// go into Sizing.Valves, which the lower grid shows.
    /// </summary>
    public class CtlValveSelection : CtlWithProcessWizardData
    {
        /// <summary>
        /// FillDataset writes this on the worker thread, and PopulateAsync merges it into
        /// valveDataSet. Later code still reads its Valve table, both for the capacity column name
        /// in the filters and for the article lookup after the selection chart.
        /// </summary>
        private ValveDataSet _tempDataSet;
        /// <summary>
        /// PopulateData creates and shows this dialog while loading. PopulateAsync, or the error
        /// path in EndFillDataset, closes it from the UI thread, and that ends the blocking
        /// ShowDialog call.
        /// </summary>
        private WaitingDialog _waitingDialog;
        /// <summary>
        /// Holds the wizard data from the last PopulateData call. The filter, button and selection
        /// code reads its Sizing, so PopulateData has to run before the user can act on the page.
        /// </summary>
        private Wiz000WizardData _wizardData;
        /// <summary>
        /// The wizard form that currently hosts the page. UpdateWizardHoster keeps the Next
        /// action's BeforeAction hook attached to this host and detaches it from any earlier one.
        /// </summary>
        private IWizardHost _wizardHoster;
        /// <summary>
        /// Nearest ancestor implementing IWizardPage, found by FindParentWizardPage. Its
        /// ParentChanged event tells this control when the page is moved into another form.
        /// </summary>
        private Control _parentWizardPage;
        /// <summary>
        /// While true, AcceptFilterChange returns at once. This keeps the rebinding done in
        /// PopulateAsync from firing filter changes against half-built data.
        /// </summary>
        private bool _isPopulateDataInProgress;

        public CtlValveSelection()
        {
            // This runs before InitializeComponent because InitializeComponent creates the Xceed
            // grids and rows.
            Utils.RegisterXceedComponents();
            InitializeComponent();

            // Both start empty, so the first calls to UpdateParentChangeSensor and
            // UpdateWizardHoster have nothing to detach.
            _wizardHoster = null;
            _parentWizardPage = null;
            // A new control usually has no parent yet, so this returns early here. PopulateData
            // calls it again once the page sits in the wizard.
            UpdateParentChangeSensor();
        }

        /// <summary>
        /// Signature of FillDataset, so it can be run through the delegate's BeginInvoke/EndInvoke.
        /// </summary>
        public delegate void FillInvoker(int lcid, Sizing sizing);


        /// <summary>
        /// Localized footer formats, loaded by PopulateData before any valve is shown.
        /// UpdateSelectedTotals passes the flow and unit to the first, and the excess, flow and
        /// unit to the second.
        /// </summary>
        private string _totalCertMassflowHeader, _totalCapExceedCertMassflowHeader;
        /// <summary>
        /// Hides every generated column, then shows a fixed set in order. Each shown column takes
        /// the next VisibleIndex from columnVisibleIndex. Column names are the ValveDataSet names
        /// (MATERIAL, TEXT, Connection), not the Valve property names.
        /// </summary>
        public static void PrepareAvailableValvesGrid(GridControl grid, DataView dataView, Wiz000WizardData wizardData,
            EventHandler columnWidthChangedHandler, EventHandler cellDoubleClickHandler)
        {
            // The sizing's unit format wins. Next comes the current profile's SI format. "#.##" is
            // used only when neither exists.
            string diameterFormat = "#.##";
            if (null != wizardData && null != wizardData.Sizing)
            {
                diameterFormat = wizardData.Sizing.UnitsInfo.Diameter.Format;
            }
            else if (null != Profile.CurrentProfile)
            {
                diameterFormat = Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2].Diameter.Format;
            }


            // The same method also prepares the single-row grid in the Next reminder dialog, so
            // both grids get the same border, row heights and columns.
            grid.BorderStyle = BorderStyle.FixedSingle;
            // Setting null before the view makes the grid rebuild its columns from the new source,
            // even when the same view is passed again.
            grid.DataSource = null;
            grid.DataSource = dataView;

            // The first column manager row found among the fixed header rows receives the header
            // texts. Any later header rows are left unchanged.
            ColumnManagerRow headerRow = null;
            foreach (Row row in grid.FixedHeaderRows)
            {
                if (row is ColumnManagerRow)
                {
                    headerRow = row as ColumnManagerRow;
                    break;
                }
            }
            // With no column manager row there are no header cells to fill, so the grid is left as
            // bound.
            if (null == headerRow)
            {
                return;
            }
            // NextAction_BeforeAction reads these two heights back to size the reminder grid to
            // exactly one data row.
            headerRow.Height = 31;
            grid.DataRowTemplate.Height = 21;
            grid.DataRowTemplate.AllowCellNavigation = false;

            // Every bound column starts hidden. Only the columns set below appear, in the order of
            // the VisibleIndex each receives.
            foreach (Column column in grid.Columns)
            {
                column.Visible = false;
            }

            int columnVisibleIndex = 0;

            // The capacity excess and certified flow columns depend on the sizing's units, so they
            // are shown only when a sizing exists.
            if (null != wizardData && null != wizardData.Sizing)
            {
                Sizing sizing = wizardData.Sizing;
                {
                    // Lookups by name require the data view's table to have these columns. Each
                    // block below likewise expects its named column to exist in the ValveDataSet
                    // schema.
                    Column column = grid.Columns["CapacityExceed"];
                    Cell cell = headerRow.Cells[column.Index];

                    column.Visible = true;
                    // Post-increment gives this column 0 and moves the counter to 1. With a
                    // sizing, the order is CapacityExceed 0, CertifiedMassFlow 1, MATERIAL 2,
                    // DNInlet 3, DNOutlet 4, Connection 5, D0 6 and TEXT 7. Without a sizing,
                    // MATERIAL starts at 0 and TEXT ends at 5.
                    column.VisibleIndex = columnVisibleIndex ++;
                    column.ReadOnly = true;
                    column.Width = 70;
                    column.FormatSpecifier = sizing.UnitsInfo.Percentage.Format;
                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Center;

                    cell.Value = Core.Utils.GetResourceString("CapacityExceed.Header");
                    cell.VerticalAlignment = VerticalAlignment.Center;
                    cell.HorizontalAlignment = HorizontalAlignment.Center;

                    // On this page the handler resizes the grid again, using the TEXT column's
                    // visible index, whenever the user drags a column border.
                    column.WidthChanged += columnWidthChangedHandler;

                    // Double-click handlers go on the data row template, so every data row the
                    // grid creates carries them.
                    if(null != cellDoubleClickHandler)
                    {
                        // Cells on the data row template are copied into each data row the grid
                        // builds, so the handler fires on a double-click of any valve row in this
                        // column.
                        cell = grid.DataRowTemplate.Cells[column.Index];
                        cell.DoubleClick += cellDoubleClickHandler;
                    }

                    // API 520 two-phase liquid with the replacement method: the header names a
                    // volume flow in the required volume flow unit. The column bound is still
                    // CertifiedMassFlow, with the mass flow format.
                    if (Standard.API520 == wizardData.Sizing.Standard &&
                        MediumType.TwoPhaseFlow == wizardData.Sizing.MediumType &&
                        Core.Sizings.API520.Section.SectionD22 == ((wizardData.Sizing.ServiceCondition) as ServiceConditionTwoPhaseFlowAPI520).Section)
                    {
                        // Both branches bind the same CertifiedMassFlow column with the same
                        // width, format and handlers. They differ only in the header resource and
                        // in the unit named in the header.
                        column = grid.Columns["CertifiedMassFlow"];
                        cell = headerRow.Cells[column.Index];

                        column.Visible = true;
                        column.VisibleIndex = columnVisibleIndex ++;
                        column.ReadOnly = true;
                        column.Width = 95;
                        column.FormatSpecifier = wizardData.Sizing.UnitsInfo.MassFlow.Format;
                        column.VerticalAlignment = VerticalAlignment.Center;
                        column.HorizontalAlignment = HorizontalAlignment.Center;

                        // The header resource has a {0} slot, which is filled with the localized
                        // unit of the required volume flow. For example, the unit text of
                        // RequiredVolumeFlow ends up inside the header.
                        cell.Value = String.Format(Core.Utils.GetResourceString("CertifiedVolumeflow.Header"), wizardData.Sizing.ServiceCondition.RequiredVolumeFlow.LocalizedSelectedUnit);
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;

                        column.WidthChanged += columnWidthChangedHandler;

                        if (null != cellDoubleClickHandler)
                        {
                            cell = grid.DataRowTemplate.Cells[column.Index];
                            cell.DoubleClick += cellDoubleClickHandler;
                        }
                    }
                    else
                    {
                        column = grid.Columns["CertifiedMassFlow"];
                        cell = headerRow.Cells[column.Index];

                        column.Visible = true;
                        column.VisibleIndex = columnVisibleIndex ++;
                        column.ReadOnly = true;
                        column.Width = 95;
                        column.FormatSpecifier = wizardData.Sizing.UnitsInfo.MassFlow.Format;
                        column.VerticalAlignment = VerticalAlignment.Center;
                        column.HorizontalAlignment = HorizontalAlignment.Center;

                        // The unit in this header is the one selected for the required mass flow,
                        // so the header and the sizing input show the same unit.
                        cell.Value = String.Format(Core.Utils.GetResourceString("CertifiedMassflow.Header"), wizardData.Sizing.ServiceCondition.RequiredMassFlow.LocalizedSelectedUnit);
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;

                        column.WidthChanged += columnWidthChangedHandler;

                        if (null != cellDoubleClickHandler)
                        {
                            cell = grid.DataRowTemplate.Cells[column.Index];
                            cell.DoubleClick += cellDoubleClickHandler;
                        }
                    }
                }
            }


            {
                // MATERIAL carries the article number. It is shown under the ArticleNo header, and
                // both NavigateAPI520Case and the selection chart match valves on it.
                Column column = grid.Columns["MATERIAL"];
                Cell cell = headerRow.Cells[column.Index];

                column.Visible = true;
                column.VisibleIndex = columnVisibleIndex ++;
                column.ReadOnly = true;
                column.Width = 70;
                column.VerticalAlignment = VerticalAlignment.Center;
                column.HorizontalAlignment = HorizontalAlignment.Center;

                cell.Value = Core.Utils.GetResourceString("ArticleNo.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;

                column.WidthChanged += columnWidthChangedHandler;

                if (null != cellDoubleClickHandler)
                {
                    cell = grid.DataRowTemplate.Cells[column.Index];
                    cell.DoubleClick += cellDoubleClickHandler;
                }
            }

            {
                Column column = grid.Columns["DNInlet"];
                Cell cell = headerRow.Cells[column.Index];

                column.Visible = true;
                column.VisibleIndex = columnVisibleIndex ++;
                column.ReadOnly = true;
                // The nominal size columns start at width 0. The "#" format prints whole numbers
                // without decimals and prints nothing for zero, so 50 shows as "50" and 0 as an
                // empty cell.
                column.Width = 0;
                column.FormatSpecifier = "#";
                column.VerticalAlignment = VerticalAlignment.Center;
                column.HorizontalAlignment = HorizontalAlignment.Center;

                cell.Value = Core.Utils.GetResourceString("DN_NPS_Inlet.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;

                column.WidthChanged += columnWidthChangedHandler;

                if (null != cellDoubleClickHandler)
                {
                    cell = grid.DataRowTemplate.Cells[column.Index];
                    cell.DoubleClick += cellDoubleClickHandler;
                }
            }

            {
                Column column = grid.Columns["DNOutlet"];
                Cell cell = headerRow.Cells[column.Index];

                column.Visible = true;
                column.VisibleIndex = columnVisibleIndex ++;
                column.ReadOnly = true;
                column.Width = 0;
                column.FormatSpecifier = "#";
                column.VerticalAlignment = VerticalAlignment.Center;
                column.HorizontalAlignment = HorizontalAlignment.Center;

                cell.Value = Core.Utils.GetResourceString("DN_NPS_Outlet.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;

                column.WidthChanged += columnWidthChangedHandler;

                if (null != cellDoubleClickHandler)
                {
                    cell = grid.DataRowTemplate.Cells[column.Index];
                    cell.DoubleClick += cellDoubleClickHandler;
                }
            }


            {
                Column column = grid.Columns["Connection"];
                Cell cell = headerRow.Cells[column.Index];

                column.Visible = true;
                column.VisibleIndex = columnVisibleIndex ++;
                column.ReadOnly = true;
                // At 140 this is the widest fixed column, since it holds inlet and outlet together
                // under one header.
                column.Width = 140;
                column.FormatSpecifier = "#";
                column.VerticalAlignment = VerticalAlignment.Center;
                column.HorizontalAlignment = HorizontalAlignment.Center;

                cell.Value = Core.Utils.GetResourceString("DN_Inlet_DN_Outlet.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;

                column.WidthChanged += columnWidthChangedHandler;

                if (null != cellDoubleClickHandler)
                {
                    cell = grid.DataRowTemplate.Cells[column.Index];
                    cell.DoubleClick += cellDoubleClickHandler;
                }
            }


            {
                Column column = grid.Columns["D0"];
                Cell cell = headerRow.Cells[column.Index];

                column.Visible = true;
                column.VisibleIndex = columnVisibleIndex ++;
                column.ReadOnly = true;
                column.Width = 50;
                // D0 uses the diameter format chosen at the top of the method. With "#.##", 12.5
                // shows as "12.5" and 10 shows as "10".
                column.FormatSpecifier = diameterFormat;
                column.VerticalAlignment = VerticalAlignment.Center;
                column.HorizontalAlignment = HorizontalAlignment.Center;

                cell.Value = Core.Utils.GetResourceString("d0.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;

                column.WidthChanged += columnWidthChangedHandler;

                if (null != cellDoubleClickHandler)
                {
                    cell = grid.DataRowTemplate.Cells[column.Index];
                    cell.DoubleClick += cellDoubleClickHandler;
                }
            }


            {
                Column column = grid.Columns["TEXT"];
                Cell cell = headerRow.Cells[column.Index];

                column.Visible = true;
                column.VisibleIndex = columnVisibleIndex ++;
                column.ReadOnly = true;
                column.Width = 70;
                column.VerticalAlignment = VerticalAlignment.Center;
                // Description text is left-aligned in the data cells, while its header cell below
                // stays centred.
                column.HorizontalAlignment = HorizontalAlignment.Left;

                cell.Value = Core.Utils.GetResourceString("Description.Header");
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;

                column.WidthChanged += columnWidthChangedHandler;

                if (null != cellDoubleClickHandler)
                {
                    cell = grid.DataRowTemplate.Cells[column.Index];
                    cell.DoubleClick += cellDoubleClickHandler;
                }
            }
        }


        /// <summary>
        /// The US variant uses the same layout. Units come from the sizing either way.
        /// </summary>
        public static void PrepareAvailableValvesGridUS(GridControl grid, DataView dataView, Wiz000WizardData wizardData,
            EventHandler columnWidthChangedHandler, EventHandler cellDoubleClickHandler)
        {
            PrepareAvailableValvesGrid(grid, dataView, wizardData, columnWidthChangedHandler, cellDoubleClickHandler);
        }


        /// <summary>
        /// Builds columns from the Valve type's properties, so the names are property names
        /// (ArticleNumber, ConnectionDisplay, Description). They differ from the dataset columns
        /// used by the available grid.
        /// </summary>
        public static void PrepareSelectedValvesGrid(GridControl grid, Wiz000WizardData wizardData, EventHandler columnWidthChangedHandler)
        {
            // No wizard data or no sizing means no units and no flow headers, so the grid is left
            // untouched.
            if (null == wizardData)
            {
                return;
            }

            Sizing sizing = wizardData.Sizing;
            if (null == sizing)
            {
                return;
            }

            string diameterFormat = "#.##";
            string percentageSpecifier = "#.##";
            if (null != sizing)
            {
                diameterFormat = sizing.UnitsInfo.Diameter.Format;
                percentageSpecifier = sizing.UnitsInfo.Percentage.Format;
            }
            else if (null != Profile.CurrentProfile)
            {
                UnitsInfo unitsInfo = Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2];
                diameterFormat = unitsInfo.Diameter.Format;
                percentageSpecifier = unitsInfo.Percentage.Format;
            }

            grid.BorderStyle = BorderStyle.FixedSingle;
            // Columns are cleared and generated again from the Valve type on each call, so they
            // exist before any data is bound. UpdateSelectedValvesGrid later binds Sizing.Valves
            // to them.
            grid.Columns.Clear();
            grid.Columns.GenerateFromType(typeof(Valve));

            ColumnManagerRow headerRow = null;
            // Headers are written only when the first fixed header row is a column manager row.
            // Otherwise the columns are configured without header text.
            if (grid.FixedHeaderRows.Count > 0 && grid.FixedHeaderRows[0] is ColumnManagerRow)
            {
                headerRow = grid.FixedHeaderRows[0] as ColumnManagerRow;
                // This is the same 31 px header height used by the available grid, so the two
                // grids line up visually.
                headerRow.Height = 31;
            }

            foreach (Column column in grid.Columns)
            {
                column.Visible = false;
            }

            // The whole grid is read-only and allows one selected row. GetCurrentSelectedValve and
            // buttonRemove_Click act on that one current row.
            grid.ReadOnly = true;
            grid.AllowCellNavigation = false;
            grid.SelectionMode = SelectionMode.One;

            int columnVisibleIndex = 0;

            {
                {
                    // Names here must match Valve property names, because GenerateFromType named
                    // the columns after those properties.
                    Column column = grid.Columns["CapacityExceed"];

                    if (null != headerRow)
                    {
                        Cell cell = headerRow.Cells[column.Index];
                        cell.Value = Core.Utils.GetResourceString("CapacityExceed.Header");
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;
                    }

                    column.Visible = true;
                    // The order here is CapacityExceed 0, the flow column 1, ArticleNumber 2,
                    // DNInlet 3, DNOutlet 4, ConnectionDisplay 5, D0 6 and Description 7.
                    column.VisibleIndex = columnVisibleIndex ++;
                    column.ReadOnly = true;
                    column.Width = 70;
                    column.FormatSpecifier = percentageSpecifier;

                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Center;

                    // Unlike the available grid, a width handler is attached only when the caller
                    // passes one.
                    if (null != columnWidthChangedHandler)
                    {
                        column.WidthChanged += columnWidthChangedHandler;
                    }
                }


                // Same two-phase replacement-method case as in the available grid. Here the column
                // switches to CertifiedVolumeflow.
                if (Standard.API520 == sizing.Standard &&
                    MediumType.TwoPhaseFlow == sizing.MediumType &&
                    Core.Sizings.API520.Section.SectionD22 == ((sizing.ServiceCondition) as ServiceConditionTwoPhaseFlowAPI520).Section)
                {
                    // The property column CertifiedVolumeflow replaces CertifiedMassflow in this
                    // case, but it still takes the mass flow format from the sizing's units.
                    Column column = grid.Columns["CertifiedVolumeflow"];

                    if (null != headerRow)
                    {
                        Cell cell = headerRow.Cells[column.Index];
                        cell.Value = string.Format(Core.Utils.GetResourceString("CertifiedVolumeflow.Header"),
                                                   sizing.ServiceCondition.RequiredVolumeFlow.LocalizedSelectedUnit);
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;
                    }

                    column.Visible = true;
                    column.VisibleIndex = columnVisibleIndex++;
                    column.ReadOnly = true;
                    column.Width = 100;
                    column.FormatSpecifier = sizing.UnitsInfo.MassFlow.Format;

                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Center;

                    if (null != columnWidthChangedHandler)
                    {
                        column.WidthChanged += columnWidthChangedHandler;
                    }
                }
                else
                {
                    Column column = grid.Columns["CertifiedMassflow"];

                    if (null != headerRow)
                    {
                        Cell cell = headerRow.Cells[column.Index];
                        cell.Value = string.Format(Core.Utils.GetResourceString("CertifiedMassflow.Header"),
                                                   sizing.ServiceCondition.RequiredMassFlow.LocalizedSelectedUnit);
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;
                    }

                    column.Visible = true;
                    column.VisibleIndex = columnVisibleIndex++;
                    column.ReadOnly = true;
                    column.Width = 100;
                    column.FormatSpecifier = sizing.UnitsInfo.MassFlow.Format;

                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Center;

                    if (null != columnWidthChangedHandler)
                    {
                        column.WidthChanged += columnWidthChangedHandler;
                    }
                }


                {
                    Column column = grid.Columns["ArticleNumber"];

                    if (null != headerRow)
                    {
                        Cell cell = headerRow.Cells[column.Index];
                        cell.Value = string.Format(Core.Utils.GetResourceString("ArticleNo.Header"));
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;
                    }

                    column.Visible = true;
                    column.VisibleIndex = columnVisibleIndex++;
                    column.ReadOnly = true;
                    column.Width = 70;

                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Center;

                    if (null != columnWidthChangedHandler)
                    {
                        column.WidthChanged += columnWidthChangedHandler;
                    }
                }


                {
                    Column column = grid.Columns["DNInlet"];

                    if (null != headerRow)
                    {
                        Cell cell = headerRow.Cells[column.Index];
                        cell.Value = string.Format(Core.Utils.GetResourceString("DN_NPS_Inlet.Header"));
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;
                    }

                    column.Visible = true;
                    column.VisibleIndex = columnVisibleIndex++;
                    column.ReadOnly = true;
                    column.Width = 0;
                    column.FormatSpecifier = "#";

                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Center;

                    if (null != columnWidthChangedHandler)
                    {
                        column.WidthChanged += columnWidthChangedHandler;
                    }
                }


                {
                    Column column = grid.Columns["DNOutlet"];

                    if (null != headerRow)
                    {
                        Cell cell = headerRow.Cells[column.Index];
                        cell.Value = string.Format(Core.Utils.GetResourceString("DN_NPS_Outlet.Header"));
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;
                    }

                    column.Visible = true;
                    column.VisibleIndex = columnVisibleIndex++;
                    column.ReadOnly = true;
                    column.Width = 0;
                    column.FormatSpecifier = "#";

                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Center;

                    if (null != columnWidthChangedHandler)
                    {
                        column.WidthChanged += columnWidthChangedHandler;
                    }
                }


                {
                    Column column = grid.Columns["ConnectionDisplay"];

                    if (null != headerRow)
                    {
                        Cell cell = headerRow.Cells[column.Index];
                        cell.Value = Core.Utils.GetResourceString("DN_Inlet_DN_Outlet.Header");
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;
                    }

                    column.Visible = true;
                    column.VisibleIndex = columnVisibleIndex++;
                    column.ReadOnly = true;
                    column.Width = 140;
                    column.FormatSpecifier = "#";

                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Center;

                    if (null != columnWidthChangedHandler)
                    {
                        column.WidthChanged += columnWidthChangedHandler;
                    }
                }


                {
                    Column column = grid.Columns["D0"];

                    if (null != headerRow)
                    {
                        Cell cell = headerRow.Cells[column.Index];
                        cell.Value = string.Format(Core.Utils.GetResourceString("d0.Header"));
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;
                    }

                    column.Visible = true;
                    column.VisibleIndex = columnVisibleIndex++;
                    column.ReadOnly = true;
                    column.Width = 50;
                    column.FormatSpecifier = diameterFormat;

                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Center;

                    if (null != columnWidthChangedHandler)
                    {
                        column.WidthChanged += columnWidthChangedHandler;
                    }
                }


                {
                    Column column = grid.Columns["Description"];

                    if (null != headerRow)
                    {
                        Cell cell = headerRow.Cells[column.Index];
                        cell.Value = string.Format(Core.Utils.GetResourceString("Description.Header"));
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.HorizontalAlignment = HorizontalAlignment.Center;
                    }

                    column.Visible = true;
                    // This is the last column, so the counter is not advanced.
                    column.VisibleIndex = columnVisibleIndex;
                    column.ReadOnly = true;
                    column.Width = 70;

                    column.VerticalAlignment = VerticalAlignment.Center;
                    column.HorizontalAlignment = HorizontalAlignment.Left;

                    if (null != columnWidthChangedHandler)
                    {
                        column.WidthChanged += columnWidthChangedHandler;
                    }
                }

            }
        }


        /// <summary>
        /// This only forwards to PrepareSelectedValvesGrid, so both variants give the selected grid
        /// the same columns.
        /// </summary>
        public static void PrepareSelectedValvesGridUS(GridControl grid, Wiz000WizardData wizardData, EventHandler columnWidthChangedHandler)
        {
            PrepareSelectedValvesGrid(grid, wizardData, columnWidthChangedHandler);
        }


        /// <summary>
        /// Loads valves for the current sizing on a worker thread while a modal waiting dialog
        /// keeps the UI responsive. The grids are rebuilt afterwards in PopulateAsync.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
        {
            // The wait cursor covers the whole load, including the modal wait, and is restored at
            // the end.
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            // While this flag is set, AcceptFilterChange ignores the combo and grid events raised
            // by rebinding.
            _isPopulateDataInProgress = true;
            // Wizard data of any other type leaves the page unpopulated.
            _wizardData = wizardData as Wiz000WizardData;
            if (null == _wizardData)
            {
                return;
            }

            // Button and label texts are read from resources on each call, so they follow the UI
            // culture current at that time.
            buttonSelect.Text = Core.Utils.GetResourceString("ButtonSelect");
            buttonRemove.Text = Core.Utils.GetResourceString("ButtonRemove");
            buttonSelectionChart.Text = Core.Utils.GetResourceString("ButtonSelectionChart");

            labelBodyMaterial.Text = Core.Utils.GetResourceString("Wizard.CtlValveSelection.labelBodyMaterial");
            labelLiftDevice.Text = Core.Utils.GetResourceString("Wizard.CtlValveSelection.labelLiftDevice");

            _totalCertMassflowHeader = Core.Utils.GetResourceString("TotalCertMassflow.Header");
            _totalCapExceedCertMassflowHeader = Core.Utils.GetResourceString("TotalCapacityExceedCertMassflow.Header");

            // The dialog must exist before BeginInvoke, because the completion path closes it.
            _waitingDialog = new WaitingDialog();
            // FillDataset runs through the delegate's asynchronous call. EndFillDataset is the
            // completion callback, and it gets this invoker back as AsyncState so it can call
            // EndInvoke.
            FillInvoker invoker = FillDataset;
            // ShowDialog blocks here in a modal message loop until PopulateAsync closes the dialog
            // on the UI thread. Only then does the rest of this method run.
            invoker.BeginInvoke(CultureInfo.CurrentUICulture.LCID, _wizardData.Sizing, EndFillDataset, invoker);
            // If loading throws, EndFillDataset closes the dialog and shows the error instead, and
            // PopulateAsync does not run for this call.
            _waitingDialog.ShowDialog();
            // Close after ShowDialog has returned only releases the form. It was already closed
            // from PopulateAsync.
            _waitingDialog.Close();
            // Mono reads the page's buttons as disabled while the waiting dialog is modal, so the
            // chart button, which copies the Select button, is set again once it has closed.
            UpdateButtonSelectionChartEnabled();

            // The page usually sits in the wizard by now, so the parent page and the host can be
            // found and the Next hook attached.
            UpdateParentChangeSensor();
            Cursor = oldCursor;
        }

        /// <summary>
        /// Detaches from the page's parent and from the Next action, so the host no longer calls
        /// back into this page. Unbinding both grids releases the data sources.
        /// </summary>
        public override void UnBindData()
        {
            // This undoes what UpdateParentChangeSensor and UpdateWizardHoster attached, removing
            // the same two handlers.
            if (null != _parentWizardPage)
            {
                _parentWizardPage.ParentChanged -= ParentWizardPage_ParentChanged;
            }

            if (null != _wizardHoster)
            {
                WizardAction action = WizardAction.FindAction(BaseWizardPagesList.CommandText_Next, _wizardHoster.Actions);
                if (null != action)
                {
                    action.BeforeAction -= NextAction_BeforeAction;
                }
            }

            // Both grids are detached from their sources, so neither keeps reading the sizing's
            // valves or the data view.
            gridSelected.DataSource = null;
            gridAvailable.DataSource = null;
        }

        /// <summary>
        /// Runs on a thread pool thread. It only reads wizard data and writes _tempDataSet, and
        /// must not touch controls.
        /// </summary>
        private void FillDataset(int lcid, Sizing sizing)
        {
            // The LCID is taken from the UI culture on the UI thread before the call. The product,
            // operating chart and bonnet ids from the wizard data narrow the query. The last
            // argument is true only when the chosen nozzle design is NozzlePresent.
            _tempDataSet = Core.DAL.Valves.Valves.GetValves(lcid, sizing, Profile.CurrentProfile,
                                                       _wizardData.ProductId, _wizardData.OperChartId, _wizardData.BonnetId,
                                                        (NozzleDesign.NozzlePresent == _wizardData.SelectedNozzleDesign));
        }

        /// <summary>
        /// Completion callback, still on the worker thread. EndInvoke rethrows any exception from
        /// FillDataset here. Invoke then moves the UI work to the control's thread.
        /// </summary>
        private void EndFillDataset(IAsyncResult result)
        {
            // PopulateData passed the invoker as the state object, so this cast recovers the
            // delegate that started the call.
            FillInvoker invoker = result.AsyncState as FillInvoker;
            try
            {
                invoker.EndInvoke(result);
            }
            catch (Exception ex)
            {
                // Invoke blocks the worker until the UI thread has closed the waiting dialog and
                // the user has dismissed the error dialog.
                Invoke(new MethodInvoker(delegate
                {
                    _waitingDialog.Close();
                    using (FormErrorHandler dialog = new FormErrorHandler())
                    {
                        dialog.ShowDialog(ex, ex.Message);
                    }
                }));
                return;
            }
            // PopulateAsync runs on the UI thread while PopulateData is still waiting in
            // ShowDialog.
            Invoke(new MethodInvoker(PopulateAsync));
        }

        /// <summary>
        /// Runs on the UI thread after loading. It rebinds everything with binding and layout
        /// suspended, merges the loaded rows, then restores the filter and selection.
        /// </summary>
        private void PopulateAsync()
        {
            // Layout of the page and both combos stays suspended until the grids are rebuilt, then
            // resumes in reverse order.
            SuspendLayout();

            comboBodyMaterial.SuspendLayout();
            comboLiftDevice.SuspendLayout();

            // suspend data binding
            BindingContext[valveDataSet].SuspendBinding();
            // Binding stays suspended so that clearing and merging raise no current-row changes
            // into the combos and grids.
            BindingContext[dataViewAvailable].SuspendBinding();

            // Both grids are hidden during the rebuild and shown again just before the waiting
            // dialog closes.
            gridValveTypes.Visible = false;
            gridAvailable.Visible = false;

            // Rows from an earlier call are dropped before the merge, so repeated PopulateData
            // does not duplicate valves.
            valveDataSet.Clear();


            // Ascending capacity excess puts the smallest excess first.
            // FindFirstPositiveAvailableValve relies on this order to land on the smallest
            // positive excess.
            dataViewAvailable.Sort = String.Format("{0} ASC", _tempDataSet.Valve.CapacityExceedColumn.ColumnName);
            // fill "ValveTypes"
            gridValveTypes.DataSource = valveDataSet;
            // DataMember selects the ValveTypes table of the data set, so the type grid lists one
            // row per valve type row.
            gridValveTypes.DataMember = valveDataSet.ValveTypes.TableName;
            rowDataTemplateValveTypes.Height = 19;
            rowDataTemplateValveTypes.AllowCellNavigation = false;

            // Every generated column of the type grid is hidden first, so only TYPE and DN show.
            foreach (Column column in gridValveTypes.Columns)
            {
                column.Visible = false;
            }

            {
                Column column = gridValveTypes.Columns["TYPE"];
                column.Visible = true;
                // TYPE is placed before DN. No other column of the type grid is made visible.
                column.VisibleIndex = 1;

                Cell cell = rowColumnManagerValveTypes.Cells[column.Index];
                cell.Value = Core.Utils.GetResourceString("Type.Header");
                cell.HorizontalAlignment = HorizontalAlignment.Center;
                cell.VerticalAlignment = VerticalAlignment.Center;
                column.WidthChanged += gridValveTypes_column_WidthChanged;

                column = gridValveTypes.Columns["DN"];
                column.Visible = true;
                column.VisibleIndex = 2;

                cell = rowColumnManagerValveTypes.Cells[column.Index];
                cell.Value = Core.Utils.GetResourceString("DiameterRange.Header");
                cell.HorizontalAlignment = HorizontalAlignment.Center;
                cell.VerticalAlignment = VerticalAlignment.Center;
                column.WidthChanged += gridValveTypes_column_WidthChanged;

                // The handler is also tied to the grid's own Resize, so resizing the page refits
                // the type columns too.
                gridValveTypes.Resize += gridValveTypes_column_WidthChanged;
            }

            // dataViewAvailable is tied to valveDataSet.Valve, and it keeps the ascending capacity
            // sort set above while it is rebound.
            PrepareAvailableValvesGrid(gridAvailable, dataViewAvailable, _wizardData,
                                       gridAvailable_column_WidthChanged, gridAvailable_DoubleClick);

            // The selected grid only gets its columns here. Its data is bound later by
            // UpdateSelectedValvesGrid once the valve count is known.
            PrepareSelectedValvesGrid(gridSelected, _wizardData, gridSelected_column_WidthChanged);

            // Columns are sized once here for the empty layout, and again after the merge, when
            // rows exist.
            gridValveTypes_Resize(this, null);
            gridAvailable_Resize(this, null);
            gridSelected_Resize(this, null);

            // BeginInit and EndInit bracket the merge, and the constraint setting in between is
            // restored before EndInit.
            valveDataSet.BeginInit();
            bool oldEnforce = valveDataSet.EnforceConstraints;
            // Constraints are off during the merge, so related tables can be filled in any order
            // without failing on a parent row not yet present. The old setting is restored
            // afterwards.
            valveDataSet.EnforceConstraints = false;

            valveDataSet.Merge(_tempDataSet);
            // Merge has copied the rows into valveDataSet, which the grids and combos read from
            // this point on.
            _tempDataSet.Dispose();
            valveDataSet.EnforceConstraints = oldEnforce;
            valveDataSet.EndInit();

            // resume data binding
            BindingContext[dataViewAvailable].ResumeBinding();
            BindingContext[valveDataSet].ResumeBinding();
            // With binding resumed, the type grid has a current row, so the combos can be filled
            // from that type's bodies and devices.
            ShowValveTypeSelections();

            comboLiftDevice.ResumeLayout();
            comboBodyMaterial.ResumeLayout();

            ResumeLayout(false);

            gridValveTypes_Resize(this, null);
            gridAvailable_Resize(this, null);

            // The flag is cleared before the calls below, so their filter changes now take effect.
            _isPopulateDataInProgress = false;

            // An API 520 sizing that already holds API 520 valves reopens on its first valve's
            // type, body, lifting device and article. Otherwise the filter is applied and, if
            // empty, another body material is searched.
            if (Standard.API520 == _wizardData.Sizing.Standard &&
                ((_wizardData.Sizing as API520Sizing).API520Valves.Count > 0))
            {
                NavigateAPI520Case();
            }
            else
            {
                AcceptFilterChange();
                FindNotEmptyMaterial();
            }

            // These run after the filter and selection are final, so the buttons and the lower
            // grid match the rows now shown.
            UpdateSelectedValvesGrid();
            UpdateButtonSelectEnabled();
            UpdateButtonSelectionChartEnabled();

            // The current type row also becomes the selected row, so the highlight matches the
            // type that the filter uses.
            gridValveTypes.SelectedRows.ResetTo(gridValveTypes.CurrentRow);

            gridAvailable.Visible = true;
            gridValveTypes.Visible = true;

            // Closing here ends the ShowDialog in PopulateData.
            _waitingDialog.Close();

            // The warning appears only when no valve types were loaded and the sizing has no
            // valves yet.
            if ((valveDataSet.ValveTypes.Rows.Count <= 0) &&
                (_wizardData.Sizing.Valves.Count <= 0))
            {
                MessageBox.Show(Core.Utils.GetResourceString("NoAvailableValves.MessageText"),
                                Core.Utils.GetResourceString("NoAvailableValves.MessageHeader"), MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Moves the valve types binding to the row with TYPEID 28. It then sets the combos and the
        /// available row to the first API 520 valve of the sizing.
        /// </summary>
        private void NavigateAPI520Case()
        {
            // Only the first API 520 valve of the sizing is used. Its body, lifting device and
            // article number steer the combos and the available row.
            gridValveTypes.SuspendLayout();
            // API520 sizing - special default case
            API520Valve valve = (_wizardData.Sizing as API520Sizing).API520Valves[0];

            {
                // This is the same binding manager AcceptFilterChange reads as Current. Moving its
                // Position here therefore also sets the type that the filter will use.
                BindingManagerBase baseValveTypes = BindingContext[gridValveTypes.DataSource, gridValveTypes.DataMember];
                ValveDataSet.ValveTypesRow valveTypeRow = null;
                int i;
                // Moving Position also moves the grid's current row. If no row matches, the loop
                // leaves the last row current.
                for (i = 0; i < baseValveTypes.Count; i++)
                {
                    baseValveTypes.Position = i;
                    valveTypeRow = (ValveDataSet.ValveTypesRow)((DataRowView)baseValveTypes.Current).Row;
                    if (valveTypeRow.TYPEID == 28)
                    {
                        break;
                    }
                }

                gridValveTypes.ResumeLayout();
                // This is checked again because the loop may end on a row that is not type 28.
                if (null != valveTypeRow && valveTypeRow.TYPEID == 28)
                {
                    // select row
                    gridValveTypes.SelectedRows.ResetTo(gridValveTypes.CurrentRow);

                    // move to default body material and lifting device
                    if (Utils.SetupComboBox<int>(comboBodyMaterial, valve.BodyId) < 0)
                    {
                        // The code treats a negative result from SetupComboBox as not found. The
                        // first body then takes its place, provided there is one.
                        if(comboBodyMaterial.Items.Count > 0)
                        {
                            comboBodyMaterial.SelectedIndex = 0;
                        }
                    }

                    // The same fallback applies to the lifting device: when the stored id is not
                    // found, the first device is selected.
                    if (Utils.SetupComboBox<int>(comboLiftDevice, valve.LiftingDeviceId) < 0)
                    {
                        if (comboLiftDevice.Items.Count > 0)
                        {
                            comboLiftDevice.SelectedIndex = 0;
                        }
                    }

                    // The Pro-mode clause is appended to the filter below, dropping rows with a
                    // negative capacity excess.
                    string mvfilter = string.Empty;
                    // In Pro mode only rows with a capacity excess of zero or more are shown.
                    if (Profile.CurrentProfile.Options.Mode == Core.Mode.Professional)
                    {
                        mvfilter = String.Format(" AND {0} >= 0 ", _tempDataSet.Valve.CapacityExceedColumn.ColumnName);
                    }

                    // filter availble and move to value we wants
                    AcceptFilterChange();
                    // This filter replaces the one AcceptFilterChange just set and uses the stored
                    // valve's ids directly. For example, body 3 and device 1 in Pro mode give "
                    // TYPEID = 28 AND BODYMAT = 3 AND LIFTDEVID = 1  AND <capacity column> >= 0 ".
                    string filter = String.Format
                        (
                            " TYPEID = {0} AND BODYMAT = {1} AND LIFTDEVID = {2} {3} ",
                            28,
                            valve.BodyId,
                            valve.LiftingDeviceId,
                            mvfilter
                        );
                    dataViewAvailable.RowFilter = filter;

                    // select available valve value
                    if (gridAvailable.DataRows.Count > 0)
                    {
                        gridAvailable.SuspendLayout();
                        // The variable is reused for the available grid's binding manager. Moving
                        // its Position moves the available grid's current row.
                        baseValveTypes = BindingContext[gridAvailable.DataSource, gridAvailable.DataMember];
                        ValveDataSet.ValveRow valveRow = null;
                        for (i = 0; i < baseValveTypes.Count; i++)
                        {
                            baseValveTypes.Position = i;
                            valveRow = (ValveDataSet.ValveRow)((DataRowView)baseValveTypes.Current).Row;
                            // The search stops at the stored article number. With no match, the
                            // last available row stays current.
                            if (valveRow.MATERIAL == valve.ArticleNumber)
                            {
                                break;
                            }
                        }
                        gridAvailable.ResumeLayout();

                        // select row
                        Row currentRow = gridAvailable.CurrentRow;
                        // The row found becomes the only selected row, matching what
                        // GetCurrentAvailableValveRow will return.
                        gridAvailable.SelectedRows.ResetTo(currentRow);
                    }
                }// valveTypeRow.TYPEID == 28
            }
        }

        /// <summary>
        /// When the current filter shows no valves, each body material is tried in list order until
        /// one yields rows. If none does, the last material stays selected.
        /// </summary>
        private void FindNotEmptyMaterial()
        {
            if (dataViewAvailable.Count > 0)
            {
                return;
            }

            if (comboBodyMaterial.Items.Count <= 0)
            {
                return;
            }

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // filter is applied explicitly at each step. For example, with three materials where
            // only the second has rows, index 0 finds nothing and index 1 finds rows, so the loop
            // stops there.
            for (int index = 0; index < comboBodyMaterial.Items.Count; index++)
            {
                comboBodyMaterial.SelectedIndex = index;
                AcceptFilterChange();
                if (dataViewAvailable.Count > 0)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Makes the first row with capacity excess above zero current and selected. Given the
        /// ascending sort, that is the smallest positive excess. With none, the last row ends up
        /// current.
        /// </summary>
        private void FindFirstPositiveAvailableValve()
        {
            if (gridAvailable.DataRows.Count <= 0)
            {
                return;
            }

            gridAvailable.SuspendLayout();
            BindingManagerBase availableValves = BindingContext[gridAvailable.DataSource, gridAvailable.DataMember];
            ValveDataSet.ValveRow valveRow = null;
            int i;
            // Rows are sorted by ascending excess. With values -5, 0, 3 and 8, positions 0 and 1
            // fail the test, and the loop stops on 3, which becomes current and selected.
            for (i = 0; i < availableValves.Count; i++)
            {
                availableValves.Position = i;
                valveRow = (ValveDataSet.ValveRow) ((DataRowView) availableValves.Current).Row;
                if (valveRow.CapacityExceed > 0)
                {
                    break;
                }
            }
            gridAvailable.ResumeLayout();

            // select row
            Row currentRow = gridAvailable.CurrentRow;
            // The whole row is selected so it matches the current row, and Select then acts on it.
            gridAvailable.SelectedRows.ResetTo(currentRow);
        }


        /// <summary>
        /// Rebuilds the available-row filter from the current valve type and the two combos, then
        /// refreshes the buttons and selection.
        /// </summary>
        private void AcceptFilterChange()
        {
            if(_isPopulateDataInProgress)
            {
                return;
            }

            gridAvailable.SuspendLayout();
            // An id stays -1 when its list is empty, so the filter string is still well formed.
            // Example: "TYPEID = -1 AND BODYMAT = -1 AND LIFTDEVID = -1 ".
            int selTypeId = -1, selBodyId = -1, selLiftId = -1;
            // The current row of this manager is the valve type that the combos were last filled
            // for.
            BindingManagerBase baseValveTypeses = BindingContext[gridValveTypes.DataSource, gridValveTypes.DataMember];
            if(baseValveTypeses.Count > 0)
            {
                ValveDataSet.ValveTypesRow valveTypesRow = (ValveDataSet.ValveTypesRow)((DataRowView)baseValveTypeses.Current).Row;
                selTypeId = valveTypesRow.TYPEID;


                if (comboBodyMaterial.Items.Count > 0)
                {
                    // A missing combo selection is set to the first item, so the filter always
                    // uses a concrete id when items exist.
                    object item = comboBodyMaterial.SelectedItem;
                    if (null == item)
                    {
                        item = comboBodyMaterial.Items[0];
                        comboBodyMaterial.SelectedItem = item;
                    }
                    if(null == item) return;

                    // Combo items are DataRowViews from the type's child view, so the underlying
                    // typed row exposes BODYMAT.
                    ValveDataSet.ValveBodiesRow row = (ValveDataSet.ValveBodiesRow)((DataRowView) item).Row;
                    selBodyId = row.BODYMAT;

                    // The lifting device is read only when a body exists. A type with rows but no
                    // bodies leaves both body and device at -1.
                    if (comboLiftDevice.Items.Count > 0)
                    {
                        item = comboLiftDevice.SelectedItem;
                        if (null == item)
                        {
                            item = comboLiftDevice.Items[0];
                            comboLiftDevice.SelectedItem = item;
                        }
                        if (null == item) return;

                        ValveDataSet.ValveCapsRow row1 = (ValveDataSet.ValveCapsRow)((DataRowView)item).Row;
                        selLiftId = row1.LIFTDEVID;
                    }// combobox caps
                }//combobox bodys
            }


            string mvfilter = string.Empty;
            if(Profile.CurrentProfile.Options.Mode == Core.Mode.Professional)
            {
                // The column name comes from _tempDataSet's Valve table. Both data sets are
                // ValveDataSet, so the name matches the merged table.
                mvfilter = String.Format(" AND {0} >= 0 ", _tempDataSet.Valve.CapacityExceedColumn.ColumnName);
            }



            // Example in Pro mode with type 5, body 2 and device 1: "TYPEID = 5 AND BODYMAT = 2
            // AND LIFTDEVID = 1  AND <capacity column> >= 0 ".
            string filter = String.Format("TYPEID = {0} AND BODYMAT = {1} AND LIFTDEVID = {2} {3}",selTypeId, selBodyId, selLiftId, mvfilter);
            // RowFilter refilters the view at once, and the available grid shows only the rows
            // that pass.
            dataViewAvailable.RowFilter = filter;
            gridAvailable.ResumeLayout();

            // The buttons are refreshed after filtering, because Select depends on the number of
            // visible rows.
            UpdateButtonSelectEnabled();
            UpdateButtonSelectionChartEnabled();

            gridAvailable_Resize(this, null);
            // Finally, the smallest positive excess row becomes current and selected. In Pro mode,
            // rows with a negative excess were already filtered out.
            FindFirstPositiveAvailableValve();
        }

        /// <summary>
        /// The chart is offered only for API sizings, only on TYPEID 28, and only when the filter
        /// shows rows.
        /// </summary>
        private void UpdateButtonSelectionChartEnabled()
        {
            bool enabled = false;

            BindingManagerBase baseValveTypeses = BindingContext[gridValveTypes.DataSource, gridValveTypes.DataMember];
            if (baseValveTypeses.Count > 0)
            {
                ValveDataSet.ValveTypesRow valveTypesRow = (ValveDataSet.ValveTypesRow)((DataRowView)baseValveTypeses.Current).Row;
                if (_wizardData.Sizing.IsAPI && (gridAvailable.DataRows.Count > 0) && (28 == valveTypesRow.TYPEID))
                {
                    enabled = true;
                }
            }

            // The select button state is refreshed first, because the chart button's Enabled
            // copies it.
            UpdateButtonSelectEnabled();
            buttonSelectionChart.Enabled = enabled && buttonSelect.Enabled;
            // Visibility follows only the chart conditions, so the button can be visible but
            // disabled while Select is off.
            buttonSelectionChart.Visible = enabled;
        }


        private void gridValveTypes_CurrentRowChanged(object sender, EventArgs e)
        {
            // The combos are refilled for the new type first, so AcceptFilterChange reads that
            // type's bodies, devices and stored choices.
            ShowValveTypeSelections();
            AcceptFilterChange();
            // A type with no rows for the current material makes the page search the other
            // materials.
            if(gridAvailable.DataRows.Count <= 0)
            {
                FindNotEmptyMaterial();
            }
        }

        private void comboBodyMaterial_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The choice is stored before filtering, so leaving this type and coming back restores
            // it through ShowValveTypeSelections.
            StoreValveTypeSelection(comboBodyMaterial, "ValveTypes_SelectedBody");
            AcceptFilterChange();
        }

        private void comboLiftDevice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The lifting device choice is stored in the same way, under the type's SelectedCap
            // rows.
            StoreValveTypeSelection(comboLiftDevice, "ValveTypes_SelectedCap");
            AcceptFilterChange();
        }

        /// <summary>
        /// Mono binds no combo box through a DataSet relation path (DisplayMember
        /// "ValveTypes.ValveTypes_ValveBodies.MATERIAL_FULL_NAME", SelectedValue to
        /// "ValveTypes.ValveTypes_SelectedBody.BODYMAT"; the binding threw while the types were
        /// still empty), so the bodies and lifting devices of the current valve type, with the
        /// type's chosen ones, are set here.
        /// </summary>
        private void ShowValveTypeSelections()
        {
            BindingManagerBase types = BindingContext[valveDataSet, valveDataSet.ValveTypes.TableName];
            if (types.Count <= 0)
            {
                return;
            }
            // The item lists come from the ValveTypes_ValveBodies and ValveTypes_Caps relations,
            // and the stored choices come from the SelectedBody and SelectedCap relations of the
            // same type row.
            DataRowView type = (DataRowView)types.Current;
            ShowValveTypeSelection(comboBodyMaterial, type.CreateChildView("ValveTypes_ValveBodies"), "MATERIAL_FULL_NAME", "BODYMAT", type.Row.GetChildRows("ValveTypes_SelectedBody"));
            ShowValveTypeSelection(comboLiftDevice, type.CreateChildView("ValveTypes_Caps"), "TEXT", "LIFTDEVID", type.Row.GetChildRows("ValveTypes_SelectedCap"));
        }

        private static void ShowValveTypeSelection(ComboBox combo, DataView items, string display, string value, System.Data.DataRow[] chosen)
        {
            // Clearing DataSource first means the new display and value members take effect
            // together with the new list.
            combo.DataSource = null;
            combo.DisplayMember = display;
            combo.ValueMember = value;
            combo.DataSource = items;
            // A stored choice is applied only when a chosen row exists and its value column is not
            // DBNull. Otherwise the selection is left as the new binding sets it.
            if (chosen.Length > 0 && !chosen[0].IsNull(value))
            {
                combo.SelectedValue = chosen[0][value];
            }
        }

        /// <summary>
        /// The user's choice goes to the current type's row of SelectedBody or SelectedCap.
        /// </summary>
        private void StoreValveTypeSelection(ComboBox combo, string relation)
        {
            BindingManagerBase types = BindingContext[valveDataSet, valveDataSet.ValveTypes.TableName];
            if (types.Count <= 0 || combo.SelectedValue == null)
            {
                return;
            }
            // Each child row through the relation receives the value. For example, with one
            // SelectedBody row for the type and BODYMAT 4 chosen, that row's BODYMAT becomes 4.
            // ValueMember is BODYMAT or LIFTDEVID, as ShowValveTypeSelection set it.
            foreach (System.Data.DataRow chosen in ((DataRowView)types.Current).Row.GetChildRows(relation))
            {
                chosen[combo.ValueMember] = combo.SelectedValue;
            }
        }

        /// <summary>
        /// Select is allowed only while rows are shown and the total capacity excess is not above
        /// zero. NaN also passes, because NaN &gt; 0 is false. A first valve is always allowed.
        /// Further valves require MVIPossible.
        /// </summary>
        private void UpdateButtonSelectEnabled()
        {
            Percentage ce = _wizardData.Sizing.CalculationResult.CapacityExceed;
            // With rows shown, a total excess of -10 % gives true and +2 % gives false. So once
            // the chosen valves give a positive total excess, Select stays off.
            bool positiveCapacityExceed = (gridAvailable.DataRows.Count > 0) && 
                                          !(ce[ce.SelectedUnit] > 0.0);
            bool possibleToAddMore = (null != _wizardData) && (null != _wizardData.Sizing) && 
                                     _wizardData.Sizing.MVIPossible;

            // With no selected valves, the second part is true whatever MVIPossible says. With one
            // or more, MVIPossible decides.
            buttonSelect.Enabled = positiveCapacityExceed && (possibleToAddMore || !(gridSelected.DataRows.Count > 0));
        }

        private ValveDataSet.ValveRow GetCurrentAvailableValveRow()
        {
            if (gridAvailable.DataRows.Count <= 0)
            {
                return null;
            }

            GridControl grid = gridAvailable;
            // The grid's binding manager follows the current grid row, so Current is the row the
            // user sees as current.
            BindingManagerBase baseValveRow = BindingContext[grid.DataSource, grid.DataMember];
            DataRowView drvValveRow = baseValveRow.Current as DataRowView;
            if (null == drvValveRow)
            {
                return null;
            }

            // The DataRowView wraps a row of the typed Valve table held in valveDataSet.
            ValveDataSet.ValveRow valveRow = (ValveDataSet.ValveRow)drvValveRow.Row;            

            return valveRow;
        }

        /// <summary>
        /// gridSelected is bound to Sizing.Valves, so the binding's Current is a Valve.
        /// </summary>
        private Valve GetCurrentSelectedValve()
        {
            Valve valve = null;
            if (gridSelected.DataRows.Count > 0)
            {
                valve = (Valve)(BindingContext[gridSelected.DataSource, gridSelected.DataMember].Current);
            }
            return valve;
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // Double-click and the Next reminder call this directly, so the disabled state is
            // checked here too.
            if (!buttonSelect.Enabled)
            {
                return;
            }

            Cursor oldCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            // The current available row is used, not a list of selected rows. It is null when no
            // rows are shown, and AddValveRowToSelected then does nothing.
            ValveDataSet.ValveRow valveRow = GetCurrentAvailableValveRow();
            AddValveRowToSelected(valveRow);

            Cursor = oldCursor;            
        }

        private void AddValveRowToSelected(ValveDataSet.ValveRow valveRow)
        {
            if (null == valveRow)
            {
                return;
            }

            // Checked again because the selection chart path reaches this without the button.
            if (!buttonSelect.Enabled)
            {
                return;
            }

            // Adding to an existing selection first asks for a set pressure. Cancelling adds
            // nothing. In this branch a ValveConnectionsIsAbscentException is ignored, and the
            // grid still refreshes.
            if (0 != gridSelected.DataRows.Count )
            {
                // FormAdditionalValveParams is given the wizard data. Its SetPressure is applied
                // to the new valve only when the dialog returns OK.
                using (FormAdditionalValveParams dialog = new FormAdditionalValveParams())
                {
                    if(DialogResult.OK != dialog.ShowDialog(_wizardData))
                    {
                        return;
                    }

                    // The grid is unbound before Valves changes, so it never reads the list
                    // mid-change. UpdateSelectedValvesGrid binds it again.
                    gridSelected.DataSource = null;

                    try
                    {
                        // The valve is added only after Valve.Create has succeeded, so a failed
                        // create leaves Sizing.Valves unchanged.
                        Valve valve = Valve.Create(valveRow, _wizardData.Sizing);
                        valve.SetPressure = dialog.SetPressure;
                        _wizardData.Sizing.Valves.Add(valve);
                    }
                    catch (ValveConnectionsIsAbscentException)
                    {
                    }

                    UpdateSelectedValvesGrid();
                    UpdateButtonSelectEnabled();
                    UpdateButtonSelectionChartEnabled();
                }
            } 
            else // is first valve
            {
                // The first valve's errors are shown to the user, but the grid and buttons are
                // still refreshed.
                gridSelected.DataSource = null;
                try
                {
                    Valve valve = Valve.Create(valveRow, _wizardData.Sizing);
                    _wizardData.Sizing.Valves.Add(valve);
                }
                catch (ValveConnectionsIsAbscentException ex1)
                {
                    using(FormErrorHandler dialog = new FormErrorHandler())
                    {
                        dialog.ShowDialog(ex1, ex1.Message);
                    }
                }
                catch (Exception ex2)
                {
                    using (FormErrorHandler dialog = new FormErrorHandler())
                    {
                        dialog.ShowDialog(ex2, ex2.Message);
                    }
                }

                UpdateSelectedValvesGrid();
                UpdateButtonSelectEnabled();
                UpdateButtonSelectionChartEnabled();
            }
        }

        /// <summary>
        /// An empty valve list leaves the grid unbound and disabled, with Remove off.
        /// </summary>
        private void UpdateSelectedValvesGrid()
        {
            if (_wizardData.Sizing.Valves.Count > 0)
            {
                // Binding to the Valves list itself makes each grid row a Valve, which
                // GetCurrentSelectedValve casts.
                gridSelected.DataSource = _wizardData.Sizing.Valves;
                gridSelected.Enabled = true;
                // The footer totals are written only while valves exist. With none, the footer
                // text is not touched here.
                UpdateSelectedTotals();
                gridSelected_Resize(this, null);
                buttonRemove.Enabled = true;
            }
            else
            {
                gridSelected.DataSource = null;
                gridSelected.Enabled = false;
                buttonRemove.Enabled = false;
            }

            gridSelected_Resize(this, EventArgs.Empty);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            Valve selectedValve = GetCurrentSelectedValve();
            if (null == selectedValve)
            {
                return;
            }
            // Unbound before removal, as when adding.
            gridSelected.DataSource = null;
            // The current valve is removed while the grid is unbound. The Select state is
            // refreshed afterwards, because it depends on how many valves are selected.
            _wizardData.Sizing.Valves.Remove(selectedValve);
            UpdateSelectedValvesGrid();
            UpdateButtonSelectEnabled();
            UpdateButtonSelectionChartEnabled();
        }

        /// <summary>
        /// Writes the footer text. When the capacity excess is NaN, the footer shows only the
        /// certified flow ({0} value, {1} unit). Otherwise it shows the excess, the flow and the
        /// unit ({0}, {1}, {2}).
        /// </summary>
        private void UpdateSelectedTotals()
        {
            MassFlow certMassFlow = _wizardData.Sizing.CalculationResult.CertifiedMassFlow;
            Percentage ce = _wizardData.Sizing.CalculationResult.CapacityExceed;
            string unitName = _wizardData.Sizing.ServiceCondition.RequiredMassFlow.LocalizedSelectedUnit;
            string massFlowSpecifier = _wizardData.Sizing.UnitsInfo.MassFlow.Format;

            // A NaN excess selects the short format. Otherwise, with an excess of 5 and a flow of
            // 1200 under "#.##", {0} is "5" and {1} is "1200". In this branch the flow is read in
            // the required mass flow's selected unit, while the NaN branch uses the certified
            // flow's own selected unit.
            if (Double.IsNaN(ce[ce.SelectedUnit]))
            {
                rowTextSelectedTotals.Text =
                    String.Format(_totalCertMassflowHeader,
                                  certMassFlow[certMassFlow.SelectedUnit].ToString(massFlowSpecifier),
                                  unitName);
            }
            else
            {
                rowTextSelectedTotals.Text =
                    String.Format(_totalCapExceedCertMassflowHeader,
                    ce[ce.SelectedUnit].ToString(_wizardData.Sizing.UnitsInfo.Percentage.Format),
                    certMassFlow[_wizardData.Sizing.ServiceCondition.RequiredMassFlow.SelectedUnit].ToString(massFlowSpecifier),
                    unitName);
            }
        }

        private void gridValveTypes_Resize(object sender, EventArgs e)
        {
            // The designer has no data to size the columns against.
            if (Core.Utils.IsComponentInDesignMode(this))
            {
                return;
            }

            // It returns when the type grid has no DN column, so calls made before the grid is
            // bound change nothing.
            Column column = gridValveTypes.Columns["DN"];
            if (null != column)
            {
                Utils.ResizeGridColumns(gridValveTypes, column.VisibleIndex);
            }
        }


        private void gridAvailable_Resize(object sender, EventArgs e)
        {
            if (Core.Utils.IsComponentInDesignMode(this))
            {
                return;
            }

            // The TEXT column's visible index is passed to the resize helper. If the available
            // grid has no TEXT column, nothing happens.
            Column column = gridAvailable.Columns["TEXT"];
            if (null != column)
            {
                Utils.ResizeGridColumns(gridAvailable, column.VisibleIndex);
            }
        }

        private void gridSelected_Resize(object sender, EventArgs e)
        {
            // Unlike the other two handlers, this one has no design-mode check. It returns only
            // when no Description column exists.
            Column column = gridSelected.Columns["Description"];
            if (null != column)
            {
                Utils.ResizeGridColumns(gridSelected, column.VisibleIndex);
            }
        }

        private void gridValveTypes_column_WidthChanged(object sender, EventArgs e)
        {
            gridValveTypes_Resize(sender, e);
        }

        private void gridAvailable_column_WidthChanged(object sender, EventArgs e)
        {
            gridAvailable_Resize(sender, e);
        }

        private void gridSelected_column_WidthChanged(object sender, EventArgs e)
        {
            gridSelected_Resize(sender, e);
        }

        private void gridAvailable_DoubleClick(object sender, EventArgs e)
        {
            // Every double-click on the available grid goes through buttonSelect_Click, so it
            // passes the same Enabled check as the button.
            buttonSelect_Click(this, e);
        }

        /// <summary>
        /// Walks up the Parent chain to the nearest IWizardPage. Returns null when none is found.
        /// </summary>
        private static Control FindParentWizardPage(Control startControl)
        {
            Control result = startControl;
            if(null != startControl)
            {
                if (!(startControl is IWizardPage))
                {
                    // The recursion walks up through Parent. For example, for control, then panel,
                    // then page, it stops at the page. Reaching a null Parent returns null.
                    result = FindParentWizardPage(startControl.Parent);
                }
            }
            return result;
        }

        /// <summary>
        /// Watches the wizard page's ParentChanged, so the Next hook follows the page into
        /// whichever host form holds it.
        /// </summary>
        private void UpdateParentChangeSensor()
        {
            if (null != _parentWizardPage)
            {
                // The old handler is removed first, so repeated calls leave exactly one
                // subscription.
                _parentWizardPage.ParentChanged -= ParentWizardPage_ParentChanged;
            }

            _parentWizardPage = FindParentWizardPage(this);

            if (null == _parentWizardPage)
            {
                return;
            }

            _parentWizardPage.ParentChanged += ParentWizardPage_ParentChanged;

            // Called once now, to pick up a host that is already present.
            ParentWizardPage_ParentChanged(this, EventArgs.Empty);
        }

        private void ParentWizardPage_ParentChanged(object sender, EventArgs e)
        {
            UpdateWizardHoster();
        }

        private void UpdateWizardHoster()
        {
            // The same host as before means the handler is already attached. Returning avoids a
            // second subscription.
            if (_wizardHoster == (ParentForm as IWizardHost))
            {
                return;
            }

            WizardAction action;
            if(null != _wizardHoster)
            {
                // The hook is detached from the old host's Next action before switching, so a page
                // moved between forms is hooked only once.
                action = WizardAction.FindAction(BaseWizardPagesList.CommandText_Next, _wizardHoster.Actions);
                if(null != action)
                {
                    action.BeforeAction -= NextAction_BeforeAction;
                }
            }

            // ParentForm is the containing form. When it is not an IWizardHost, the hook stays off
            // until the page moves again.
            _wizardHoster = ParentForm as IWizardHost;

            if (null == _wizardHoster)
            {
                return;
            }

            action = WizardAction.FindAction(BaseWizardPagesList.CommandText_Next, _wizardHoster.Actions);
            if (null != action)
            {
                action.BeforeAction += NextAction_BeforeAction;
            }
        }

        /// <summary>
        /// Before Next: if no valve was chosen but one could be, the reminder shows the current
        /// available row.
        /// </summary>
        private void NextAction_BeforeAction(object sender, WizardBeforeActionEventArgs e)
        {
            if(null == _wizardData)
            {
                return;
            }

            ValveDataSet.ValveRow valveRow = GetCurrentAvailableValveRow();
            // The reminder appears only when no valve has been chosen yet, Select is enabled and a
            // current available row exists.
            if (0 != _wizardData.Sizing.Valves.Count || !buttonSelect.Enabled || 
                (gridAvailable.DataRows.Count <= 0) || (null == valveRow))
            {
                return;
            }

            using (FormAddValveReminderDialog dialog = new FormAddValveReminderDialog())
            {
                // The temporary table lives only as long as the reminder dialog, and both are
                // disposed after ShowDialog returns.
                using (ValveDataSet.ValveDataTable table = new ValveDataSet.ValveDataTable())
                {
                    // The row is copied into its own table, so the reminder grid shows just that
                    // valve.
                    table.ImportRow(valveRow);

                    // This uses the same column setup as the page's grid, with the dialog's own
                    // resize and double-click handlers.
                    PrepareAvailableValvesGrid(dialog.gridAvailableSelectedValve, table.DefaultView, _wizardData,
                                           dialog.gridSelectedValve_Resize,
                                           dialog.gridAvailableSelectedValve_DoubleClick);

                    // The height fits one data row, the header and a 2 px border: 21 + 31 + 2 =
                    // 54, from the heights PrepareAvailableValvesGrid sets.
                    dialog.gridAvailableSelectedValve.Height = dialog.gridAvailableSelectedValve.DataRowTemplate.Height + 
                        dialog.gridAvailableSelectedValve.FixedHeaderRows[0].Height + 2;

                    foreach (Column column in dialog.gridAvailableSelectedValve.Columns)
                    {
                        column.CanBeSorted = false;
                    }
                    dialog.gridAvailableSelectedValve.SelectionMode = SelectionMode.None;
                    dialog.gridAvailableSelectedValve.ShowFocusRectangle = false;
                    dialog.gridSelectedValve_Resize(this, EventArgs.Empty);

                    DialogResult result = dialog.ShowDialog();
                    // Cancel stops navigation. Yes adds the current valve and continues. Any other
                    // result continues with no valve.
                    e.Cancel = (DialogResult.Cancel == result);
                    if (DialogResult.Yes == result)
                    {
                        // buttonSelect_Click checks Enabled again and adds the page's current
                        // available row, the same row the reminder displayed.
                        buttonSelect_Click(this, EventArgs.Empty);
                    }                   
                }
            }
        }

        private void gridSelected_CurrentRowChanged_1(object sender, EventArgs e)
        {
            // GetCurrentSelectedValve returns null when the grid has no rows, and SelectedValve
            // then becomes null too.
            Valve currentValve = GetCurrentSelectedValve();
            if(null != _wizardData)
            {
                // The wizard data follows the selected grid's current valve for later pages.
                _wizardData.SelectedValve = currentValve;
            }
        }

        private void buttonSelectionChart_Click(object sender, EventArgs e)
        {
            if (!buttonSelectionChart.Enabled)
            {
                return;
            }

            // get filter values from comboboxes
            int curBodyMat = -1;
            // This follows the same rules as AcceptFilterChange: an empty combo leaves -1, and a
            // missing selection is replaced by the first item.
            int curLiftDev = -1;

            // combobox bodys
            if (comboBodyMaterial.Items.Count > 0)
            {
                object item = comboBodyMaterial.SelectedItem;
                if (null == item)
                {
                    item = comboBodyMaterial.Items[0];
                    comboBodyMaterial.SelectedItem = item;
                }
                if (null == item) return;

                ValveDataSet.ValveBodiesRow row = (ValveDataSet.ValveBodiesRow) ((DataRowView) item).Row;
                curBodyMat = row.BODYMAT;
            }

            // combobox caps
            if (comboLiftDevice.Items.Count > 0)
            {
                object item = comboLiftDevice.SelectedItem;
                if (null == item)
                {
                    item = comboLiftDevice.Items[0];
                    comboLiftDevice.SelectedItem = item;
                }

                if (null == item)
                {
                    return;
                }

                ValveDataSet.ValveCapsRow row = (ValveDataSet.ValveCapsRow) ((DataRowView) item).Row;
                curLiftDev = row.LIFTDEVID;
            }

            // "-" means no orifice letter was found, and the chart then starts at D. Any other
            // text must be an Orifice name, or Enum.Parse throws.
            // An API 520 sizing charts the orifice of its initial sizing: its own required area
            // is NaN until a valve is chosen.
            var api520Result = _wizardData.Sizing.CalculationResult as API520CalculationResult;
            // Non-API 520 results derive the orifice letter from the required discharge area
            // instead.
            string reqOr = (null != api520Result) ? api520Result.InitialSizingCalculationResult.RequiredOrifice
                : Calculations.API520.GetRequiredOrifice(_wizardData.Sizing.CalculationResult.RequiredDischargeArea);
            Core.Sizings.API520.Orifice baseOrifice = (reqOr == "-") ? Core.Sizings.API520.Orifice.D : (Core.Sizings.API520.Orifice)Enum.Parse(typeof(Core.Sizings.API520.Orifice), reqOr);
            // The body id is cast directly to API520Material, so body material ids are expected to
            // match that enum's values.
            using (FormValveSelectionChart dialog = new FormValveSelectionChart(_wizardData.Sizing, (API520Material)curBodyMat,
                                                                                curLiftDev, baseOrifice))
            {
                DialogResult result = dialog.ShowDialog();
                if (DialogResult.OK != result)
                {
                    return;
                }

                // The chart returns an article number, looked up in the loaded valves. A null row
                // is ignored by AddValveRowToSelected.
                ValveDataSet.ValveRow valveRow = _tempDataSet.Valve.FindByMATERIAL(dialog.ArticleNumber);

                AddValveRowToSelected(valveRow);
            }
        }

        /// <summary>
        /// InitializeComponent never creates this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelRemoveButton;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Panel panelGap01;
        private System.Windows.Forms.Panel panelGap02;
        private System.Windows.Forms.Panel panelGap03;
        private System.Windows.Forms.Panel panelSelectButton;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Panel panelGap04;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Panel panelGap05;
        private System.Windows.Forms.Panel panelFilterRight;
        /// <summary>
        /// InitializeComponent binds it through a relation path on valveDataSet.
        /// ShowValveTypeSelection then rebinds it to the current type's child view of bodies.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBodyMaterial;
        private System.Windows.Forms.Panel panelGap06;
        /// <summary>
        /// This gets the same treatment as the body combo, through the ValveTypes_Caps relation and
        /// the LIFTDEVID values.
        /// </summary>
        private System.Windows.Forms.ComboBox comboLiftDevice;
        private System.Windows.Forms.Label labelBodyMaterial;
        private System.Windows.Forms.Panel panelGap08;
        private System.Windows.Forms.Label labelLiftDevice;
        private System.Windows.Forms.Panel panelGap07;
        private System.Windows.Forms.Panel panelGap09;
        /// <summary>
        /// The type grid and the combos read from this data set. PopulateAsync clears it and merges
        /// freshly loaded rows into it.
        /// </summary>
        private Pelvirel.Valvestar.Core.DAL.Valves.ValveDataSet valveDataSet;
        /// <summary>
        /// A view over valveDataSet.Valve that refuses edits, inserts and deletes.
        /// AcceptFilterChange and NavigateAPI520Case set its RowFilter, and PopulateAsync sets its
        /// Sort.
        /// </summary>
        private System.Data.DataView dataViewAvailable;
        /// <summary>
        /// Footer text row of the selected grid, written by UpdateSelectedTotals.
        /// </summary>
        private Xceed.Grid.TextRow rowTextSelectedTotals;
        private System.Windows.Forms.Panel panelGap11;
        private System.Windows.Forms.Panel panelGap10;
        /// <summary>
        /// Docked at the bottom and bound to Sizing.Valves by UpdateSelectedValvesGrid. Its current
        /// row feeds SelectedValve in the wizard data.
        /// </summary>
        private Xceed.Grid.GridControl gridSelected;
        private Xceed.Grid.ColumnManagerRow rowColumnManagerSelected;
        private Xceed.Grid.DataRow rowDataTemplateSelected;
        /// <summary>
        /// Lists valve types. Its current row drives the combos and the available filter through
        /// gridValveTypes_CurrentRowChanged.
        /// </summary>
        private Xceed.Grid.GridControl gridValveTypes;
        private Xceed.Grid.DataRow rowDataTemplateValveTypes;
        private Xceed.Grid.ColumnManagerRow rowColumnManagerValveTypes;
        private Xceed.Grid.DataRow rowDataTemplateAvailable;
        private Xceed.Grid.ColumnManagerRow rowColumnManagerAvailable;
        /// <summary>
        /// Fills the space between the filter panel and the Select buttons, and shows the filtered
        /// and sorted dataViewAvailable.
        /// </summary>
        private Xceed.Grid.GridControl gridAvailable;
        /// <summary>
        /// It starts hidden and disabled, and UpdateButtonSelectionChartEnabled decides both
        /// states.
        /// </summary>
        private System.Windows.Forms.Button buttonSelectionChart;
        /// <summary>
        /// Hidden, disabled and out of the tab order. They are bound through the same relation
        /// paths that the combos use in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ListBox listBox1;

        /// <summary>
        /// Only components is disposed explicitly here. Child controls are disposed by base.Dispose
        /// through the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, sets their properties and wires their handlers, with BeginInit and
        /// SuspendLayout holding updates until setup ends. Docking works from the last added
        /// control back to the first. From the bottom up, the Remove panel sits at 314 to 336, a 4
        /// px gap at 310, the selected grid at 225 to 310, then the Select panel at 197 to 220 with
        /// gaps around it. From the top, the filter panel takes 0 to 81 and a 10 px gap follows.
        /// The available grid fills the rest, 91 to 193.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelRemoveButton = new System.Windows.Forms.Panel();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.panelGap01 = new System.Windows.Forms.Panel();
            this.panelGap02 = new System.Windows.Forms.Panel();
            this.panelGap03 = new System.Windows.Forms.Panel();
            this.panelSelectButton = new System.Windows.Forms.Panel();
            this.buttonSelectionChart = new System.Windows.Forms.Button();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.panelGap04 = new System.Windows.Forms.Panel();
            this.dataViewAvailable = new System.Data.DataView();
            this.valveDataSet = new Pelvirel.Valvestar.Core.DAL.Valves.ValveDataSet();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.gridValveTypes = new Xceed.Grid.GridControl();
            this.rowDataTemplateValveTypes = new Xceed.Grid.DataRow();
            this.rowColumnManagerValveTypes = new Xceed.Grid.ColumnManagerRow();
            this.panelGap11 = new System.Windows.Forms.Panel();
            this.panelGap09 = new System.Windows.Forms.Panel();
            this.panelFilterRight = new System.Windows.Forms.Panel();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.comboLiftDevice = new System.Windows.Forms.ComboBox();
            this.panelGap07 = new System.Windows.Forms.Panel();
            this.labelLiftDevice = new System.Windows.Forms.Label();
            this.panelGap06 = new System.Windows.Forms.Panel();
            this.comboBodyMaterial = new System.Windows.Forms.ComboBox();
            this.panelGap08 = new System.Windows.Forms.Panel();
            this.labelBodyMaterial = new System.Windows.Forms.Label();
            this.panelGap10 = new System.Windows.Forms.Panel();
            this.panelGap05 = new System.Windows.Forms.Panel();
            this.gridSelected = new Xceed.Grid.GridControl();
            this.rowDataTemplateSelected = new Xceed.Grid.DataRow();
            this.rowTextSelectedTotals = new Xceed.Grid.TextRow();
            this.rowColumnManagerSelected = new Xceed.Grid.ColumnManagerRow();
            this.gridAvailable = new Xceed.Grid.GridControl();
            this.rowDataTemplateAvailable = new Xceed.Grid.DataRow();
            this.rowColumnManagerAvailable = new Xceed.Grid.ColumnManagerRow();
            this.panelRemoveButton.SuspendLayout();
            this.panelSelectButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valveDataSet)).BeginInit();
            this.panelFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridValveTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateValveTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerValveTypes)).BeginInit();
            this.panelFilterRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerAvailable)).BeginInit();
            this.SuspendLayout();
            // 
            // panelRemoveButton
            // 
            this.panelRemoveButton.Controls.Add(this.buttonRemove);
            this.panelRemoveButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRemoveButton.Location = new System.Drawing.Point(0, 314);
            this.panelRemoveButton.Name = "panelRemoveButton";
            this.panelRemoveButton.Size = new System.Drawing.Size(624, 22);
            this.panelRemoveButton.TabIndex = 0;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Location = new System.Drawing.Point(524, 0);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(100, 22);
            this.buttonRemove.TabIndex = 0;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // panelGap01
            // 
            this.panelGap01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGap01.Location = new System.Drawing.Point(0, 225);
            this.panelGap01.Name = "panelGap01";
            this.panelGap01.Size = new System.Drawing.Size(624, 0);
            this.panelGap01.TabIndex = 2;
            // 
            // panelGap02
            // 
            this.panelGap02.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGap02.Location = new System.Drawing.Point(0, 310);
            this.panelGap02.Name = "panelGap02";
            this.panelGap02.Size = new System.Drawing.Size(624, 4);
            this.panelGap02.TabIndex = 3;
            // 
            // panelGap03
            // 
            this.panelGap03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGap03.Location = new System.Drawing.Point(0, 220);
            this.panelGap03.Name = "panelGap03";
            this.panelGap03.Size = new System.Drawing.Size(624, 5);
            this.panelGap03.TabIndex = 4;
            // 
            // panelSelectButton
            // 
            this.panelSelectButton.Controls.Add(this.buttonSelectionChart);
            this.panelSelectButton.Controls.Add(this.buttonSelect);
            this.panelSelectButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSelectButton.Location = new System.Drawing.Point(0, 197);
            this.panelSelectButton.Name = "panelSelectButton";
            this.panelSelectButton.Size = new System.Drawing.Size(624, 23);
            this.panelSelectButton.TabIndex = 5;
            // 
            // buttonSelectionChart
            // 
            this.buttonSelectionChart.Enabled = false;
            this.buttonSelectionChart.Location = new System.Drawing.Point(1, 0);
            this.buttonSelectionChart.Name = "buttonSelectionChart";
            this.buttonSelectionChart.Size = new System.Drawing.Size(150, 22);
            this.buttonSelectionChart.TabIndex = 1;
            this.buttonSelectionChart.Text = "Selection chart...";
            this.buttonSelectionChart.Visible = false;
            this.buttonSelectionChart.Click += new System.EventHandler(this.buttonSelectionChart_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.Location = new System.Drawing.Point(524, 0);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(100, 22);
            this.buttonSelect.TabIndex = 0;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // panelGap04
            // 
            this.panelGap04.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGap04.Location = new System.Drawing.Point(0, 193);
            this.panelGap04.Name = "panelGap04";
            this.panelGap04.Size = new System.Drawing.Size(624, 4);
            this.panelGap04.TabIndex = 6;
            // 
            // dataViewAvailable
            // 
            this.dataViewAvailable.AllowDelete = false;
            this.dataViewAvailable.AllowEdit = false;
            this.dataViewAvailable.AllowNew = false;
            this.dataViewAvailable.Table = this.valveDataSet.Valve;
            // 
            // valveDataSet
            // 
            this.valveDataSet.DataSetName = "ValveDataSet";
            this.valveDataSet.Locale = new System.Globalization.CultureInfo("");
            this.valveDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelFilter
            // 
            this.panelFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFilter.Controls.Add(this.gridValveTypes);
            this.panelFilter.Controls.Add(this.panelGap11);
            this.panelFilter.Controls.Add(this.panelGap09);
            this.panelFilter.Controls.Add(this.panelFilterRight);
            this.panelFilter.Controls.Add(this.panelGap10);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.MinimumSize = new System.Drawing.Size(0, 81);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(624, 81);
            this.panelFilter.TabIndex = 8;
            // 
            // gridValveTypes
            // 
            this.gridValveTypes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridValveTypes.DataRowTemplate = this.rowDataTemplateValveTypes;
            this.gridValveTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValveTypes.FixedColumnSplitter.Visible = false;
            this.gridValveTypes.FixedHeaderRows.Add(this.rowColumnManagerValveTypes);
            this.gridValveTypes.Location = new System.Drawing.Point(0, 1);
            this.gridValveTypes.Margin = new System.Windows.Forms.Padding(0);
            this.gridValveTypes.Name = "gridValveTypes";
            this.gridValveTypes.ReadOnly = true;
            this.gridValveTypes.RowSelectorPane.Visible = false;
            this.gridValveTypes.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridValveTypes.Size = new System.Drawing.Size(248, 75);
            this.gridValveTypes.TabIndex = 0;
            this.gridValveTypes.CurrentRowChanged += new System.EventHandler(this.gridValveTypes_CurrentRowChanged);
            // 
            // panelGap11
            // 
            this.panelGap11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGap11.Location = new System.Drawing.Point(0, 76);
            this.panelGap11.Name = "panelGap11";
            this.panelGap11.Size = new System.Drawing.Size(248, 3);
            this.panelGap11.TabIndex = 13;
            // 
            // panelGap09
            // 
            this.panelGap09.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelGap09.Location = new System.Drawing.Point(248, 1);
            this.panelGap09.Name = "panelGap09";
            this.panelGap09.Size = new System.Drawing.Size(7, 78);
            this.panelGap09.TabIndex = 1;
            // 
            // panelFilterRight
            // 
            this.panelFilterRight.Controls.Add(this.listBox2);
            this.panelFilterRight.Controls.Add(this.listBox1);
            this.panelFilterRight.Controls.Add(this.comboLiftDevice);
            this.panelFilterRight.Controls.Add(this.panelGap07);
            this.panelFilterRight.Controls.Add(this.labelLiftDevice);
            this.panelFilterRight.Controls.Add(this.panelGap06);
            this.panelFilterRight.Controls.Add(this.comboBodyMaterial);
            this.panelFilterRight.Controls.Add(this.panelGap08);
            this.panelFilterRight.Controls.Add(this.labelBodyMaterial);
            this.panelFilterRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFilterRight.Location = new System.Drawing.Point(255, 1);
            this.panelFilterRight.Name = "panelFilterRight";
            this.panelFilterRight.Size = new System.Drawing.Size(367, 78);
            this.panelFilterRight.TabIndex = 0;
            // 
            // listBox2
            // 
            this.listBox2.DataSource = this.valveDataSet;
            this.listBox2.DisplayMember = "ValveTypes.ValveTypes_ValveBodies.MATERIAL_FULL_NAME";
            this.listBox2.Enabled = false;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(115, 35);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(120, 17);
            this.listBox2.TabIndex = 16;
            this.listBox2.TabStop = false;
            this.listBox2.UseTabStops = false;
            this.listBox2.ValueMember = "ValveTypes.ValveTypes_ValveBodies.BODYMAT";
            this.listBox2.Visible = false;
            // 
            // listBox1
            // 
            this.listBox1.DataSource = this.valveDataSet;
            this.listBox1.DisplayMember = "ValveTypes.ValveTypes_Caps.TEXT";
            this.listBox1.Enabled = false;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(131, 26);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(120, 17);
            this.listBox1.TabIndex = 15;
            this.listBox1.TabStop = false;
            this.listBox1.UseTabStops = false;
            this.listBox1.ValueMember = "ValveTypes.ValveTypes_Caps.LIFTDEVID";
            this.listBox1.Visible = false;
            // 
            // comboLiftDevice
            // 
            this.comboLiftDevice.DataSource = this.valveDataSet;
            this.comboLiftDevice.DisplayMember = "ValveTypes.ValveTypes_Caps.TEXT";
            this.comboLiftDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboLiftDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLiftDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboLiftDevice.FormattingEnabled = true;
            this.comboLiftDevice.Location = new System.Drawing.Point(0, 54);
            this.comboLiftDevice.MaxDropDownItems = 10;
            this.comboLiftDevice.Name = "comboLiftDevice";
            this.comboLiftDevice.Size = new System.Drawing.Size(367, 21);
            this.comboLiftDevice.TabIndex = 1;
            this.comboLiftDevice.ValueMember = "ValveTypes.ValveTypes_Caps.LIFTDEVID";
            this.comboLiftDevice.SelectionChangeCommitted += new System.EventHandler(this.comboLiftDevice_SelectionChangeCommitted);
            // 
            // panelGap07
            // 
            this.panelGap07.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGap07.Location = new System.Drawing.Point(0, 52);
            this.panelGap07.Name = "panelGap07";
            this.panelGap07.Size = new System.Drawing.Size(367, 2);
            this.panelGap07.TabIndex = 14;
            // 
            // labelLiftDevice
            // 
            this.labelLiftDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLiftDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelLiftDevice.Location = new System.Drawing.Point(0, 39);
            this.labelLiftDevice.Name = "labelLiftDevice";
            this.labelLiftDevice.Size = new System.Drawing.Size(367, 13);
            this.labelLiftDevice.TabIndex = 13;
            this.labelLiftDevice.Text = "Lifting device";
            // 
            // panelGap06
            // 
            this.panelGap06.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGap06.Location = new System.Drawing.Point(0, 36);
            this.panelGap06.Name = "panelGap06";
            this.panelGap06.Size = new System.Drawing.Size(367, 3);
            this.panelGap06.TabIndex = 8;
            // 
            // comboBodyMaterial
            // 
            this.comboBodyMaterial.DataSource = this.valveDataSet;
            this.comboBodyMaterial.DisplayMember = "ValveTypes.ValveTypes_ValveBodies.MATERIAL_FULL_NAME";
            this.comboBodyMaterial.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBodyMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBodyMaterial.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBodyMaterial.FormattingEnabled = true;
            this.comboBodyMaterial.Location = new System.Drawing.Point(0, 15);
            this.comboBodyMaterial.MaxDropDownItems = 10;
            this.comboBodyMaterial.Name = "comboBodyMaterial";
            this.comboBodyMaterial.Size = new System.Drawing.Size(367, 21);
            this.comboBodyMaterial.TabIndex = 0;
            this.comboBodyMaterial.ValueMember = "ValveTypes.ValveTypes_ValveBodies.BODYMAT";
            this.comboBodyMaterial.SelectionChangeCommitted += new System.EventHandler(this.comboBodyMaterial_SelectionChangeCommitted);
            // 
            // panelGap08
            // 
            this.panelGap08.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGap08.Location = new System.Drawing.Point(0, 13);
            this.panelGap08.Name = "panelGap08";
            this.panelGap08.Size = new System.Drawing.Size(367, 2);
            this.panelGap08.TabIndex = 11;
            // 
            // labelBodyMaterial
            // 
            this.labelBodyMaterial.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelBodyMaterial.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelBodyMaterial.Location = new System.Drawing.Point(0, 0);
            this.labelBodyMaterial.Name = "labelBodyMaterial";
            this.labelBodyMaterial.Size = new System.Drawing.Size(367, 13);
            this.labelBodyMaterial.TabIndex = 12;
            this.labelBodyMaterial.Text = "Body material";
            // 
            // panelGap10
            // 
            this.panelGap10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGap10.Location = new System.Drawing.Point(0, 0);
            this.panelGap10.Name = "panelGap10";
            this.panelGap10.Size = new System.Drawing.Size(622, 1);
            this.panelGap10.TabIndex = 12;
            // 
            // panelGap05
            // 
            this.panelGap05.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGap05.Location = new System.Drawing.Point(0, 81);
            this.panelGap05.Name = "panelGap05";
            this.panelGap05.Size = new System.Drawing.Size(624, 10);
            this.panelGap05.TabIndex = 9;
            // 
            // gridSelected
            // 
            this.gridSelected.DataRowTemplate = this.rowDataTemplateSelected;
            this.gridSelected.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridSelected.FixedColumnSplitter.Visible = false;
            this.gridSelected.FixedFooterRows.Add(this.rowTextSelectedTotals);
            this.gridSelected.FixedHeaderRows.Add(this.rowColumnManagerSelected);
            this.gridSelected.Location = new System.Drawing.Point(0, 225);
            this.gridSelected.Name = "gridSelected";
            this.gridSelected.RowSelectorPane.Visible = false;
            this.gridSelected.Size = new System.Drawing.Size(624, 85);
            this.gridSelected.TabIndex = 1;
            this.gridSelected.Resize += new System.EventHandler(this.gridSelected_Resize);
            this.gridSelected.CurrentRowChanged += new System.EventHandler(this.gridSelected_CurrentRowChanged_1);
            // 
            // rowTextSelectedTotals
            // 
            this.rowTextSelectedTotals.Height = 18;
            // 
            // gridAvailable
            // 
            this.gridAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridAvailable.DataRowTemplate = this.rowDataTemplateAvailable;
            this.gridAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAvailable.FixedColumnSplitter.Visible = false;
            this.gridAvailable.FixedHeaderRows.Add(this.rowColumnManagerAvailable);
            this.gridAvailable.Location = new System.Drawing.Point(0, 91);
            this.gridAvailable.Margin = new System.Windows.Forms.Padding(0);
            this.gridAvailable.Name = "gridAvailable";
            this.gridAvailable.ReadOnly = true;
            this.gridAvailable.RowSelectorPane.Visible = false;
            this.gridAvailable.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridAvailable.ShowFocusRectangle = false;
            this.gridAvailable.Size = new System.Drawing.Size(624, 102);
            this.gridAvailable.TabIndex = 0;
            this.gridAvailable.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridAvailable.Resize += new System.EventHandler(this.gridAvailable_Resize);
            this.gridAvailable.DoubleClick += new System.EventHandler(this.gridAvailable_DoubleClick);
            // 
            // rowDataTemplateAvailable
            // 
            this.rowDataTemplateAvailable.DoubleClick += new System.EventHandler(this.gridAvailable_DoubleClick);
            // 
            // CtlValveSelection
            // 
            this.Controls.Add(this.gridAvailable);
            this.Controls.Add(this.panelGap04);
            this.Controls.Add(this.panelSelectButton);
            this.Controls.Add(this.panelGap03);
            this.Controls.Add(this.panelGap05);
            this.Controls.Add(this.panelGap01);
            this.Controls.Add(this.panelFilter);
            this.Controls.Add(this.gridSelected);
            this.Controls.Add(this.panelGap02);
            this.Controls.Add(this.panelRemoveButton);
            this.Name = "CtlValveSelection";
            this.Size = new System.Drawing.Size(624, 336);
            this.panelRemoveButton.ResumeLayout(false);
            this.panelSelectButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataViewAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valveDataSet)).EndInit();
            this.panelFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridValveTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateValveTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerValveTypes)).EndInit();
            this.panelFilterRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerAvailable)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
