/*
 * A WinForms control that lets the user pick a clean-service outlet connection for the selected
 * valve through a chain of grid combo boxes: pipe standard, designation, DN/NPS, code, then PN/PR.
 * PopulateData fills the prompts, binds the connection-type and pipe-standard combos and starts
 * the chain. Each change handler queries Connections into the shared DataSetConnections, rebinds
 * the next combo and calls the next handler directly, so one change refreshes every combo below
 * it. The Select button builds a CleanServiceConnection from the current picks, stores it as the
 * valve's outlet connection and rebuilds the child control that shows it. UnBindData detaches the
 * combo handlers and the child.
 */
namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Pelvirel.Valvestar.Core;
    using Utils = Pelvirel.Valvestar.UI.Utils;
    using Pelvirel.Valvestar.Core.Controllers;
    using Pelvirel.Valvestar.Core.DAL.Connections;
    using Pelvirel.Valvestar.Core.DAL.Designations;
    using Pelvirel.Valvestar.Core.Valves.Connections;
    using Pelvirel.Valvestar.UI.Components;
    using Pelvirel.Valvestar.UI.Wizard;
    using Xceed.Grid;
    using Xceed.Grid.Editors;
    using Xceed.Validation;

    public class CtlCSOutletConnection : CtlWithProcessWizardData, IValveConnection
    {
        #region FIELDS
        /// <summary>
        /// Set by PopulateData. When the passed data is not a Wiz000WizardData it stays null and
        /// nothing is bound.
        /// </summary>
        private Wiz000WizardData _wizardData;
        /// <summary>
        /// Shared result store for the whole chain: each step refills one of its tables and the
        /// next combo is bound to that table, so it has to live between handler calls. PopulateData
        /// replaces it only when a valve is selected.
        /// </summary>
        private DataSetConnections _datasetConnections;
        /// <summary>
        /// Child control inside panelActualConnection that shows the valve's current outlet
        /// connection. PopulateActualConnection replaces it, and UnBindData and buttonCustom_Click
        /// unbind it.
        /// </summary>
        private CtlWithProcessWizardData _actualConnection;
        /// <summary>
        /// Connection type this control was built for. It is the initial pick of the type combo, a
        /// filter for the Connections queries, and the reference value for detecting a type change.
        /// </summary>
        private readonly ValveConnection _valveConnection;

        private IContainer components;
        private GridControl gridUpper;
        private Column columnUpperLineNumber;
        private Column columnUpperPrompt;
        private Column columnUpperValue;
        private Xceed.Grid.DataRow rowDataTemplate;
        private DataCell cellrowDataTemplatecolumn1;
        private DataCell cellrowDataTemplatecolumn2;
        private DataCell cellrowDataTemplatecolumn3;
        private ColumnManagerRow rowColumnManager;
        private ColumnManagerCell cellrowColumnManagercolumn1;
        private ColumnManagerCell cellrowColumnManagercolumn2;
        private ColumnManagerCell cellrowColumnManagercolumn3;
        private ValueRow rowUpperType;
        private ValueCell cellUpperType_LineNumber;
        private ValueCell cellUpperType_Prompt;
        private ValueCell cellUpperType_Value;
        private ValueRow rowUpperDesignation;
        private ValueCell cellUpperDesignation_LineNumber;
        private ValueCell cellUpperDesignation_Prompt;
        private ValueCell cellUpperDesignation_Value;
        private ValueRow rowUpperDN;
        private ValueCell cellUpperDnNps_LineNumber;
        private ValueCell cellUpperDnNps_Prompt;
        private ValueCell cellUpperDnNps_Value;
        private ValueRow rowUpperPN;
        private ValueCell cellUpperPnPr_LineNumber;
        private ValueCell cellUpperPnPr_Prompt;
        private ValueCell cellUpperPnPr_Value;
        private Panel panelSelectButton;
        private Button buttonCustom;
        private ValueRow rowUpperPipeStandard;
        private ValueCell cellUpperPipeStandard_LineNumber;
        private ValueCell cellUpperPipeStandard_Prompt;
        private ValueCell cellUpperPipeStandard_Value;
        private Panel panelActualConnection;
        private Label labelSelectedOutletConnection;
        private GroupByRow rowInformation;
        private ValueRow rowUpperCode;
        private ValueCell cellUpperCode_LineNumber;
        private ValueCell cellUpperCode_Prompt;
        private ValueCell cellUpperCode_Value;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Without an argument the control uses the threaded clean-service connection type.
        /// </summary>
        public CtlCSOutletConnection() : this(ValveConnection.CSThreaded)
        {
        }
        public CtlCSOutletConnection(ValveConnection valveConnection)
        {
            _valveConnection = valveConnection;
            // The Xceed components are registered before InitializeComponent creates the grid,
            // rows and cells.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Prompt texts are filled before the selected-valve check, so they appear even when no
        /// valve is chosen. Combo binding and the selection chain run only with a valve.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
        {
            _wizardData = wizardData as Wiz000WizardData;
            if (_wizardData == null) return;

            cellUpperType_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValveConstructionPage.ValveConnectionTypeDesignation");
            buttonCustom.Text = Core.Utils.GetResourceString("ButtonSelect");
            labelSelectedOutletConnection.Text = Core.Utils.GetResourceString("Wizard.ValveConstructionPage.labelSelectedOutletConnection");
            Utils.GetSymbolDesignationText(DesignationNumbers.PipeStandard, cellUpperPipeStandard_LineNumber, cellUpperPipeStandard_Prompt, null, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.Designation, cellUpperDesignation_LineNumber, cellUpperDesignation_Prompt, null, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.DNNPS, cellUpperDnNps_LineNumber, cellUpperDnNps_Prompt, null, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.PNPRClass, cellUpperPnPr_LineNumber, cellUpperPnPr_Prompt, null, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ApproveCode, cellUpperCode_LineNumber, cellUpperCode_Prompt, null, _wizardData.Sizing);

            if (_wizardData.SelectedValve == null) return;

            // The type combo lists the localized possible outlet connections of the valve, shows
            // "Value" and keys on "Key". The next line preselects this control's own type, so
            // upperFlangeType_Changed reports a change only when the user picks a different type.
            Utils.SetupGridCellComboDataBound(cellUpperType_Value, Connections.GetLocalizedConnectionList(_wizardData.SelectedValve.PossibleOutletConnections), "Value", "Key", upperFlangeType_Changed);
            Utils.SetupGridCellCombo(cellUpperType_Value, _valveConnection);

            _datasetConnections = new DataSetConnections();
            // Fills CleanOutletStandards for the valve's article number and the service connection
            // id derived from this control's type. When the table comes back empty, the whole
            // chain is skipped and only the actual-connection view is rebuilt.
            Connections.GetAvailableCleanStandardsOutlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber, Connections.GetCleanServiceConnectionId(_valveConnection));
            if (_datasetConnections.CleanOutletStandards.Count > 0)
            {
                Utils.SetupGridCellComboDataBound(cellUpperPipeStandard_Value, _datasetConnections.CleanOutletStandards, _datasetConnections.CleanOutletStandards.TEXTColumn.ColumnName, _datasetConnections.CleanOutletStandards.PIPESTANDARDColumn.ColumnName, upperPipeStandard_Changed);

                // The default comes from the first row only. The loop picks the first item whose
                // PIPESTANDARD equals it, and an empty or null default matches the very first
                // item. Example: items A, B, C with default "B" select index 1, an empty default
                // selects index 0, and default "X" matches nothing, so the !found branch falls
                // back to index 0.
                var pipestandardDefault = _datasetConnections.CleanOutletStandards[0].PIPESTANDARD_DEFAULT;
                bool found = false;
                GridComboBox gridComboBox = (GridComboBox)cellUpperPipeStandard_Value.CellEditor;
                foreach (var item in gridComboBox.Items)
                {
                    string st = ((DataSetConnections.CleanOutletStandardsRow)((DataRowView)item).Row).PIPESTANDARD;
                    if (st == pipestandardDefault || string.IsNullOrEmpty(pipestandardDefault))
                    {
                        gridComboBox.SelectedItem = item;
                        Utils.SetupGridCellCombo(cellUpperPipeStandard_Value, gridComboBox.SelectedIndex);
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    gridComboBox.SelectedItem = gridComboBox.Items[0];
                    Utils.SetupGridCellCombo(cellUpperPipeStandard_Value, 0);
                }

                // Called explicitly so the designation, DN, code and PN combos are filled from the
                // chosen standard.
                upperPipeStandard_Changed(this, EventArgs.Empty);
            }
            PopulateActualConnection();
        }

        /// <summary>
        /// Unbinds the child first, then releases all six combos together with the same handlers
        /// they were bound with.
        /// </summary>
        public override void UnBindData()
        {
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
        /// Removes and disposes the old child only when it is still in the panel. Flanged and
        /// Threaded outlet connections get their own controls, and every clean-service type, as
        /// well as any other value, falls to the CS control.
        /// </summary>
        private void PopulateActualConnection()
        {
            if (_actualConnection != null && panelActualConnection.Controls.Contains(_actualConnection))
            {
                panelActualConnection.Controls.Remove(_actualConnection);
                _actualConnection.Dispose();
                _actualConnection = null;
            }

            switch (_wizardData.SelectedValve.OutletConnection.ConnectionType)
            {
                case ValveConnection.Flanged:
                    _actualConnection = new CtlActualFlangedOutletConnection();
                    break;
                case ValveConnection.Threaded:
                    _actualConnection = new CtlActualThreadedOutletConnection();
                    break;
                case ValveConnection.CSClamped:
                case ValveConnection.CSThreaded:
                case ValveConnection.CSWelded:
                case ValveConnection.CSFlanged:
                default:
                    _actualConnection = new CtlActualCSOutletConnection();
                    break;
            }
            // The child is populated before it is added to the panel.
            _actualConnection.PopulateData(_wizardData);
            panelActualConnection.Controls.Add(_actualConnection);
            // BringToFront puts the child first in the z-order, which WinForms docks last. Its
            // Fill docking therefore takes only the area left below the Top-docked label.
            _actualConnection.BringToFront();
            _actualConnection.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// When no row is selected, the standard of the first combo item is used, so the
        /// designations always belong to some standard. The designation combo is then rebound, set
        /// to its first entry, and the chain continues.
        /// </summary>
        private void upperPipeStandard_Changed(object sender, EventArgs e)
        {
            var selectedStandardsRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanOutletStandardsRow>(cellUpperPipeStandard_Value);

            string pipeStandard = selectedStandardsRow != null ? selectedStandardsRow.PIPESTANDARD : ((DataSetConnections.CleanOutletStandardsRow)((DataRowView)((GridComboBox)cellUpperPipeStandard_Value.CellEditor).Items[0]).Row).PIPESTANDARD;

            Connections.GetCleanDesignations(_datasetConnections, _wizardData.SelectedValve.ArticleNumber, pipeStandard, _valveConnection, ConnectionInletOutletType.Outlet);

            // Each rebind releases the previous binding and handler first, so repeated calls do
            // not pile up subscriptions.
            Utils.ReleaseCellEditViewComboBox(cellUpperDesignation_Value, upperDesignation_Changed);
            Utils.SetupGridCellComboDataBound(cellUpperDesignation_Value, _datasetConnections.CleanDesignationOutlet, _datasetConnections.CleanDesignationOutlet.TEXTColumn.ColumnName, _datasetConnections.CleanDesignationOutlet.DESIGNATIONColumn.ColumnName, upperDesignation_Changed);
            Utils.SetupGridCellCombo(cellUpperDesignation_Value, 0);
            upperDesignation_Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// The DN query uses the valve's outlet DN truncated to an integer, so 50.8 is passed as
        /// 50. The pipe standard falls back to the first item, as in upperPipeStandard_Changed.
        /// </summary>
        private void upperDesignation_Changed(object sender, EventArgs e)
        {
            var designation = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanDesignationOutletRow>(cellUpperDesignation_Value);
            var pipeStandard = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanOutletStandardsRow>(cellUpperPipeStandard_Value) != null ?
                                Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanOutletStandardsRow>(cellUpperPipeStandard_Value).PIPESTANDARD :
                                ((DataSetConnections.CleanOutletStandardsRow)((DataRowView)((GridComboBox)cellUpperPipeStandard_Value.CellEditor).Items[0]).Row).PIPESTANDARD;
            Connections.GetDNsForCleanOutlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber, Connections.GetCleanServiceConnectionId(_valveConnection), pipeStandard, designation.TEXT, (int)Math.Truncate(_wizardData.SelectedValve.DNOutlet));
            Utils.ReleaseCellEditViewComboBox(cellUpperDnNps_Value, upperDN_Changed);
            Utils.SetupGridCellComboDataBound(cellUpperDnNps_Value, _datasetConnections.DNsForCleanOutlet, _datasetConnections.DNsForCleanOutlet.DNOUTColumn.ColumnName, _datasetConnections.DNsForCleanOutlet.DNColumn.ColumnName, upperDN_Changed);
            if (_datasetConnections.DNsForCleanOutlet.Count > 0)
            {
                // The preselected DN is DNOUT_DEFAULT of the first row, or that row's DNOUT when
                // the default is empty. Example: default "" with a first DNOUT of "DN50" selects
                // "DN50".
                string DNDefault = _datasetConnections.DNsForCleanOutlet[0].DNOUT_DEFAULT;
                if (String.IsNullOrEmpty(DNDefault))
                    DNDefault = _datasetConnections.DNsForCleanOutlet[0].DNOUT;
                Utils.SetupGridCellCombo(cellUpperDnNps_Value, DNDefault);
                upperDN_Changed(this, EventArgs.Empty);
                return;
            }
            // An empty DN list ends the chain with an exception that propagates to whoever started
            // the chain, such as PopulateData or a combo change.
            string message = String.Format("Can`t find {0} for {1}, valve {2}.", "DNs", "CS outlet", _wizardData.SelectedValve.ArticleNumber);
            throw new ArgumentOutOfRangeException(message);
        }

        /// <summary>
        /// Reads the selected standard, DN and designation rows directly, with no fallback for an
        /// empty selection. The code cell is cleared before the query.
        /// </summary>
        private void upperDN_Changed(object sender, EventArgs e)
        {
            var pipeStandard = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanOutletStandardsRow>(cellUpperPipeStandard_Value).PIPESTANDARD;
            var dn = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForCleanOutletRow>(cellUpperDnNps_Value).DN;
            var designation = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanDesignationOutletRow>(cellUpperDesignation_Value).TEXT;
            Connections.GetCodesForCleanOutlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber, _valveConnection, pipeStandard, designation, dn);
            cellUpperCode_Value.Value = String.Empty;
            // Only when codes exist is the code combo rebound, with CODE_TEXT as both its display
            // and its value, set to the first row's CODE_DEFAULT, and the chain continued to the
            // PN step.
            if (_datasetConnections.CodeForCleanOutlet.Count > 0)
            {
                Utils.ReleaseCellEditViewComboBox(cellUpperCode_Value, upperCode_Changes);
                Utils.SetupGridCellComboDataBound(cellUpperCode_Value, _datasetConnections.CodeForCleanOutlet, _datasetConnections.CodeForCleanOutlet.CODE_TEXTColumn.ColumnName, _datasetConnections.CodeForCleanOutlet.CODE_TEXTColumn.ColumnName, upperCode_Changes);
                Utils.SetupGridCellCombo(cellUpperCode_Value, _datasetConnections.CodeForCleanOutlet[0].CODE_DEFAULT);
                upperCode_Changes(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Empty handler that only serves as the delegate bound to and released from the PN combo.
        /// </summary>
        private static void upperPN_Changes(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Last step of the chain. It queries PN values with the current UI culture's LCID, for
        /// example 1033 for en-US, and preselects the first row's PN.
        /// </summary>
        private void upperCode_Changes(object sender, EventArgs e)
        {
            var pipeStandard = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanOutletStandardsRow>(cellUpperPipeStandard_Value).PIPESTANDARD;
            var dn = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForCleanOutletRow>(cellUpperDnNps_Value).DN;
            var designation = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanDesignationOutletRow>(cellUpperDesignation_Value).TEXT;
            var code = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CodeForCleanOutletRow>(cellUpperCode_Value).CODE_TEXT;
            Connections.GetPNsForCleanOutlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber, _valveConnection, pipeStandard, designation, dn, code, Thread.CurrentThread.CurrentUICulture.LCID);
            cellUpperPnPr_Value.Value = String.Empty;
            if (_datasetConnections.PNsForCleanOutlet.Count > 0)
            {
                Utils.ReleaseCellEditViewComboBox(cellUpperPnPr_Value, upperPN_Changes);
                Utils.SetupGridCellComboDataBound(cellUpperPnPr_Value, _datasetConnections.PNsForCleanOutlet, _datasetConnections.PNsForCleanOutlet.PNColumn.ColumnName, _datasetConnections.PNsForCleanOutlet.PNColumn.ColumnName, upperPN_Changes);
                Utils.SetupGridCellCombo(cellUpperPnPr_Value, _datasetConnections.PNsForCleanOutlet[0].PN);
                // The information row shows the Information text of the selected PN row. With no
                // PN rows, that text is left as it was.
                rowInformation.NoGroupText = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForCleanOutletRow>(cellUpperPnPr_Value).Information;
            }
            else
            {
                cellUpperPnPr_Value.Value = String.Empty;
            }
            upperPN_Changes(this, EventArgs.Empty);
        }

        #region EV Outlet Flange Type
        /// <summary>
        /// Raises ConnectionTypeChanged only when the picked type differs from the one this control
        /// was built for. Re-picking the same type does nothing.
        /// </summary>
        private void upperFlangeType_Changed(object sender, EventArgs e)
        {
            var connectionType = Utils.GetSelectedItemFromCellCombo<ValveConnection>(cellUpperType_Value);
            if (connectionType != _valveConnection)
                OnConnectionTypeChanged();
        }
        #endregion

        #region Event
        public event EventHandler<ConnectionTypeChangedEventArgs> ConnectionTypeChanged;

        /// <summary>
        /// The event arguments carry the type read again from the combo at the moment the event is
        /// raised.
        /// </summary>
        protected void OnConnectionTypeChanged()
        {
            if (ConnectionTypeChanged != null)
                ConnectionTypeChanged(this, new ConnectionTypeChangedEventArgs(Utils.GetSelectedItemFromCellCombo<ValveConnection>(cellUpperType_Value)));
        }
        #endregion

        #region Resize
        /// <summary>
        /// Spreads the prompt and value columns over the grid width and fits the grid height to its
        /// rows. The ScrollBars assignments end with no scroll bars shown.
        /// </summary>
        private void gridUpper_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(gridUpper, columnUpperPrompt.VisibleIndex, columnUpperValue.VisibleIndex);
            Utils.SetActualGridHeight(gridUpper);
            gridUpper.ScrollBars = GridScrollBars.Both;
            gridUpper.ScrollBars = GridScrollBars.None;
        }

        /// <summary>
        /// Queries into a fresh DataSetConnections that is disposed at the end, so the tables the
        /// combos are bound to stay untouched. If no calculation fields are found, it returns and
        /// the valve keeps its outlet connection.
        /// </summary>
        private void buttonCustom_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                var dnWrapper = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForCleanOutletRow>(cellUpperDnNps_Value);
                var standardOutletWrapper = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanOutletStandardsRow>(cellUpperPipeStandard_Value);
                var designationOutletWrapper = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CleanDesignationOutletRow>(cellUpperDesignation_Value);
                var codeOutletWrapper = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.CodeForCleanOutletRow>(cellUpperCode_Value);
                using (var dataSetConnections = new DataSetConnections())
                {
                    Connections.GetCleanOutletCalculationFields(dataSetConnections, _wizardData.SelectedValve.ArticleNumber, dnWrapper.DN, standardOutletWrapper.PIPESTANDARD, designationOutletWrapper.CONTYPEID, codeOutletWrapper.CODE_TEXT);
                    var pnRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForCleanOutletRow>(cellUpperPnPr_Value);
                    var pnInformation = pnRow != null ? pnRow.Information : String.Empty;
                    // A DBNull PN cell value becomes an empty string.
                    var pnStr = Convert.IsDBNull(cellUpperPnPr_Value.Value) ? String.Empty : (String)cellUpperPnPr_Value.Value;
                    if (dataSetConnections.CleanOutletCalculationFields.Count <= 0) return;
                    // Only the first calculation-field row is used.
                    var calculationField = dataSetConnections.CleanOutletCalculationFields[0];
                    // Values that are not taken from the selection or the calculation fields are
                    // passed as 0.0, 0 or empty strings.
                    var cleanConnection = CleanServiceConnection.Create(
                        0.0, calculationField.B
                        , 0.0, 0.0, calculationField.OCINLET, calculationField.OCOUTLET, dnWrapper.DN, string.Empty, dnWrapper.DNOUT, pnStr,
                        standardOutletWrapper.PIPESTANDARD, standardOutletWrapper.TEXTID, standardOutletWrapper.CONTYPEID, 0,
                        designationOutletWrapper.DESIGNATION, designationOutletWrapper.TEXT, codeOutletWrapper.CODE_TEXT, pnInformation);

                    // The old child is unbound before the outlet connection is replaced.
                    // PopulateActualConnection then picks the child control from the new
                    // connection's type.
                    _actualConnection.UnBindData();
                    _wizardData.SelectedValve.OutletConnection = cleanConnection;
                    PopulateActualConnection();
                }
            }
        }
        #endregion

        /// <summary>
        /// Both Resize and ClientSizeChanged are wired here, so the grid layout follows every size
        /// change of the control.
        /// </summary>
        private void CtlCSOutletConnection_Resize(object sender, EventArgs e)
        {
            gridUpper_Resize(this, EventArgs.Empty);
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column grid whose visible rows are all footer rows: type, pipe standard,
        /// designation, DN, code, PN and information. The data template and column-manager rows
        /// have zero height, and the column-manager row is also hidden. The controls are added fill
        /// panel first, and WinForms docks from the last added, so the grid sits on top, the button
        /// panel below it, and the actual-connection panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            gridUpper = new GridControl();
            columnUpperLineNumber = new Column();
            columnUpperPrompt = new Column();
            columnUpperValue = new Column();
            rowDataTemplate = new Xceed.Grid.DataRow();
            cellrowDataTemplatecolumn1 = new DataCell();
            cellrowDataTemplatecolumn2 = new DataCell();
            cellrowDataTemplatecolumn3 = new DataCell();
            rowColumnManager = new ColumnManagerRow();
            cellrowColumnManagercolumn1 = new ColumnManagerCell();
            cellrowColumnManagercolumn2 = new ColumnManagerCell();
            cellrowColumnManagercolumn3 = new ColumnManagerCell();
            rowUpperType = new ValueRow();
            cellUpperType_LineNumber = new ValueCell();
            cellUpperType_Prompt = new ValueCell();
            cellUpperType_Value = new ValueCell();
            rowUpperPipeStandard = new ValueRow();
            cellUpperPipeStandard_LineNumber = new ValueCell();
            cellUpperPipeStandard_Prompt = new ValueCell();
            cellUpperPipeStandard_Value = new ValueCell();
            rowUpperDesignation = new ValueRow();
            cellUpperDesignation_LineNumber = new ValueCell();
            cellUpperDesignation_Prompt = new ValueCell();
            cellUpperDesignation_Value = new ValueCell();
            rowUpperDN = new ValueRow();
            cellUpperDnNps_LineNumber = new ValueCell();
            cellUpperDnNps_Prompt = new ValueCell();
            cellUpperDnNps_Value = new ValueCell();
            rowUpperCode = new ValueRow();
            cellUpperCode_LineNumber = new ValueCell();
            cellUpperCode_Prompt = new ValueCell();
            cellUpperCode_Value = new ValueCell();
            rowUpperPN = new ValueRow();
            cellUpperPnPr_LineNumber = new ValueCell();
            cellUpperPnPr_Prompt = new ValueCell();
            cellUpperPnPr_Value = new ValueCell();
            rowInformation = new GroupByRow();
            panelSelectButton = new Panel();
            buttonCustom = new Button();
            panelActualConnection = new Panel();
            labelSelectedOutletConnection = new Label();
            ((ISupportInitialize)gridUpper).BeginInit();
            ((ISupportInitialize)rowDataTemplate).BeginInit();
            ((ISupportInitialize)rowColumnManager).BeginInit();
            ((ISupportInitialize)rowUpperType).BeginInit();
            ((ISupportInitialize)rowUpperPipeStandard).BeginInit();
            ((ISupportInitialize)rowUpperDesignation).BeginInit();
            ((ISupportInitialize)rowUpperDN).BeginInit();
            ((ISupportInitialize)rowUpperCode).BeginInit();
            ((ISupportInitialize)rowUpperPN).BeginInit();
            panelSelectButton.SuspendLayout();
            panelActualConnection.SuspendLayout();
            SuspendLayout();
            //
            // gridUpper
            //
            gridUpper.BackColor = SystemColors.Control;
            gridUpper.BorderStyle = BorderStyle.None;
            gridUpper.Columns.Add(columnUpperLineNumber);
            gridUpper.Columns.Add(columnUpperPrompt);
            gridUpper.Columns.Add(columnUpperValue);
            gridUpper.DataRowTemplate = rowDataTemplate;
            gridUpper.Dock = DockStyle.Top;
            gridUpper.FixedHeaderRows.Add(rowColumnManager);
            gridUpper.FooterRows.Add(rowUpperType);
            gridUpper.FooterRows.Add(rowUpperPipeStandard);
            gridUpper.FooterRows.Add(rowUpperDesignation);
            gridUpper.FooterRows.Add(rowUpperDN);
            gridUpper.FooterRows.Add(rowUpperCode);
            gridUpper.FooterRows.Add(rowUpperPN);
            gridUpper.FooterRows.Add(rowInformation);
            gridUpper.Location = new Point(0, 0);
            gridUpper.Margin = new Padding(0);
            gridUpper.Name = "gridUpper";
            gridUpper.RowSelectorPane.Visible = false;
            gridUpper.RowSelectorPane.Width = 10;
            gridUpper.SingleClickEdit = true;
            gridUpper.Size = new Size(593, 165);
            gridUpper.TabIndex = 1;
            gridUpper.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            gridUpper.Resize += gridUpper_Resize;
            //
            // columns
            //
            columnUpperLineNumber.VisibleIndex = 0;
            columnUpperLineNumber.Width = 35;
            columnUpperLineNumber.Initialize("column1", typeof(string));
            columnUpperPrompt.VisibleIndex = 1;
            columnUpperPrompt.Width = 90;
            columnUpperPrompt.Initialize("column2", typeof(string));
            columnUpperValue.VisibleIndex = 2;
            columnUpperValue.Width = 203;
            columnUpperValue.Initialize("column3", typeof(string));
            //
            // rowDataTemplate
            //
            rowDataTemplate.Cells.Add(cellrowDataTemplatecolumn1);
            rowDataTemplate.Cells.Add(cellrowDataTemplatecolumn2);
            rowDataTemplate.Cells.Add(cellrowDataTemplatecolumn3);
            rowDataTemplate.Height = 0;
            cellrowDataTemplatecolumn1.Initialize("column1");
            cellrowDataTemplatecolumn2.Initialize("column2");
            cellrowDataTemplatecolumn3.Initialize("column3");
            //
            // rowColumnManager
            //
            rowColumnManager.Cells.Add(cellrowColumnManagercolumn1);
            rowColumnManager.Cells.Add(cellrowColumnManagercolumn2);
            rowColumnManager.Cells.Add(cellrowColumnManagercolumn3);
            rowColumnManager.Height = 0;
            rowColumnManager.Visible = false;
            cellrowColumnManagercolumn1.Initialize("column1");
            cellrowColumnManagercolumn2.Initialize("column2");
            cellrowColumnManagercolumn3.Initialize("column3");
            //
            // rowUpperType
            //
            rowUpperType.AutoHeightMode = AutoHeightMode.AllContent;
            rowUpperType.BackColor = SystemColors.Window;
            rowUpperType.Cells.Add(cellUpperType_LineNumber);
            rowUpperType.Cells.Add(cellUpperType_Prompt);
            rowUpperType.Cells.Add(cellUpperType_Value);
            rowUpperType.MinHeight = 21;
            cellUpperType_LineNumber.CanBeCurrent = false;
            cellUpperType_LineNumber.ReadOnly = true;
            cellUpperType_LineNumber.Initialize("column1");
            cellUpperType_Prompt.CanBeCurrent = false;
            cellUpperType_Prompt.ReadOnly = true;
            cellUpperType_Prompt.Value = "Type";
            cellUpperType_Prompt.Initialize("column2");
            cellUpperType_Value.Initialize("column3");
            //
            // rowUpperPipeStandard
            //
            rowUpperPipeStandard.AutoHeightMode = AutoHeightMode.AllContent;
            rowUpperPipeStandard.BackColor = SystemColors.Window;
            rowUpperPipeStandard.Cells.Add(cellUpperPipeStandard_LineNumber);
            rowUpperPipeStandard.Cells.Add(cellUpperPipeStandard_Prompt);
            rowUpperPipeStandard.Cells.Add(cellUpperPipeStandard_Value);
            rowUpperPipeStandard.MinHeight = 21;
            cellUpperPipeStandard_LineNumber.CanBeCurrent = false;
            cellUpperPipeStandard_LineNumber.ReadOnly = true;
            cellUpperPipeStandard_LineNumber.Initialize("column1");
            cellUpperPipeStandard_Prompt.CanBeCurrent = false;
            cellUpperPipeStandard_Prompt.ReadOnly = true;
            cellUpperPipeStandard_Prompt.Value = "Pipe standard";
            cellUpperPipeStandard_Prompt.Initialize("column2");
            cellUpperPipeStandard_Value.Initialize("column3");
            //
            // rowUpperDesignation
            //
            rowUpperDesignation.AutoHeightMode = AutoHeightMode.AllContent;
            rowUpperDesignation.BackColor = SystemColors.Window;
            rowUpperDesignation.Cells.Add(cellUpperDesignation_LineNumber);
            rowUpperDesignation.Cells.Add(cellUpperDesignation_Prompt);
            rowUpperDesignation.Cells.Add(cellUpperDesignation_Value);
            rowUpperDesignation.MinHeight = 21;
            cellUpperDesignation_LineNumber.CanBeCurrent = false;
            cellUpperDesignation_LineNumber.ReadOnly = true;
            cellUpperDesignation_LineNumber.Initialize("column1");
            cellUpperDesignation_Prompt.CanBeCurrent = false;
            cellUpperDesignation_Prompt.ReadOnly = true;
            cellUpperDesignation_Prompt.Value = "Designation";
            cellUpperDesignation_Prompt.Initialize("column2");
            cellUpperDesignation_Value.Initialize("column3");
            //
            // rowUpperDN
            //
            rowUpperDN.AutoHeightMode = AutoHeightMode.AllContent;
            rowUpperDN.BackColor = SystemColors.Window;
            rowUpperDN.Cells.Add(cellUpperDnNps_LineNumber);
            rowUpperDN.Cells.Add(cellUpperDnNps_Prompt);
            rowUpperDN.Cells.Add(cellUpperDnNps_Value);
            rowUpperDN.MinHeight = 21;
            cellUpperDnNps_LineNumber.CanBeCurrent = false;
            cellUpperDnNps_LineNumber.ReadOnly = true;
            cellUpperDnNps_LineNumber.Initialize("column1");
            cellUpperDnNps_Prompt.CanBeCurrent = false;
            cellUpperDnNps_Prompt.ReadOnly = true;
            cellUpperDnNps_Prompt.Value = "DN / NPS";
            cellUpperDnNps_Prompt.Initialize("column2");
            cellUpperDnNps_Value.Initialize("column3");
            //
            // rowUpperCode
            //
            rowUpperCode.AutoHeightMode = AutoHeightMode.AllContent;
            rowUpperCode.BackColor = SystemColors.Window;
            rowUpperCode.Cells.Add(cellUpperCode_LineNumber);
            rowUpperCode.Cells.Add(cellUpperCode_Prompt);
            rowUpperCode.Cells.Add(cellUpperCode_Value);
            rowUpperCode.MinHeight = 21;
            cellUpperCode_LineNumber.CanBeCurrent = false;
            cellUpperCode_LineNumber.ReadOnly = true;
            cellUpperCode_LineNumber.Initialize("column1");
            cellUpperCode_Prompt.CanBeCurrent = false;
            cellUpperCode_Prompt.ReadOnly = true;
            cellUpperCode_Prompt.Value = "code";
            cellUpperCode_Prompt.Initialize("column2");
            cellUpperCode_Value.Initialize("column3");
            //
            // rowUpperPN
            //
            rowUpperPN.AutoHeightMode = AutoHeightMode.AllContent;
            rowUpperPN.BackColor = SystemColors.Window;
            rowUpperPN.CanBeCurrent = false;
            rowUpperPN.Cells.Add(cellUpperPnPr_LineNumber);
            rowUpperPN.Cells.Add(cellUpperPnPr_Prompt);
            rowUpperPN.Cells.Add(cellUpperPnPr_Value);
            rowUpperPN.MinHeight = 21;
            cellUpperPnPr_LineNumber.CanBeCurrent = false;
            cellUpperPnPr_LineNumber.ReadOnly = true;
            cellUpperPnPr_LineNumber.Initialize("column1");
            cellUpperPnPr_Prompt.CanBeCurrent = false;
            cellUpperPnPr_Prompt.ReadOnly = true;
            cellUpperPnPr_Prompt.Value = "PN / PR";
            cellUpperPnPr_Prompt.Initialize("column2");
            cellUpperPnPr_Value.Initialize("column3");
            //
            // rowInformation
            //
            rowInformation.AutoHeightMode = AutoHeightMode.AllContent;
            rowInformation.BackColor = SystemColors.Window;
            rowInformation.MaxHeight = 100;
            rowInformation.MinHeight = 21;
            rowInformation.NoGroupText = "-";
            rowInformation.ReadOnly = true;
            //
            // panelSelectButton
            //
            panelSelectButton.Controls.Add(buttonCustom);
            panelSelectButton.Dock = DockStyle.Top;
            panelSelectButton.Location = new Point(0, 165);
            panelSelectButton.Margin = new Padding(0);
            panelSelectButton.Name = "panelSelectButton";
            panelSelectButton.Size = new Size(593, 30);
            panelSelectButton.TabIndex = 2;
            //
            // buttonCustom
            //
            buttonCustom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCustom.FlatStyle = FlatStyle.System;
            buttonCustom.Location = new Point(513, 5);
            buttonCustom.Margin = new Padding(0);
            buttonCustom.Name = "buttonCustom";
            buttonCustom.Size = new Size(75, 21);
            buttonCustom.TabIndex = 0;
            buttonCustom.Text = "Select";
            buttonCustom.UseVisualStyleBackColor = true;
            buttonCustom.Click += buttonCustom_Click;
            //
            // panelActualConnection
            //
            panelActualConnection.Controls.Add(labelSelectedOutletConnection);
            panelActualConnection.Dock = DockStyle.Fill;
            panelActualConnection.Location = new Point(0, 195);
            panelActualConnection.Margin = new Padding(0);
            panelActualConnection.Name = "panelActualConnection";
            panelActualConnection.Size = new Size(593, 101);
            panelActualConnection.TabIndex = 3;
            //
            // labelSelectedOutletConnection
            //
            labelSelectedOutletConnection.Dock = DockStyle.Top;
            labelSelectedOutletConnection.Location = new Point(0, 0);
            labelSelectedOutletConnection.Name = "labelSelectedOutletConnection";
            labelSelectedOutletConnection.Padding = new Padding(10, 0, 0, 2);
            labelSelectedOutletConnection.Size = new Size(593, 20);
            labelSelectedOutletConnection.TabIndex = 1;
            labelSelectedOutletConnection.Text = "Selected outlet connection";
            labelSelectedOutletConnection.TextAlign = ContentAlignment.BottomLeft;
            //
            // CtlCSOutletConnection
            //
            Controls.Add(panelActualConnection);
            Controls.Add(panelSelectButton);
            Controls.Add(gridUpper);
            Name = "CtlCSOutletConnection";
            Size = new Size(593, 296);
            Resize += CtlCSOutletConnection_Resize;
            ClientSizeChanged += CtlCSOutletConnection_Resize;
            ((ISupportInitialize)gridUpper).EndInit();
            ((ISupportInitialize)rowDataTemplate).EndInit();
            ((ISupportInitialize)rowColumnManager).EndInit();
            ((ISupportInitialize)rowUpperType).EndInit();
            ((ISupportInitialize)rowUpperPipeStandard).EndInit();
            ((ISupportInitialize)rowUpperDesignation).EndInit();
            ((ISupportInitialize)rowUpperDN).EndInit();
            ((ISupportInitialize)rowUpperCode).EndInit();
            ((ISupportInitialize)rowUpperPN).EndInit();
            panelSelectButton.ResumeLayout(false);
            panelActualConnection.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

    }
}
