/*
 * Lets the user pick a threaded outlet connection for the wizard's selected valve and shows a
 * detail view of the outlet connection the valve currently holds. PopulateData must run first: it
 * stores the wizard data, fills the type and thread-standard combos, calls the standard handler by
 * hand to fill the DN combo, and then builds the detail view. Choosing a standard refills the DN
 * list. The select button builds a female threaded connection from the chosen DN and standard,
 * stores it on the valve and rebuilds the detail view. Changing the type combo only raises
 * ConnectionTypeChanged, and UnBindData tears the bindings down again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Editors.ComboBoxes;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Every handler below reads _wizardData, so none of them should run before a PopulateData call
    /// that received a Wiz000WizardData.
    /// </summary>
    public class CtlThreadedOutletConnection : CtlWithProcessWizardData , IValveConnection
    {
        #region Declarations
        /// <summary>
        /// Set on each PopulateData call; it stays null when the wizard data passed in is of
        /// another type.
        /// </summary>
        private Wiz000WizardData _wizardData;
        
        /// <summary>
        /// Recreated on each PopulateData call and filled by the Connections lookups; its
        /// ThreadOutletStandards and DNsForThreadOutlet tables back the standard and DN combos.
        /// </summary>
        private DataSetConnections _datasetConnections;

        /// <summary>
        /// The one detail view hosted in panelActualConnection; PopulateActualConnection replaces
        /// it and UnBindData releases it.
        /// </summary>
        private CtlWithProcessWizardData _actualConnection;

        private Panel panelSelectButton;
        private Button buttonCustom;
        private Panel panelActualConnection;
        private Label labelSelectedOutletConnection;
        /// <summary>
        /// The three editable lines live in footer rows, while the data template and column manager
        /// rows are given zero height and the column manager row is hidden.
        /// </summary>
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
        private ValueRow rowUpperThreadStandard;
        private ValueCell cellUpperThreadStandard_LineNumber;
        private ValueCell cellUpperThreadStandard_Prompt;
        private ValueCell cellUpperThreadStandard_Value;
        private ValueRow rowUpperDN;
        private ValueCell cellUpperDn_LineNumber;
        private ValueCell cellUpperDn_Prompt;
        private ValueCell cellUpperDn_Value;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        public CtlThreadedOutletConnection()
        {
            // Runs before InitializeComponent, which creates the Xceed grid objects.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        public override void PopulateData(IWizardData wizardData)
        {
            // Any other wizard data type leaves the panel unpopulated.
            _wizardData = wizardData as Wiz000WizardData;

            if (_wizardData == null) return;
            
            // These resource strings replace the designer's default texts "Type", "Select" and
            // "Selected outlet connection".
            cellUpperType_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValveConstructionPage.ValveConnectionTypeDesignation");
            buttonCustom.Text = Core.Utils.GetResourceString("ButtonSelect");
            labelSelectedOutletConnection.Text = Core.Utils.GetResourceString("Wizard.ValveConstructionPage.labelSelectedOutletConnection");

            // A new dataset is created on each call, so lookups from an earlier population do not
            // carry over.
            _datasetConnections = new DataSetConnections();

            // Fills only the line-number and prompt cells of the standard and DN rows; the value
            // cells are bound to combos further down.
            Utils.GetSymbolDesignationText(DesignationNumbers.ThreadOutletStandard, cellUpperThreadStandard_LineNumber, cellUpperThreadStandard_Prompt, null, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ThreadOutletDN, cellUpperDn_LineNumber, cellUpperDn_Prompt, null, _wizardData.Sizing);

            // The type combo lists only the valve's possible outlet connections, shows the
            // localized "Value" and keys on "Key", and its change handler raises
            // ConnectionTypeChanged.
            Utils.SetupGridCellComboDataBound(cellUpperType_Value, Connections.GetLocalizedConnectionList(_wizardData.SelectedValve.PossibleOutletConnections), "Value", "Key", upperFlangeType_Changed);
            // The type combo starts on Threaded, since this panel only edits threaded outlets.
            Utils.SetupGridCellCombo(cellUpperType_Value, ValveConnection.Threaded);

            // The standards table must be filled for the valve's article number before the combo
            // is bound to it on the next line.
            Connections.GetAvailableThreadTypesOutlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber);
            Utils.SetupGridCellComboDataBound(cellUpperThreadStandard_Value, _datasetConnections.ThreadOutletStandards, _datasetConnections.ThreadOutletStandards.TEXTColumn.ColumnName, _datasetConnections.ThreadOutletStandards.CODEIDColumn.ColumnName, upperThreadStandard_Changed);

            if (_datasetConnections.ThreadOutletStandards.Count > 0)
            {
                // The default code id is read from the first row only, so every row is expected to
                // carry the same CODEID_DEFAULT.
                int defaultCodeId = _datasetConnections.ThreadOutletStandards[0].CODEID_DEFAULT;
                bool found = false;
                // The cast assumes SetupGridCellComboDataBound gave the cell a GridComboBox
                // editor.
                GridComboBox combo = (GridComboBox)cellUpperThreadStandard_Value.CellEditor;
                foreach (object item in combo.Items)
                {
                    // Each combo item is a DataRowView over a ThreadOutletStandardsRow, so the
                    // cast holds only while the combo stays bound to ThreadOutletStandards.
                    int codeId = ((DataSetConnections.ThreadOutletStandardsRow)((DataRowView)item).Row).CODEID;
                    if (codeId == defaultCodeId)
                    {
                        combo.SelectedItem = item;
                        // Both the editor's selected item and the cell value are set, the latter
                        // through the matching index.
                        Utils.SetupGridCellCombo(cellUpperThreadStandard_Value, combo.SelectedIndex);
                        found = true;
                        break;
                    }
                }
                // When no row matches the stored default, the first standard is selected so the DN
                // list below can still be filled.
                if (!found)
                {
                    combo.SelectedItem = combo.Items[0];
                    Utils.SetupGridCellCombo(cellUpperThreadStandard_Value, 0);
                }
                // The handler is called by hand so the DN combo gets filled for the default
                // standard before the detail view is built.
                upperThreadStandard_Changed(this, EventArgs.Empty);
            }
            else
            {
                // A valve with no thread-outlet standards cannot be configured here, so population
                // stops with an exception rather than leaving an empty combo.
                string message = String.Format("Can`t find {0} for {1}, valve {2}.", "thread-outlet standards", "thread outlet", _wizardData.SelectedValve.ArticleNumber);
                // Because this throws before PopulateActualConnection, no detail view is built for
                // such a valve.
                throw new ArgumentOutOfRangeException(message);
            }

            // Runs after the standard handler, so the detail view sees the combos already filled.
            PopulateActualConnection();
            // Called by hand to size the columns and grid height once the rows have their texts.
            gridUpper_Resize(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// The detail view is released first, then each combo drops its change handler, so a later
        /// PopulateData can bind again from scratch.
        /// </summary>
        public override void UnBindData()
        {
            // The null check lets UnBindData run before any PopulateData, or twice in a row.
            if (_actualConnection != null)
            {
                _actualConnection.UnBindData();
                panelActualConnection.Controls.Remove(_actualConnection);
                _actualConnection.Dispose();
                _actualConnection = null;
            }

            // Each combo is released together with the same handler it was bound with.
            Utils.ReleaseCellEditViewComboBox(cellUpperType_Value, upperFlangeType_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperThreadStandard_Value, upperThreadStandard_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperDn_Value, upperDN_Changed);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The view is chosen from the valve's stored OutletConnection type, not from the type
        /// combo's selection.
        /// </summary>
        private void PopulateActualConnection()
        {
            // The previous detail view is removed and disposed first, so only one view ever sits
            // in the panel.
            if (_actualConnection != null &&
                panelActualConnection.Controls.Contains(_actualConnection))
            {
                panelActualConnection.Controls.Remove(_actualConnection);
                _actualConnection.Dispose();
                _actualConnection = null;
            }

            // Threaded, Canduct, SocketWeld and any unknown type all share the threaded detail
            // view.
            switch (_wizardData.SelectedValve.OutletConnection.ConnectionType)
            {
                // Flanged gets the flanged view, and both CSWelded and CSFlanged get the CS view.
                case ValveConnection.Flanged:
                    _actualConnection = new CtlActualFlangedOutletConnection();
                    break;
                case ValveConnection.CSWelded:
                case ValveConnection.CSFlanged:
                    _actualConnection = new CtlActualCSOutletConnection();
                    break;
                case ValveConnection.Threaded:
                case ValveConnection.None:
                case ValveConnection.All:
                default:
                    _actualConnection = new CtlActualThreadedOutletConnection();
                    break;
            }

            // Data is bound before the view is added and docked, so it is laid out with its
            // content already filled.
            _actualConnection.PopulateData(_wizardData);
            panelActualConnection.Controls.Add(_actualConnection);
            // Bringing the view to the front makes it dock after the top-docked label, so it fills
            // only the space below the label.
            _actualConnection.BringToFront();
            _actualConnection.Dock = DockStyle.Fill;
        }

        private void upperThreadStandard_Changed(object sender, EventArgs e)
        {
            // With no standard selected the handler returns early and the DN list keeps its old
            // contents.
            DataSetConnections.ThreadOutletStandardsRow standardsRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.ThreadOutletStandardsRow>(cellUpperThreadStandard_Value);
            if (standardsRow == null) return;

            #region Setup upper DN
            // DNOutlet is truncated toward zero before the lookup, so a stored 25.7 is passed as
            // 25.
            Connections.GetDNsForThreadOutlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber, standardsRow.CODEID, (int)Math.Truncate(_wizardData.SelectedValve.DNOutlet));

            // The old DN handler is released before rebinding so a change of standard never leaves
            // two handlers attached to the DN cell.
            Utils.ReleaseCellEditViewComboBox(cellUpperDn_Value, upperDN_Changed);
            // The DN combo shows DNOUT text and keys on DN, and buttonCustom_Click reads both from
            // the selected row.
            Utils.SetupGridCellComboDataBound(cellUpperDn_Value, _datasetConnections.DNsForThreadOutlet, _datasetConnections.DNsForThreadOutlet.DNOUTColumn.ColumnName, _datasetConnections.DNsForThreadOutlet.DNColumn.ColumnName, upperDN_Changed);

            if (_datasetConnections.DNsForThreadOutlet.Count > 0)
            {
                // As with the standards, the default is read from the first row only.
                string defDNOUT = _datasetConnections.DNsForThreadOutlet[0].DNOUT_DEFAULT;
                // An empty default falls back to the first row's own DNOUT, so the DN cell always
                // gets a value when rows exist.
                if (string.IsNullOrEmpty(defDNOUT)) defDNOUT = _datasetConnections.DNsForThreadOutlet[0].DNOUT;
                // The DN cell is set from DNOUT text, which is the display member, not the DN key.
                Utils.SetupGridCellCombo(cellUpperDn_Value, defDNOUT);
            }
            else
            {
                string message = String.Format("Can`t find {0} for {1}, valve {2}.", "DNs", "thread outlet", _wizardData.SelectedValve.ArticleNumber);
                // When this runs from PopulateData, the exception leaves that method too, before
                // any detail view is built.
                throw new ArgumentOutOfRangeException(message);
            }
            #endregion
        }

        /// <summary>
        /// The body is empty; the method exists so the DN combo is bound and released with one and
        /// the same handler.
        /// </summary>
        private static void upperDN_Changed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A type change only raises the event; the detail view and the other combos are left as
        /// they are.
        /// </summary>
        private void upperFlangeType_Changed(object sender, EventArgs e)
        {
            OnConnectionTypeChanged();
        }

        #region Events
        public event EventHandler<ConnectionTypeChangedEventArgs> ConnectionTypeChanged;

        /// <summary>
        /// Listeners get the type currently selected in the type combo, read through
        /// GetSelectedItemFromCellCombo&lt;ValveConnection&gt;.
        /// </summary>
        protected void OnConnectionTypeChanged()
        {
            if (ConnectionTypeChanged != null)
                ConnectionTypeChanged(this, new ConnectionTypeChangedEventArgs(Utils.GetSelectedItemFromCellCombo<ValveConnection>(cellUpperType_Value)));
        }
        #endregion

        /// <summary>
        /// Resize, ClientSizeChanged, SizeChanged and Load all route here, so this must stay cheap
        /// and repeatable.
        /// </summary>
        private void gridUpper_Resize(object sender, EventArgs e)
        {
            // The visible index of the value column, 2 in the designer, is passed to
            // ResizeGridColumns.
            Utils.ResizeGridColumns(gridUpper, columnUpperValue.VisibleIndex);
            // The height is recalculated from the current rows, which is why this runs again after
            // PopulateData fills them.
            Utils.SetActualGridHeight(gridUpper);
            // Switching to forced scroll bars and back makes the grid recalculate its scroll bars
            // after the height change.
            gridUpper.ScrollBars = GridScrollBars.ForcedBoth;
            gridUpper.ScrollBars = GridScrollBars.Both;
        }
        
        private void buttonCustom_Click(object sender, EventArgs e)
        {
            // Both the wait cursor and the temporary dataset are disposed when the block ends,
            // even if the lookup or the indexing below throws.
            using (new WaitCursor())
            using (DataSetConnections dataset = new DataSetConnections())
            {
                // The calculation fields are looked up by the valve's article number, the selected
                // DN key and the selected standard's CODEID.
                Connections.GetThreadOutletCalculationFields(dataset, _wizardData.SelectedValve.ArticleNumber, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForThreadOutletRow>(cellUpperDn_Value).DN, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.ThreadOutletStandardsRow>(cellUpperThreadStandard_Value).CODEID);
                // Exactly one calculation row is expected for the chosen DN and standard; an empty
                // result throws here.
                DataSetConnections.ThreadOutletCalculationFieldsRow calcRow = dataset.ThreadOutletCalculationFields[0];
                // The connection is built from the combo selections as they are now, together with
                // the calculation row.
                Connection customConnection = CreateCustomConnection(calcRow);

                // The old view is unbound before the valve's outlet connection is replaced, so it
                // stops tracking the connection being dropped.
                _actualConnection.UnBindData();

                // The custom connection must be stored on the valve before
                // PopulateActualConnection, which picks the view from its type.
                _wizardData.SelectedValve.OutletConnection = customConnection;
                PopulateActualConnection();
            }
        }

        /// <summary>
        /// The DN key and the DNOUT text come from the selected DN row, CODEID and TEXTID come from
        /// the selected standard row, and an empty string is passed between DN and DNOUT.
        /// </summary>
        private ThreadedConnection CreateCustomConnection(DataSetConnections.ThreadOutletCalculationFieldsRow calcRow)
        {
            // Only B, OCINLET and OCOUTLET come from the calculation row; the other dimensions are
            // passed as zero and the thread type is fixed.
            return (ThreadedConnection)ThreadedConnection.Create(0d, calcRow.B, 0d, 0d, 0d, calcRow.OCINLET, calcRow.OCOUTLET, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForThreadOutletRow>(cellUpperDn_Value).DN, string.Empty, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForThreadOutletRow>(cellUpperDn_Value).DNOUT, ThreadType.Female, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.ThreadOutletStandardsRow>(cellUpperThreadStandard_Value).CODEID, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.ThreadOutletStandardsRow>(cellUpperThreadStandard_Value).TEXTID);
        }
        #endregion

        #region Component Designer Methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the detail view is
            // disposed by UnBindData or PopulateActualConnection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added to the form in the order actual panel, button panel, grid, so the
        /// grid docks first at the top (0,0), the button panel docks below it (0,64), and the
        /// actual panel fills the rest (0,94).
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
            this.rowUpperThreadStandard = new Xceed.Grid.ValueRow();
            this.cellUpperThreadStandard_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperThreadStandard_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperThreadStandard_Value = new Xceed.Grid.ValueCell();
            this.rowUpperDN = new Xceed.Grid.ValueRow();
            this.cellUpperDn_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperDn_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperDn_Value = new Xceed.Grid.ValueCell();
            this.panelSelectButton = new System.Windows.Forms.Panel();
            this.buttonCustom = new System.Windows.Forms.Button();
            this.panelActualConnection = new System.Windows.Forms.Panel();
            this.labelSelectedOutletConnection = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperThreadStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDN)).BeginInit();
            this.panelSelectButton.SuspendLayout();
            this.panelActualConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridUpper
            // 
            this.gridUpper.BackColor = System.Drawing.SystemColors.Control;
            this.gridUpper.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridUpper.Columns.Add(this.columnUpperLineNumber);
            this.gridUpper.Columns.Add(this.columnUpperPrompt);
            this.gridUpper.Columns.Add(this.columnUpperValue);
            this.gridUpper.DataRowTemplate = this.rowDataTemplate;
            this.gridUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridUpper.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridUpper.FooterRows.Add(this.rowUpperType);
            this.gridUpper.FooterRows.Add(this.rowUpperThreadStandard);
            this.gridUpper.FooterRows.Add(this.rowUpperDN);
            this.gridUpper.Location = new System.Drawing.Point(0, 0);
            this.gridUpper.Margin = new System.Windows.Forms.Padding(0);
            this.gridUpper.Name = "gridUpper";
            this.gridUpper.RowSelectorPane.Visible = false;
            this.gridUpper.RowSelectorPane.Width = 10;
            this.gridUpper.SingleClickEdit = true;
            this.gridUpper.Size = new System.Drawing.Size(445, 64);
            this.gridUpper.TabIndex = 1;
            this.gridUpper.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.gridUpper.Resize += new System.EventHandler(this.gridUpper_Resize);
            this.gridUpper.ClientSizeChanged += new System.EventHandler(this.gridUpper_Resize);
            this.gridUpper.SizeChanged += new System.EventHandler(this.gridUpper_Resize);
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
            // 
            // cellrowDataTemplatecolumn1
            // 
            this.cellrowDataTemplatecolumn1.Initialize("column1");
            // 
            // cellrowDataTemplatecolumn2
            // 
            this.cellrowDataTemplatecolumn2.Initialize("column2");
            // 
            // cellrowDataTemplatecolumn3
            // 
            this.cellrowDataTemplatecolumn3.Initialize("column3");
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn1);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn2);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn3);
            this.rowColumnManager.Height = 0;
            this.rowColumnManager.Visible = false;
            // 
            // cellrowColumnManagercolumn1
            // 
            this.cellrowColumnManagercolumn1.Initialize("column1");
            // 
            // cellrowColumnManagercolumn2
            // 
            this.cellrowColumnManagercolumn2.Initialize("column2");
            // 
            // cellrowColumnManagercolumn3
            // 
            this.cellrowColumnManagercolumn3.Initialize("column3");
            // 
            // rowUpperType
            // 
            this.rowUpperType.AutoHeightMode = Xceed.Grid.AutoHeightMode.HeightAndWidth;
            this.rowUpperType.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperType.Cells.Add(this.cellUpperType_LineNumber);
            this.rowUpperType.Cells.Add(this.cellUpperType_Prompt);
            this.rowUpperType.Cells.Add(this.cellUpperType_Value);
            this.rowUpperType.MinHeight = 21;
            // 
            // cellUpperType_LineNumber
            // 
            this.cellUpperType_LineNumber.CanBeCurrent = false;
            this.cellUpperType_LineNumber.ReadOnly = true;
            this.cellUpperType_LineNumber.Initialize("column1");
            // 
            // cellUpperType_Prompt
            // 
            this.cellUpperType_Prompt.CanBeCurrent = false;
            this.cellUpperType_Prompt.ReadOnly = true;
            this.cellUpperType_Prompt.Value = "Type";
            this.cellUpperType_Prompt.Initialize("column2");
            // 
            // cellUpperType_Value
            // 
            this.cellUpperType_Value.Initialize("column3");
            // 
            // rowUpperThreadStandard
            // 
            this.rowUpperThreadStandard.AutoHeightMode = Xceed.Grid.AutoHeightMode.HeightAndWidth;
            this.rowUpperThreadStandard.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperThreadStandard.Cells.Add(this.cellUpperThreadStandard_LineNumber);
            this.rowUpperThreadStandard.Cells.Add(this.cellUpperThreadStandard_Prompt);
            this.rowUpperThreadStandard.Cells.Add(this.cellUpperThreadStandard_Value);
            this.rowUpperThreadStandard.MinHeight = 21;
            // 
            // cellUpperThreadStandard_LineNumber
            // 
            this.cellUpperThreadStandard_LineNumber.CanBeCurrent = false;
            this.cellUpperThreadStandard_LineNumber.ReadOnly = true;
            this.cellUpperThreadStandard_LineNumber.Initialize("column1");
            // 
            // cellUpperThreadStandard_Prompt
            // 
            this.cellUpperThreadStandard_Prompt.CanBeCurrent = false;
            this.cellUpperThreadStandard_Prompt.ReadOnly = true;
            this.cellUpperThreadStandard_Prompt.Value = "Thread standard";
            this.cellUpperThreadStandard_Prompt.Initialize("column2");
            // 
            // cellUpperThreadStandard_Value
            // 
            this.cellUpperThreadStandard_Value.Initialize("column3");
            // 
            // rowUpperDN
            // 
            this.rowUpperDN.AutoHeightMode = Xceed.Grid.AutoHeightMode.HeightAndWidth;
            this.rowUpperDN.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperDN.Cells.Add(this.cellUpperDn_LineNumber);
            this.rowUpperDN.Cells.Add(this.cellUpperDn_Prompt);
            this.rowUpperDN.Cells.Add(this.cellUpperDn_Value);
            this.rowUpperDN.MinHeight = 21;
            // 
            // cellUpperDn_LineNumber
            // 
            this.cellUpperDn_LineNumber.CanBeCurrent = false;
            this.cellUpperDn_LineNumber.ReadOnly = true;
            this.cellUpperDn_LineNumber.Initialize("column1");
            // 
            // cellUpperDn_Prompt
            // 
            this.cellUpperDn_Prompt.CanBeCurrent = false;
            this.cellUpperDn_Prompt.ReadOnly = true;
            this.cellUpperDn_Prompt.Value = "DN";
            this.cellUpperDn_Prompt.Initialize("column2");
            // 
            // cellUpperDn_Value
            // 
            this.cellUpperDn_Value.Initialize("column3");
            // 
            // panelSelectButton
            // 
            this.panelSelectButton.Controls.Add(this.buttonCustom);
            this.panelSelectButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelectButton.Location = new System.Drawing.Point(0, 64);
            this.panelSelectButton.Margin = new System.Windows.Forms.Padding(0);
            this.panelSelectButton.Name = "panelSelectButton";
            this.panelSelectButton.Size = new System.Drawing.Size(445, 30);
            this.panelSelectButton.TabIndex = 2;
            // 
            // buttonCustom
            // 
            this.buttonCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCustom.Location = new System.Drawing.Point(365, 5);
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
            this.panelActualConnection.Controls.Add(this.labelSelectedOutletConnection);
            this.panelActualConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActualConnection.Location = new System.Drawing.Point(0, 94);
            this.panelActualConnection.Margin = new System.Windows.Forms.Padding(0);
            this.panelActualConnection.Name = "panelActualConnection";
            this.panelActualConnection.Size = new System.Drawing.Size(445, 185);
            this.panelActualConnection.TabIndex = 3;
            // 
            // labelSelectedOutletConnection
            // 
            this.labelSelectedOutletConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelectedOutletConnection.Location = new System.Drawing.Point(0, 0);
            this.labelSelectedOutletConnection.Name = "labelSelectedOutletConnection";
            this.labelSelectedOutletConnection.Padding = new System.Windows.Forms.Padding(10, 0, 0, 2);
            this.labelSelectedOutletConnection.Size = new System.Drawing.Size(445, 20);
            this.labelSelectedOutletConnection.TabIndex = 1;
            this.labelSelectedOutletConnection.Text = "Selected outlet connection";
            this.labelSelectedOutletConnection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CtlThreadedOutletConnection
            // 
            this.Controls.Add(this.panelActualConnection);
            this.Controls.Add(this.panelSelectButton);
            this.Controls.Add(this.gridUpper);
            this.Name = "CtlThreadedOutletConnection";
            this.Size = new System.Drawing.Size(445, 279);
            this.Load += new System.EventHandler(this.gridUpper_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperThreadStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDN)).EndInit();
            this.panelSelectButton.ResumeLayout(false);
            this.panelActualConnection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
