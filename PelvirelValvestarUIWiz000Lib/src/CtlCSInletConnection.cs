/*
 * Lets the user build a clean-service inlet connection for the selected valve and shows the
 * connection the valve currently has. PopulateData stores the wizard data, loads the pipe
 * standards into a fresh DataSetConnections and starts a chain of change handlers. Each handler
 * runs a lookup into that shared dataset, rebinds the next grid combo to the refreshed table,
 * preselects a value and calls the next handler. The Select button reads every chosen row, looks
 * up the matching dimensions in a second dataset and replaces the valve's inlet connection. It
 * then rebuilds the lower view. The handlers and the button dereference _wizardData and
 * _datasetConnections, so PopulateData must have run with a selected valve before any of them
 * fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.DAL.Connections;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Panel for choosing a clean-service inlet connection. The grid fills in this order: pipe
    /// standard, designation, DN/NPS, code, PN/PR. Each step reloads the next list from
    /// _datasetConnections and then calls the next handler directly, so one change refills every
    /// row below it.
    /// </summary>
    public class CtlCSInletConnection : Pelvirel.Valvestar.UI.Wizard.CtlWithProcessWizardData, IValveConnection
    {
        /// <summary>
        /// Set only in PopulateData. Every handler and the Select button read SelectedValve through
        /// it, so they depend on PopulateData having run first.
        /// </summary>
        private Wiz000WizardData _wizardData = null;
        /// <summary>
        /// Each Connections lookup in the handlers refills one table of this dataset. The grid
        /// combos stay bound to those tables, so a lookup changes what a combo shows.
        /// </summary>
        private Pelvirel.Valvestar.Core.DAL.Connections.DataSetConnections _datasetConnections = null;
        /// <summary>
        /// This control owns the lower view. PopulateActualConnection creates and replaces it,
        /// disposing the old one, and UnBindData unbinds it and drops the reference.
        /// </summary>
        private Pelvirel.Valvestar.UI.Wizard.CtlWithProcessWizardData _actualConnection = null;
        /// <summary>
        /// Clean-service connection type this panel was built for. It is passed to each lookup, and
        /// upperFlangeType_Changed compares the type combo against it.
        /// </summary>
        private Pelvirel.Valvestar.Core.ValveConnection _valveConnection = Pelvirel.Valvestar.Core.ValveConnection.CleanServiceAny;
        /// <summary>
        /// Re-entrancy guard for gridUpper_Resize. Resizing the grid there raises Resize again.
        /// </summary>
        private bool isResizeActive = false;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid has no data rows of its own. Every choice is a footer ValueRow, placed in the
        /// order type, pipe standard, designation, DN/NPS, code, PN/PR, followed by the information
        /// row.
        /// </summary>
        private Xceed.Grid.GridControl gridUpper;
        private Xceed.Grid.Column columnUpperLineNumber;
        private Xceed.Grid.Column columnUpperPrompt;
        private Xceed.Grid.Column columnUpperValue;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn1;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn2;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn3;
        private Xceed.Grid.ColumnManagerRow rowColumnManager;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn1;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn2;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn3;
        private Xceed.Grid.ValueRow rowUpperType;
        private Xceed.Grid.ValueCell cellUpperType_LineNumber;
        private Xceed.Grid.ValueCell cellUpperType_Prompt;
        private Xceed.Grid.ValueCell cellUpperType_Value;
        private Xceed.Grid.ValueRow rowUpperDesignation;
        private Xceed.Grid.ValueCell cellUpperDesignation_LineNumber;
        private Xceed.Grid.ValueCell cellUpperDesignation_Prompt;
        private Xceed.Grid.ValueCell cellUpperDesignation_Value;
        private Xceed.Grid.ValueRow rowUpperDN;
        private Xceed.Grid.ValueCell cellUpperDnNps_LineNumber;
        private Xceed.Grid.ValueCell cellUpperDnNps_Prompt;
        private Xceed.Grid.ValueCell cellUpperDnNps_Value;
        private Xceed.Grid.ValueRow rowUpperPN;
        private Xceed.Grid.ValueCell cellUpperPnPr_LineNumber;
        private Xceed.Grid.ValueCell cellUpperPnPr_Prompt;
        private Xceed.Grid.ValueCell cellUpperPnPr_Value;
        private System.Windows.Forms.Panel panelSelectButton;
        private System.Windows.Forms.Button buttonCustom;
        private Xceed.Grid.ValueRow rowUpperPipeStandard;
        private Xceed.Grid.ValueCell cellUpperPipeStandard_LineNumber;
        private Xceed.Grid.ValueCell cellUpperPipeStandard_Prompt;
        private Xceed.Grid.ValueCell cellUpperPipeStandard_Value;
        private System.Windows.Forms.Panel panelActualConnection;
        private System.Windows.Forms.Label labelSelectedInletConnection;
        /// <summary>
        /// A GroupByRow used only to show text through NoGroupText. The designer sets it to "-",
        /// and upperCode_Changes replaces it with the selected rating's information.
        /// </summary>
        private Xceed.Grid.GroupByRow rowInformation;
        private Xceed.Grid.ValueRow rowUpperCode;
        private Xceed.Grid.ValueCell cellUpperCode_LineNumber;
        private Xceed.Grid.ValueCell cellUpperCode_Prompt;
        private Xceed.Grid.ValueCell cellUpperCode_Value;

        /// <summary>
        /// Parameterless constructor for the designer. It uses the same default type as the field
        /// initializer.
        /// </summary>
        public CtlCSInletConnection() : this(Core.ValveConnection.CleanServiceAny)
        {
        }

        /// <summary>
        /// The type stored here never changes during the control's life. Picking a different type
        /// in the combo raises ConnectionTypeChanged instead of reloading this panel.
        /// </summary>
        public CtlCSInletConnection(Core.ValveConnection valveConnection)
        {
            _valveConnection = valveConnection;
            // Registers the Xceed components before InitializeComponent creates any grid objects.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing to the grid when wizardData is null or not Wiz000WizardData, but still lays
        /// out the grid. Needs SelectedValve for any list to be filled.
        /// </summary>
        public override void PopulateData(Pelvirel.Valvestar.UI.Wizard.IWizardData wizardData)
        {
            if (wizardData != null)
                if (wizardData is Wiz000WizardData)
                {
                    // These texts overwrite the designer's English defaults with resource strings,
                    // and this happens again on every call.
                    cellUpperType_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValveConstructionPage.ValveConnectionTypeDesignation");
                    buttonCustom.Text = Core.Utils.GetResourceString("ButtonSelect");
                    labelSelectedInletConnection.Text = Core.Utils.GetResourceString("Wizard.ValveConstructionPage.labelSelectedInletConnection");

                    // The wizard data is stored before the prompt texts are built, because each of
                    // those calls reads _wizardData.Sizing.
                    _wizardData = (Wiz000WizardData)wizardData;

                    // Each call gets the line-number and prompt cells of one of the five lower
                    // rows. The type row is not among them; its prompt comes from the resource
                    // string set above.
                    Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Article_DE_IN_Clean_Standard, cellUpperPipeStandard_LineNumber, cellUpperPipeStandard_Prompt, null, _wizardData.Sizing);
                    Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Article_DenominationChannel_IN, cellUpperDesignation_LineNumber, cellUpperDesignation_Prompt, null, _wizardData.Sizing);
                    Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Article_DN_Nps_IN, cellUpperDnNps_LineNumber, cellUpperDnNps_Prompt, null, _wizardData.Sizing);
                    Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Article_PN_PR, cellUpperPnPr_LineNumber, cellUpperPnPr_Prompt, null, _wizardData.Sizing);
                    Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Article_Code, cellUpperCode_LineNumber, cellUpperCode_Prompt, null, _wizardData.Sizing);

                    // connection types
                    if (_wizardData.SelectedValve != null)
                    {
                        // The type combo lists only the inlet connections the selected valve
                        // allows, and preselects the type this panel was created with.
                        Utils.SetupGridCellComboDataBound(cellUpperType_Value, Core.DAL.Connections.Connections.GetLocalizedConnectionList(_wizardData.SelectedValve.PossibleInletConnections), "Value", "Key", upperFlangeType_Changed);
                        Utils.SetupGridCellCombo(cellUpperType_Value, _valveConnection);

                        // A fresh dataset per population, so tables left over from an earlier
                        // valve are not reused. The handlers below refill its tables in place.
                        _datasetConnections = new Core.DAL.Connections.DataSetConnections();
                        // The lookup is keyed by the valve's article number and the clean-service
                        // ID of this panel's type. It fills CleanInletStandards, which the branch
                        // below tests.
                        Core.DAL.Connections.Connections.GetAvailableCleanStandardsInlet(_datasetConnections,
                                                                                    _wizardData.SelectedValve.ArticleNumber,
                                                                                    Core.DAL.Connections.Connections.GetCleanServiceConnectionId(_valveConnection));

                        // With no standards for this valve, the cascade is skipped and only the
                        // current connection is shown.
                        if (_datasetConnections.CleanInletStandards.Count > 0)
                        {
                            // The items display TEXT and use PIPESTANDARD as the value. From now
                            // on a user change runs upperPipeStandard_Changed.
                            Utils.SetupGridCellComboDataBound(cellUpperPipeStandard_Value,
                                                              _datasetConnections.CleanInletStandards,
                                                              _datasetConnections.CleanInletStandards.TEXTColumn.ColumnName,
                                                              _datasetConnections.CleanInletStandards.PIPESTANDARDColumn.ColumnName,
                                                              upperPipeStandard_Changed);

                            // The default comes from the first row only, so every row is taken to
                            // carry the same PIPESTANDARD_DEFAULT.
                            var pipeStandardDefault = _datasetConnections.CleanInletStandards[0].PIPESTANDARD_DEFAULT;

                            bool found = false;
                            // The cast relies on the data-bound setup above having installed a
                            // GridComboBox as the cell editor.
                            var gridComboBox = (Xceed.Grid.Editors.GridComboBox)cellUpperPipeStandard_Value.CellEditor;

                            // Each item is a DataRowView over a CleanInletStandards row. For
                            // example, with items A, B, C and a default of B, the loop stops at B,
                            // and index 1 is passed to the cell.
                            foreach (var selectedItem in gridComboBox.Items)
                            {
                                // An empty or null default matches the first item, so the first
                                // standard is selected.
                                if (((DataSetConnections.CleanInletStandardsRow)((DataRowView)selectedItem).Row).PIPESTANDARD == pipeStandardDefault || string.IsNullOrEmpty(pipeStandardDefault))
                                {
                                    // The selection is set on both the editor and the cell value.
                                    // Later handlers read the selected row back from the cell.
                                    gridComboBox.SelectedItem = selectedItem;
                                    Utils.SetupGridCellCombo(cellUpperPipeStandard_Value, gridComboBox.SelectedIndex);
                                    found = true;
                                    break;
                                }
                            }

                            // The default names a standard that is not in the list, so fall back
                            // to the first entry.
                            if (!found)
                            {
                                gridComboBox.SelectedItem = gridComboBox.Items[0];
                                Utils.SetupGridCellCombo(cellUpperPipeStandard_Value, 0);
                            }

                            // Called directly so the dependent rows are filled for the preselected
                            // standard without waiting for user input.
                            upperPipeStandard_Changed(this, EventArgs.Empty);
                        }

                        // Shows the connection currently assigned to the valve, which may differ
                        // from what the grid now proposes.
                        PopulateActualConnection();
                    }
                }
            // Lets the grid height match the rows that were just filled.
            gridUpper_Resize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Releases the child view first, then detaches every combo from its handler, using the
        /// same handler each combo was set up with.
        /// </summary>
        public override void UnBindData()
        {
            // The child view is unbound first, while its references are still valid, and then the
            // reference is dropped.
            if (_actualConnection != null)
            {
                _actualConnection.UnBindData();
                _actualConnection = null;
            }

            Utils.ReleaseCellEditViewComboBox(cellUpperType_Value, upperFlangeType_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperPipeStandard_Value, upperPipeStandard_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperDesignation_Value, upperDesignation_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperDnNps_Value, upperDN_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperCode_Value, upperCode_Changes);
            Utils.ReleaseCellEditViewComboBox(cellUpperPnPr_Value, upperPN_Changes);
        }

        /// <summary>
        /// Besides the grid's own Resize event, this method is called directly from PopulateData,
        /// from PopulateActualConnection and from the control's resize handler. The sender is never
        /// used.
        /// </summary>
        private void gridUpper_Resize(object sender, EventArgs e)
        {
            // SetActualGridHeight changes the grid size, which raises Resize again. The flag stops
            // that nested call.
            if (!isResizeActive)
            {
                isResizeActive = true;
                // The designer sets the prompt and value columns to VisibleIndex 1 and 2, and the
                // column widths are recalculated from those two positions.
                Utils.ResizeGridColumns(gridUpper, columnUpperPrompt.VisibleIndex, columnUpperValue.VisibleIndex);
                Utils.SetActualGridHeight(gridUpper);
                // Switching to None and back to Auto makes the grid re-evaluate its scroll bars
                // after the height change.
                gridUpper.ScrollBars = Xceed.Grid.GridScrollBars.None;
                gridUpper.ScrollBars = Xceed.Grid.GridScrollBars.Auto;
                isResizeActive = false;
            }
        }

        /// <summary>
        /// Rebuilds the lower view for the valve's current inlet connection. Flange and thread get
        /// their own views, and every other type uses the clean-service view.
        /// </summary>
        private void PopulateActualConnection()
        {
            // The old view is disposed only when it is still in the panel.
            if (_actualConnection != null)
                if (panelActualConnection.Controls.Contains(_actualConnection))
                {
                    panelActualConnection.Controls.Remove(_actualConnection);
                    _actualConnection.Dispose();
                    _actualConnection = null;
                }
            // SelectedValve and its InletConnection must both be non-null here. This holds when
            // called from PopulateData under its null check and from the Select button after it
            // assigns a new connection.
            if (_wizardData.SelectedValve.InletConnection.ConnectionType == Core.ValveConnection.Flanged)
                _actualConnection = new CtlActualFlangedInletConnection();
            else if (_wizardData.SelectedValve.InletConnection.ConnectionType == Core.ValveConnection.Threaded)
                _actualConnection = new CtlActualThreadedInletConnection();
            else
                _actualConnection = new CtlActualCSInletConnection();
            
            // The view is filled before it is added to the panel, so it is laid out with its data
            // already in place.
            _actualConnection.PopulateData(_wizardData);
            
            panelActualConnection.Controls.Add(_actualConnection);
            // BringToFront before Fill docking, so the view takes the space left under the
            // top-docked label instead of covering it.
            _actualConnection.BringToFront();
            _actualConnection.Dock = DockStyle.Fill;
            
            // The panel height changes with the new view, so the grid is laid out again.
            gridUpper_Resize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads the designations for the chosen standard and selects the first one. An empty
        /// designation table leaves nothing selected for upperDesignation_Changed.
        /// </summary>
        private void upperPipeStandard_Changed(object sender, EventArgs e)
        {
            // Both branches below assign this variable before the designation lookup uses it.
            string selectedPipeStandard;

            var cleanInletStandardsRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanInletStandardsRow>(cellUpperPipeStandard_Value);
            // With no current selection, the first list entry is used. This assumes the standards
            // combo has at least one item.
            if (cleanInletStandardsRow != null)
            {
                selectedPipeStandard = cleanInletStandardsRow.PIPESTANDARD;
            }
            else
            {   
                var gridComboBox = (Xceed.Grid.Editors.GridComboBox)cellUpperPipeStandard_Value.CellEditor;
                selectedPipeStandard = ((DataSetConnections.CleanInletStandardsRow)((DataRowView)gridComboBox.Items[0]).Row).PIPESTANDARD;
            }

            // Refills CleanDesignationInlet for this valve, standard and panel type, on the inlet
            // side.
            Pelvirel.Valvestar.Core.DAL.Connections.Connections.GetCleanDesignations(_datasetConnections,
                                                                                   _wizardData.SelectedValve.ArticleNumber,
                                                                                   selectedPipeStandard,
                                                                                   _valveConnection,
                                                                                   Pelvirel.Valvestar.Core.ConnectionInletOutletType.Inlet);

            // Detaches the old handler before rebinding, so repeated changes do not subscribe the
            // handler twice.
            Utils.ReleaseCellEditViewComboBox(cellUpperDesignation_Value, upperDesignation_Changed);

            // The items display TEXT and use DESIGNATION as the value. The next handler reads TEXT
            // from the selected row, not DESIGNATION.
            Utils.SetupGridCellComboDataBound(cellUpperDesignation_Value,
                                              _datasetConnections.CleanDesignationInlet,
                                              _datasetConnections.CleanDesignationInlet.TEXTColumn.ColumnName,
                                              _datasetConnections.CleanDesignationInlet.DESIGNATIONColumn.ColumnName,
                                              upperDesignation_Changed);

            // Index 0 is chosen every time, so a designation picked earlier is not kept when the
            // standard changes.
            Utils.SetupGridCellCombo(cellUpperDesignation_Value, 0);

            // Called directly because setting the cell in code is not relied on to run the
            // handler. Without this call, the DN row would keep sizes for the old designation.
            upperDesignation_Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads DN/NPS sizes for the chosen standard and designation. It needs a selected
        /// designation row.
        /// </summary>
        private void upperDesignation_Changed(object sender, EventArgs e)
        {
            // The designation's TEXT is used as the lookup key below. A null row here throws when
            // TEXT is read.
            var cleanDesignationRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanDesignationInletRow>(cellUpperDesignation_Value);

            // Same fallback to the first standard as in upperPipeStandard_Changed.
            string selectedPipeStandard;
            var cleanInletStandardsRow = Utils.GetSelectedDataRowFromCellCombo<Pelvirel.Valvestar.Core.DAL.Connections.DataSetConnections.CleanInletStandardsRow>(cellUpperPipeStandard_Value);
            if (cleanInletStandardsRow != null)
            {
                selectedPipeStandard = cleanInletStandardsRow.PIPESTANDARD;
            }
            else
            {
                var gridComboBox = (Xceed.Grid.Editors.GridComboBox)cellUpperPipeStandard_Value.CellEditor;
                selectedPipeStandard = ((DataSetConnections.CleanInletStandardsRow)((DataRowView)gridComboBox.Items[0]).Row).PIPESTANDARD;
            }
            
            // The valve inlet DN is truncated to an integer for the lookup. For example, 25.9
            // becomes 25.
            Core.DAL.Connections.Connections.GetDNsForCleanInlet(_datasetConnections,
                                                                 _wizardData.SelectedValve.ArticleNumber,
                                                                 Core.DAL.Connections.Connections.GetCleanServiceConnectionId(_valveConnection),
                                                                 selectedPipeStandard,
                                                                 cleanDesignationRow.TEXT,
                                                                 (int)Math.Truncate(_wizardData.SelectedValve.DNInlet));

            // The old handler is detached before the DN combo is rebound, so it is not subscribed
            // twice.
            Utils.ReleaseCellEditViewComboBox(cellUpperDnNps_Value, upperDN_Changed);

            // The items display DNOUT and use DN as the value. upperDN_Changed and the Select
            // button read DN from the selected row.
            Utils.SetupGridCellComboDataBound(cellUpperDnNps_Value,
                                              _datasetConnections.DNsForCleanInlet,
                                              _datasetConnections.DNsForCleanInlet.DNOUTColumn.ColumnName,
                                              _datasetConnections.DNsForCleanInlet.DNColumn.ColumnName,
                                              upperDN_Changed);

            // The preselected size is DNOUT_DEFAULT of the first row. If that is empty, the first
            // row's own DNOUT is used.
            if (_datasetConnections.DNsForCleanInlet.Count > 0)
            {
                string dnOutDefault = _datasetConnections.DNsForCleanInlet[0].DNOUT_DEFAULT;
                if (string.IsNullOrEmpty(dnOutDefault))
                    dnOutDefault = _datasetConnections.DNsForCleanInlet[0].DNOUT;

                // The default is passed as a DNOUT string, unlike the index overload used for the
                // designation row.
                Utils.SetupGridCellCombo(cellUpperDnNps_Value, dnOutDefault);

                upperDN_Changed(this, EventArgs.Empty);
            }
            else
            {
                // With no sizes, the cascade stops here with an exception. The code and PN rows
                // keep their earlier content, and whichever caller started the chain, PopulateData
                // or a combo event, receives the exception.
                string errMsg = String.Format("Can`t find {0} for {1}, valve {2}.", "DNs", "CS inlet", _wizardData.SelectedValve.ArticleNumber);
                throw new ArgumentOutOfRangeException(errMsg);
            }
        }

        /// <summary>
        /// Reloads the codes for the chosen standard, designation and size. All three combos must
        /// have a selection.
        /// </summary>
        private void upperDN_Changed(object sender, EventArgs e)
        {
            // All three rows are dereferenced in the lookup below, so each combo must have a
            // selection when this runs.
            var cleanInletStandardsRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanInletStandardsRow>(cellUpperPipeStandard_Value);
            var dnsForCleanInletRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForCleanInletRow>(cellUpperDnNps_Value);
            var cleanDesignationInletRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanDesignationInletRow>(cellUpperDesignation_Value);

            // Refills CodeForCleanInlet. The size is passed as the selected row's DN, not the
            // DNOUT text that is displayed.
            Core.DAL.Connections.Connections.GetCodesForCleanInlet(_datasetConnections, 
                                                                   _wizardData.SelectedValve.ArticleNumber,
                                                                   _valveConnection,
                                                                   cleanInletStandardsRow.PIPESTANDARD,
                                                                   cleanDesignationInletRow.TEXT,
                                                                   dnsForCleanInletRow.DN);
            
            // Cleared first so a stale code is not shown when the new lookup returns nothing. In
            // that case the PN row keeps its previous content.
            cellUpperCode_Value.Value = string.Empty;

            if (_datasetConnections.CodeForCleanInlet.Count > 0)
            {
                Utils.ReleaseCellEditViewComboBox(cellUpperCode_Value, upperCode_Changes);

                // CODE_TEXT is both the display and the value member, so the cell value is the
                // code text itself.
                Utils.SetupGridCellComboDataBound(cellUpperCode_Value,
                                                  _datasetConnections.CodeForCleanInlet,
                                                  _datasetConnections.CodeForCleanInlet.CODE_TEXTColumn.ColumnName,
                                                  _datasetConnections.CodeForCleanInlet.CODE_TEXTColumn.ColumnName,
                                                  upperCode_Changes);

                // The default code is taken from the first row.
                Utils.SetupGridCellCombo(cellUpperCode_Value, _datasetConnections.CodeForCleanInlet[0].CODE_DEFAULT);

                // Continues the chain so the PN row is reloaded for the new code.
                upperCode_Changes(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Intentionally empty. It exists so the PN combo has a handler to bind and release in
        /// pairs.
        /// </summary>
        private static void upperPN_Changes(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads pressure ratings for the full selection, using the current UI culture's LCID. It
        /// then shows the selected rating's information text.
        /// </summary>
        private void upperCode_Changes(object sender, EventArgs e)
        {
            // Each of these four rows is dereferenced in the lookup, so every combo above PN must
            // have a selected row.
            var cleanInletStandardsRow = Utils.GetSelectedDataRowFromCellCombo<Core.DAL.Connections.DataSetConnections.CleanInletStandardsRow>(cellUpperPipeStandard_Value);
            var dnsForCleanInletRow = Utils.GetSelectedDataRowFromCellCombo<Core.DAL.Connections.DataSetConnections.DNsForCleanInletRow>(cellUpperDnNps_Value);
            var cleanDesignationInletRow = Utils.GetSelectedDataRowFromCellCombo<Core.DAL.Connections.DataSetConnections.CleanDesignationInletRow>(cellUpperDesignation_Value);
            var codeForCleanInletRow = Utils.GetSelectedDataRowFromCellCombo<Core.DAL.Connections.DataSetConnections.CodeForCleanInletRow>(cellUpperCode_Value);

            // The LCID passed depends on the UI culture of the calling thread. For example, an
            // en-US UI culture passes 1033.
            Pelvirel.Valvestar.Core.DAL.Connections.Connections.GetPNsForCleanInlet(_datasetConnections,
                                                                                 _wizardData.SelectedValve.ArticleNumber,
                                                                                 _valveConnection,
                                                                                 cleanInletStandardsRow.PIPESTANDARD,
                                                                                 cleanDesignationInletRow.TEXT,
                                                                                 dnsForCleanInletRow.DN,
                                                                                 codeForCleanInletRow.CODE_TEXT,
                                                                                 System.Threading.Thread.CurrentThread.CurrentUICulture.LCID);

            // The PN cell is cleared before the result is checked, so an empty lookup leaves no
            // stale rating shown.
            cellUpperPnPr_Value.Value = string.Empty;

            if (_datasetConnections.PNsForCleanInlet.Count > 0)
            {
                Utils.ReleaseCellEditViewComboBox(cellUpperPnPr_Value, upperPN_Changes);

                // PN is both the display and the value member. buttonCustom_Click relies on this
                // when it casts the cell value to string.
                Utils.SetupGridCellComboDataBound(cellUpperPnPr_Value,
                                                  _datasetConnections.PNsForCleanInlet,
                                                  _datasetConnections.PNsForCleanInlet.PNColumn.ColumnName,
                                                  _datasetConnections.PNsForCleanInlet.PNColumn.ColumnName,
                                                  upperPN_Changes);

                // The first row's PN is preselected. The code row, by contrast, uses the
                // CODE_DEFAULT column.
                Utils.SetupGridCellCombo(cellUpperPnPr_Value, _datasetConnections.PNsForCleanInlet[0].PN);

                // The information text of the selected PN appears in the row below the grid and is
                // passed on to the connection when it is created.
                rowInformation.NoGroupText = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForCleanInletRow>(cellUpperPnPr_Value).Information;
            }
            else
            {
                cellUpperPnPr_Value.Value = string.Empty;
            }
            upperPN_Changes(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises ConnectionTypeChanged only when the user picks a type other than the one this
        /// panel serves. Reselecting the same type does nothing.
        /// </summary>
        private void upperFlangeType_Changed(object sender, EventArgs e)
        {
            // The selected item is read as a ValveConnection and compared with the type given to
            // the constructor.
            Pelvirel.Valvestar.Core.ValveConnection valveConnection = Utils.GetSelectedItemFromCellCombo<Core.ValveConnection>(cellUpperType_Value);
            if (valveConnection != _valveConnection)
                OnConnectionTypeChanged();
        }

        /// <summary>
        /// The event args carry the newly selected type, read at the moment the event is raised.
        /// </summary>
        public event EventHandler<ConnectionTypeChangedEventArgs> ConnectionTypeChanged;
        /// <summary>
        /// Reads the type from the combo again, so subscribers get the current selection.
        /// </summary>
        protected void OnConnectionTypeChanged()
        {
            // The event is raised only when at least one subscriber is attached.
            if (ConnectionTypeChanged != null)
                ConnectionTypeChanged(this, new ConnectionTypeChangedEventArgs(Utils.GetSelectedItemFromCellCombo<Core.ValveConnection>(cellUpperType_Value)));
        }

        /// <summary>
        /// Builds a clean-service connection from the stored dimensions of the current selection
        /// and makes it the valve's inlet connection. Every combo but PN must have a selected
        /// row; without a PN row the information is empty.
        /// </summary>
        private void buttonCustom_Click(object sender, EventArgs e)
        {
            // The current cursor is saved so the finally block can restore it.
            var cursor = Cursor;
            try
            {
                Cursor = Cursors.WaitCursor;
                // Each of these four rows is dereferenced below. A combo with no selection makes
                // the click throw, and the finally block still restores the cursor.
                var dnsForCleanInletRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForCleanInletRow>(cellUpperDnNps_Value);
                var cleanInletStandardsRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanInletStandardsRow>(cellUpperPipeStandard_Value);
                var cleanDesignationInletRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanDesignationInletRow>(cellUpperDesignation_Value);
                var codeForCleanInletRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CodeForCleanInletRow>(cellUpperCode_Value);

                // A separate dataset, so the dimension lookup does not overwrite the tables behind
                // the combos.
                var calculationDataSet = new DataSetConnections();
                // The dimensions are keyed by the designation's CONTYPEID rather than its
                // DESIGNATION or TEXT, together with DN, standard and code text.
                Core.DAL.Connections.Connections.GetCleanInletCalculationFields(calculationDataSet,
                                                                                _wizardData.SelectedValve.ArticleNumber,
                                                                                dnsForCleanInletRow.DN,
                                                                                cleanInletStandardsRow.PIPESTANDARD,
                                                                                cleanDesignationInletRow.CONTYPEID,
                                                                                codeForCleanInletRow.CODE_TEXT);

                var pnRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForCleanInletRow>(cellUpperPnPr_Value);
                // The information text is read again from the PN row rather than from
                // rowInformation.NoGroupText.
                string information = pnRow != null ? pnRow.Information : string.Empty;
                // An unset PN cell holds DBNull, which is stored as an empty string.
                string selectedPN = Convert.IsDBNull(cellUpperPnPr_Value.Value) ? string.Empty : (string)cellUpperPnPr_Value.Value;

                // When no dimensions exist for the selection, the valve keeps its previous
                // connection and nothing changes.
                if (calculationDataSet.CleanInletCalculationFields.Count > 0)
                {
                    // Only the first dimension row is used, even if the lookup returns more than
                    // one.
                    var calculationFieldsRow = calculationDataSet.CleanInletCalculationFields[0];
                    // Only the first row of dimensions is used. The zero arguments are passed as
                    // literal values.
                    var cleanServiceConnection = Core.Valves.Connections.CleanServiceConnection.Create(calculationFieldsRow.A, 0d, 0d,
                                                                                                       calculationFieldsRow.H,
                                                                                                       calculationFieldsRow.OCINLET,
                                                                                                       calculationFieldsRow.OCOUTLET,
                                                                                                       dnsForCleanInletRow.DN,
                                                                                                       string.Empty,
                                                                                                       dnsForCleanInletRow.DNOUT,
                                                                                                       selectedPN,
                                                                                                       cleanInletStandardsRow.PIPESTANDARD,
                                                                                                       cleanInletStandardsRow.TEXTID,
                                                                                                       cleanInletStandardsRow.CONTYPEID,
                                                                                                       0,
                                                                                                       cleanDesignationInletRow.DESIGNATION,
                                                                                                       cleanDesignationInletRow.TEXT,
                                                                                                       codeForCleanInletRow.CODE_TEXT,
                                                                                                       information);
                    // The view is unbound before the old connection is disposed, because the view
                    // is still bound to it.
                    _actualConnection.UnBindData();
                    // Connections that do not implement IDisposable are replaced without any
                    // cleanup call.
                    var oldConnection = _wizardData.SelectedValve.InletConnection as IDisposable;
                    if (oldConnection != null)
                        oldConnection.Dispose();
                    // The new connection is assigned before the view is rebuilt, because
                    // PopulateActualConnection chooses the view from this value.
                    _wizardData.SelectedValve.InletConnection = cleanServiceConnection;
                    // Replaces the lower view and lays the grid out again, so the view shows the
                    // connection just created.
                    PopulateActualConnection();
                }
            }
            finally
            {
                // Restores the cursor even when a lookup throws.
                Cursor = cursor;
            }
        }

        /// <summary>
        /// Both Resize and ClientSizeChanged are routed here, so the grid is laid out whenever the
        /// control's size changes.
        /// </summary>
        private void CtlCSInletConnection_Resize(object sender, EventArgs e)
        {
            // The sender and args are ignored; the grid is always laid out the same way.
            gridUpper_Resize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Child controls, including a view still held in panelActualConnection, are disposed by
        /// base.Dispose through the Controls collection.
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
        /// Controls are added in the order actual-connection panel, button panel, grid. WinForms
        /// docks the last-added control first, so the grid takes the top, the button panel sits
        /// below it, and the connection panel fills the rest, as the locations 0, 195 and 225 show.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridUpper = new Xceed.Grid.GridControl();
            this.columnUpperLineNumber = new Xceed.Grid.Column();
            this.columnUpperPrompt = new Xceed.Grid.Column();
            this.columnUpperValue = new Xceed.Grid.Column();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowDataTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatecolumn2 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatecolumn3 = new Xceed.Grid.DataCell();
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagercolumn2 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagercolumn3 = new Xceed.Grid.ColumnManagerCell();
            this.rowUpperType = new Xceed.Grid.ValueRow();
            this.cellUpperType_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperType_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperType_Value = new Xceed.Grid.ValueCell();
            this.rowUpperPipeStandard = new Xceed.Grid.ValueRow();
            this.cellUpperPipeStandard_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperPipeStandard_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperPipeStandard_Value = new Xceed.Grid.ValueCell();
            this.rowUpperDesignation = new Xceed.Grid.ValueRow();
            this.cellUpperDesignation_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperDesignation_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperDesignation_Value = new Xceed.Grid.ValueCell();
            this.rowUpperDN = new Xceed.Grid.ValueRow();
            this.cellUpperDnNps_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperDnNps_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperDnNps_Value = new Xceed.Grid.ValueCell();
            this.rowUpperCode = new Xceed.Grid.ValueRow();
            this.cellUpperCode_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperCode_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperCode_Value = new Xceed.Grid.ValueCell();
            this.rowUpperPN = new Xceed.Grid.ValueRow();
            this.cellUpperPnPr_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperPnPr_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperPnPr_Value = new Xceed.Grid.ValueCell();
            this.rowInformation = new Xceed.Grid.GroupByRow();
            this.panelSelectButton = new System.Windows.Forms.Panel();
            this.buttonCustom = new System.Windows.Forms.Button();
            this.panelActualConnection = new System.Windows.Forms.Panel();
            this.labelSelectedInletConnection = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperPipeStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDesignation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperPN)).BeginInit();
            this.panelSelectButton.SuspendLayout();
            this.panelActualConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridUpper
            // 
            this.gridUpper.BackColor = System.Drawing.SystemColors.Control;
            this.gridUpper.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridUpper.ClipPartialLine = false;
            this.gridUpper.Columns.Add(this.columnUpperLineNumber);
            this.gridUpper.Columns.Add(this.columnUpperPrompt);
            this.gridUpper.Columns.Add(this.columnUpperValue);
            this.gridUpper.DataRowTemplate = this.rowDataTemplate;
            this.gridUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridUpper.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridUpper.FooterRows.Add(this.rowUpperType);
            this.gridUpper.FooterRows.Add(this.rowUpperPipeStandard);
            this.gridUpper.FooterRows.Add(this.rowUpperDesignation);
            this.gridUpper.FooterRows.Add(this.rowUpperDN);
            this.gridUpper.FooterRows.Add(this.rowUpperCode);
            this.gridUpper.FooterRows.Add(this.rowUpperPN);
            this.gridUpper.FooterRows.Add(this.rowInformation);
            this.gridUpper.HideSelection = true;
            this.gridUpper.Location = new System.Drawing.Point(0, 0);
            this.gridUpper.Margin = new System.Windows.Forms.Padding(0);
            this.gridUpper.MinimumSize = new System.Drawing.Size(100, 70);
            this.gridUpper.Name = "gridUpper";
            this.gridUpper.RowSelectorPane.Visible = false;
            this.gridUpper.RowSelectorPane.Width = 10;
            this.gridUpper.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridUpper.SideMargin.Width = 0;
            this.gridUpper.SingleClickEdit = true;
            this.gridUpper.Size = new System.Drawing.Size(593, 195);
            this.gridUpper.SynchronizeDetailGrids = false;
            this.gridUpper.TabIndex = 1;
            this.gridUpper.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridUpper.Resize += new System.EventHandler(this.gridUpper_Resize);
            // 
            // columnUpperLineNumber
            // 
            this.columnUpperLineNumber.VisibleIndex = 0;
            this.columnUpperLineNumber.Width = 35;
            this.columnUpperLineNumber.Initialize("column1", typeof(string));
            // 
            // columnUpperPrompt
            // 
            this.columnUpperPrompt.VisibleIndex = 1;
            this.columnUpperPrompt.Width = 90;
            this.columnUpperPrompt.Initialize("column2", typeof(string));
            // 
            // columnUpperValue
            // 
            this.columnUpperValue.VisibleIndex = 2;
            this.columnUpperValue.Width = 203;
            this.columnUpperValue.Initialize("column3", typeof(string));
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn1);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn2);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn3);
            this.rowDataTemplate.Height = 0;
            this.cellrowDataTemplatecolumn1.Initialize("column1");
            this.cellrowDataTemplatecolumn2.Initialize("column2");
            this.cellrowDataTemplatecolumn3.Initialize("column3");
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn1);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn2);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn3);
            this.rowColumnManager.Height = 0;
            this.rowColumnManager.Visible = false;
            this.cellrowColumnManagercolumn1.Initialize("column1");
            this.cellrowColumnManagercolumn2.Initialize("column2");
            this.cellrowColumnManagercolumn3.Initialize("column3");
            // 
            // rowUpperType
            // 
            this.rowUpperType.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowUpperType.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperType.Cells.Add(this.cellUpperType_LineNumber);
            this.rowUpperType.Cells.Add(this.cellUpperType_Prompt);
            this.rowUpperType.Cells.Add(this.cellUpperType_Value);
            this.rowUpperType.MinHeight = 21;
            this.cellUpperType_LineNumber.CanBeCurrent = false;
            this.cellUpperType_LineNumber.ReadOnly = true;
            this.cellUpperType_LineNumber.Initialize("column1");
            this.cellUpperType_Prompt.CanBeCurrent = false;
            this.cellUpperType_Prompt.ReadOnly = true;
            this.cellUpperType_Prompt.Value = "Type";
            this.cellUpperType_Prompt.Initialize("column2");
            this.cellUpperType_Value.Initialize("column3");
            // 
            // rowUpperPipeStandard
            // 
            this.rowUpperPipeStandard.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowUpperPipeStandard.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperPipeStandard.Cells.Add(this.cellUpperPipeStandard_LineNumber);
            this.rowUpperPipeStandard.Cells.Add(this.cellUpperPipeStandard_Prompt);
            this.rowUpperPipeStandard.Cells.Add(this.cellUpperPipeStandard_Value);
            this.rowUpperPipeStandard.MinHeight = 21;
            this.cellUpperPipeStandard_LineNumber.CanBeCurrent = false;
            this.cellUpperPipeStandard_LineNumber.ReadOnly = true;
            this.cellUpperPipeStandard_LineNumber.Initialize("column1");
            this.cellUpperPipeStandard_Prompt.CanBeCurrent = false;
            this.cellUpperPipeStandard_Prompt.ReadOnly = true;
            this.cellUpperPipeStandard_Prompt.Value = "Pipe standard";
            this.cellUpperPipeStandard_Prompt.Initialize("column2");
            this.cellUpperPipeStandard_Value.Initialize("column3");
            // 
            // rowUpperDesignation
            // 
            this.rowUpperDesignation.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowUpperDesignation.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperDesignation.Cells.Add(this.cellUpperDesignation_LineNumber);
            this.rowUpperDesignation.Cells.Add(this.cellUpperDesignation_Prompt);
            this.rowUpperDesignation.Cells.Add(this.cellUpperDesignation_Value);
            this.rowUpperDesignation.MinHeight = 21;
            this.cellUpperDesignation_LineNumber.CanBeCurrent = false;
            this.cellUpperDesignation_LineNumber.ReadOnly = true;
            this.cellUpperDesignation_LineNumber.Initialize("column1");
            this.cellUpperDesignation_Prompt.CanBeCurrent = false;
            this.cellUpperDesignation_Prompt.ReadOnly = true;
            this.cellUpperDesignation_Prompt.Value = "Designation";
            this.cellUpperDesignation_Prompt.Initialize("column2");
            this.cellUpperDesignation_Value.Initialize("column3");
            // 
            // rowUpperDN
            // 
            this.rowUpperDN.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowUpperDN.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperDN.Cells.Add(this.cellUpperDnNps_LineNumber);
            this.rowUpperDN.Cells.Add(this.cellUpperDnNps_Prompt);
            this.rowUpperDN.Cells.Add(this.cellUpperDnNps_Value);
            this.rowUpperDN.MinHeight = 21;
            this.cellUpperDnNps_LineNumber.CanBeCurrent = false;
            this.cellUpperDnNps_LineNumber.ReadOnly = true;
            this.cellUpperDnNps_LineNumber.Initialize("column1");
            this.cellUpperDnNps_Prompt.CanBeCurrent = false;
            this.cellUpperDnNps_Prompt.ReadOnly = true;
            this.cellUpperDnNps_Prompt.Value = "DN / NPS";
            this.cellUpperDnNps_Prompt.Initialize("column2");
            this.cellUpperDnNps_Value.Initialize("column3");
            // 
            // rowUpperCode
            // 
            this.rowUpperCode.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowUpperCode.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperCode.Cells.Add(this.cellUpperCode_LineNumber);
            this.rowUpperCode.Cells.Add(this.cellUpperCode_Prompt);
            this.rowUpperCode.Cells.Add(this.cellUpperCode_Value);
            this.rowUpperCode.MinHeight = 21;
            this.cellUpperCode_LineNumber.CanBeCurrent = false;
            this.cellUpperCode_LineNumber.ReadOnly = true;
            this.cellUpperCode_LineNumber.Initialize("column1");
            this.cellUpperCode_Prompt.CanBeCurrent = false;
            this.cellUpperCode_Prompt.ReadOnly = true;
            this.cellUpperCode_Prompt.Value = "code";
            this.cellUpperCode_Prompt.Initialize("column2");
            this.cellUpperCode_Value.Initialize("column3");
            // 
            // rowUpperPN
            // 
            this.rowUpperPN.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowUpperPN.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperPN.CanBeCurrent = false;
            this.rowUpperPN.CanBeSelected = false;
            this.rowUpperPN.Cells.Add(this.cellUpperPnPr_LineNumber);
            this.rowUpperPN.Cells.Add(this.cellUpperPnPr_Prompt);
            this.rowUpperPN.Cells.Add(this.cellUpperPnPr_Value);
            this.rowUpperPN.MinHeight = 21;
            this.cellUpperPnPr_LineNumber.CanBeCurrent = false;
            this.cellUpperPnPr_LineNumber.ReadOnly = true;
            this.cellUpperPnPr_LineNumber.Initialize("column1");
            this.cellUpperPnPr_Prompt.CanBeCurrent = false;
            this.cellUpperPnPr_Prompt.ReadOnly = true;
            this.cellUpperPnPr_Prompt.Value = "PN / PR";
            this.cellUpperPnPr_Prompt.Initialize("column2");
            this.cellUpperPnPr_Value.Initialize("column3");
            // 
            // rowInformation
            // 
            this.rowInformation.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowInformation.BackColor = System.Drawing.SystemColors.Window;
            this.rowInformation.CellLayout = Xceed.Grid.GroupByCellLayout.Horizontal;
            this.rowInformation.MaxHeight = 100;
            this.rowInformation.MinHeight = 21;
            this.rowInformation.NoGroupText = "-";
            this.rowInformation.ReadOnly = true;
            // 
            // panelSelectButton
            // 
            this.panelSelectButton.Controls.Add(this.buttonCustom);
            this.panelSelectButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelectButton.Location = new System.Drawing.Point(0, 195);
            this.panelSelectButton.Margin = new System.Windows.Forms.Padding(0);
            this.panelSelectButton.Name = "panelSelectButton";
            this.panelSelectButton.Size = new System.Drawing.Size(593, 30);
            this.panelSelectButton.TabIndex = 2;
            // 
            // buttonCustom
            // 
            this.buttonCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCustom.Location = new System.Drawing.Point(513, 5);
            this.buttonCustom.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCustom.Name = "buttonCustom";
            this.buttonCustom.Size = new System.Drawing.Size(75, 21);
            this.buttonCustom.TabIndex = 0;
            this.buttonCustom.Text = "Select";
            this.buttonCustom.UseVisualStyleBackColor = true;
            this.buttonCustom.Click += new System.EventHandler(this.buttonCustom_Click);
            // 
            // panelActualConnection
            // 
            this.panelActualConnection.Controls.Add(this.labelSelectedInletConnection);
            this.panelActualConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActualConnection.Location = new System.Drawing.Point(0, 225);
            this.panelActualConnection.Margin = new System.Windows.Forms.Padding(0);
            this.panelActualConnection.Name = "panelActualConnection";
            this.panelActualConnection.Size = new System.Drawing.Size(593, 71);
            this.panelActualConnection.TabIndex = 3;
            // 
            // labelSelectedInletConnection
            // 
            this.labelSelectedInletConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelectedInletConnection.Location = new System.Drawing.Point(0, 0);
            this.labelSelectedInletConnection.Name = "labelSelectedInletConnection";
            this.labelSelectedInletConnection.Padding = new System.Windows.Forms.Padding(10, 0, 0, 2);
            this.labelSelectedInletConnection.Size = new System.Drawing.Size(593, 20);
            this.labelSelectedInletConnection.TabIndex = 1;
            this.labelSelectedInletConnection.Text = "Selected inlet connection";
            this.labelSelectedInletConnection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CtlCSInletConnection
            // 
            this.Controls.Add(this.panelActualConnection);
            this.Controls.Add(this.panelSelectButton);
            this.Controls.Add(this.gridUpper);
            this.DoubleBuffered = true;
            this.Name = "CtlCSInletConnection";
            this.Size = new System.Drawing.Size(593, 296);
            this.Resize += new System.EventHandler(this.CtlCSInletConnection_Resize);
            this.ClientSizeChanged += new System.EventHandler(this.CtlCSInletConnection_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperPipeStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDesignation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperPN)).EndInit();
            this.panelSelectButton.ResumeLayout(false);
            this.panelActualConnection.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
