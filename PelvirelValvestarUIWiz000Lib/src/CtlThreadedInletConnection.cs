/*
 * A wizard-page user control for choosing a threaded inlet connection for the selected valve. A
 * grid with three footer rows offers combos for connection type, thread standard and DN, and the
 * Select button turns the chosen standard and DN into a ThreadedConnection stored on the valve.
 * PopulateData must run first, because it stores the wizard data and the dataset that the other
 * handlers read. It fills the type combo, preselects a thread standard, which fills the DN combo
 * through upperThreadStandard_Changed, and builds the child control that shows the valve's current
 * connection. Changing the type combo raises ConnectionTypeChanged, and UnBindData releases the
 * combo bindings and the child.
 */
using System;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public partial class CtlThreadedInletConnection : CtlWithProcessWizardData, IValveConnection
    {
        #region fields and properties

        /// <summary>
        /// Set only by PopulateData; until then it is null, and the Select click and the
        /// thread-standard handler dereference it.
        /// </summary>
        private Wiz000WizardData _wizardData;
        /// <summary>
        /// Holds the thread-standard and DN tables the combos are bound to; the DN table is
        /// refilled each time the standard changes.
        /// </summary>
        private DataSetConnections _datasetConnections;

        /// <summary>
        /// Child control below the Select button that shows the valve's current inlet connection;
        /// PopulateActualConnection replaces it.
        /// </summary>
        private CtlWithProcessWizardData _actualConnection;

        #endregion fields and properties

        #region constructor, destructor

        public CtlThreadedInletConnection()
        {
            // Runs before InitializeComponent, so the Xceed registration is in place when the grid
            // objects are created.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        public override void PopulateData(IWizardData wizardData)
        {
            // Null or any other kind of wizard data is ignored silently, leaving the control
            // unpopulated.
            if (wizardData != null && wizardData is Wiz000WizardData)
            {
                cellUpperType_Prompt.Value = Utils.GetResourceString("Wizard.ValveConstructionPage.ValveConnectionTypeDesignation");
                buttonCustom.Text = Utils.GetResourceString("ButtonSelect");
                labelSelectedInletConnection.Text = Utils.GetResourceString("Wizard.ValveConstructionPage.labelSelectedInletConnection");

                _wizardData = (Wiz000WizardData)wizardData;
                _datasetConnections = new DataSetConnections();

                // The line-number and prompt cells of the thread-standard and DN rows take their
                // text from designation numbers, replacing the designer's fixed prompts.
                Utils.GetSymbolDesignationText(DesignationNumbers.ConnectionDNUpperThreaded, cellUpperThreadStandard_LineNumber, cellUpperThreadStandard_Prompt, null /*Mouseover text*/, _wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.ConnectionDNUpperThreadedDN, cellUpperDn_LineNumber, cellUpperDn_Prompt, null /*Mouseover text*/, _wizardData.Sizing);

                // Upper connection
                Utils.SetupGridCellComboDataBound(cellUpperType_Value, Connections.GetLocalizedConnectionList(_wizardData.SelectedValve.PossibleInletConnections), "Value", "Key", upperFlangeType_Changed);
                // The type combo always starts on Threaded, whatever connection type the valve
                // currently has.
                Utils.SetupGridCellCombo(cellUpperType_Value, ValveConnection.Threaded);

                // Fills ThreadInletStandards for the valve's article number; the combo below is
                // bound to that table.
                Connections.GetAvailableThreadTypesInlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber);
                Utils.SetupGridCellComboDataBound(cellUpperThreadStandard_Value, _datasetConnections.ThreadInletStandards, _datasetConnections.ThreadInletStandards.TEXTColumn.ColumnName, _datasetConnections.ThreadInletStandards.CODEIDColumn.ColumnName, upperThreadStandard_Changed);
                // Select the default thread standard
                if (_datasetConnections.ThreadInletStandards.Count > 0)
                {
                    // The default code is read from the first row. For example, with listed
                    // CODEIDs 3 and 5 and a default of 5, the second item is selected and index 1
                    // is passed on; a default of 7 matches nothing, so item 0 is used.
                    Int32 codeid = _datasetConnections.ThreadInletStandards[0].CODEID_DEFAULT;
                    // Check if the default standard is included in the available thread inlet standards
                    bool found = false;
                    GridComboBox combobox = (GridComboBox)cellUpperThreadStandard_Value.CellEditor;
                    foreach (object listitem in (combobox).Items)
                    {
                        if (((DataSetConnections.ThreadInletStandardsRow)((System.Data.DataRowView)(listitem)).Row).CODEID == codeid)
                        {
                            combobox.SelectedItem = listitem;
                            Utils.SetupGridCellCombo(cellUpperThreadStandard_Value, combobox.SelectedIndex);
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        combobox.SelectedItem = combobox.Items[0];
                        Utils.SetupGridCellCombo(cellUpperThreadStandard_Value, 0);
                    }
                    // Called directly so that the DN combo is filled for the preselected standard.
                    upperThreadStandard_Changed(this, EventArgs.Empty);
                }
                else
                {
                    String msg = String.Format("Can`t find {0} for {1}, valve {2}.", "thread-inlet standards", "thread inlet", _wizardData.SelectedValve.ArticleNumber);
                    // An empty standards list aborts population before the child control is built.
                    throw new ArgumentOutOfRangeException(msg);
                }

                // Actual connection
                PopulateActualConnection();

                // Fits the grid's columns and height once all rows have their content.
                gridUpper_Resize(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Safe to call when no child exists; the child is unbound first, then all three combos are
        /// released with the handlers they were set up with.
        /// </summary>
        public override void UnBindData()
        {
            if (_actualConnection != null)
            {
                _actualConnection.UnBindData();
                _actualConnection = null;
            }

            // Release the Value cell combo binding
            Utils.ReleaseCellEditViewComboBox(cellUpperType_Value, upperFlangeType_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperThreadStandard_Value, upperThreadStandard_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperDn_Value, upperDN_Changed);
        }

        private void PopulateActualConnection()
        {
            // Removes and disposes the previous child, so repeated calls never stack controls in
            // the panel.
            if (_actualConnection != null && panelActualConnection.Controls.Contains(_actualConnection))
            {
                panelActualConnection.Controls.Remove(_actualConnection);
                _actualConnection.Dispose();
                _actualConnection = null;
            }

            // Create control depending on the connection type of the valve
            switch (_wizardData.SelectedValve.InletConnection.ConnectionType)
            {
                case ValveConnection.Flanged:
                    _actualConnection = new CtlActualFlangedInletConnection();
                    break;
                case ValveConnection.CSClamped:
                case ValveConnection.CSFlanged:
                case ValveConnection.CSThreaded:
                case ValveConnection.CSWelded:
                    _actualConnection = new CtlActualCSInletConnection();
                    break;
                // None and any unlisted type fall back to the threaded display.
                case ValveConnection.Threaded:
                case ValveConnection.None:
                default:
                    _actualConnection = new CtlActualThreadedInletConnection();
                    break;
            }

            // Populate the wizard data because we need it in the control
            _actualConnection.PopulateData(_wizardData);

            panelActualConnection.Controls.Add(_actualConnection);
            // BringToFront puts the child first in the z-order, so it is docked after the
            // top-docked label and Fill takes only the space below that label.
            _actualConnection.BringToFront();
            _actualConnection.Dock = DockStyle.Fill;            
        }

        /// <summary>
        /// Set the values in the DN combo box ans select the default DN
        /// </summary>
        void upperThreadStandard_Changed(object sender, EventArgs e)
        {
            // Does nothing when no standard is selected. Otherwise, DNs are queried by article
            // number, standard CODEID and the valve's inlet DN truncated to an integer; for
            // example, 25.7 becomes 25.
            DataSetConnections.ThreadInletStandardsRow standard = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.ThreadInletStandardsRow>(cellUpperThreadStandard_Value);
            if (standard != null)
            {
                Connections.GetDNsForThreadInlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber, standard.CODEID, (Int32)Math.Truncate(_wizardData.SelectedValve.DNInlet));
                // The old binding and handler are released before rebinding, since this runs again
                // on every change of standard.
                Utils.ReleaseCellEditViewComboBox(cellUpperDn_Value, upperDN_Changed);
                Utils.SetupGridCellComboDataBound(cellUpperDn_Value, _datasetConnections.DNsForThreadInlet, _datasetConnections.DNsForThreadInlet.DNOUTColumn.ColumnName, _datasetConnections.DNsForThreadInlet.DNColumn.ColumnName, upperDN_Changed);
                if (_datasetConnections.DNsForThreadInlet.Count > 0)
                {
                    String defaultDN = _datasetConnections.DNsForThreadInlet[0].DNOUT_DEFAULT;
                    // The first row's DNOUT_DEFAULT wins; if it is null or empty, that row's own
                    // DNOUT is selected instead.
                    if (String.IsNullOrEmpty(defaultDN)) defaultDN = _datasetConnections.DNsForThreadInlet[0].DNOUT;
                    Utils.SetupGridCellCombo(cellUpperDn_Value, defaultDN);
                }
                else
                {
                    String msg = String.Format("Can`t find {0} for {1}, valve {2}.", "DNs", "thread inlet", _wizardData.SelectedValve.ArticleNumber);
                    throw new ArgumentOutOfRangeException(msg);
                }
            }
        }
        /// <summary>
        /// Has an empty body; it is the handler that the DN combo is set up and released with.
        /// </summary>
        private static void upperDN_Changed(object sender, EventArgs e) { }

        #endregion constructor, destructor

        #region IValveConnection Members

        public event EventHandler<ConnectionTypeChangedEventArgs> ConnectionTypeChanged;

        /// <summary>
        /// Passes listeners the ValveConnection currently selected in the type combo; with no
        /// subscribers, nothing happens.
        /// </summary>
        protected void OnConnectionTypeChanged()
        {
            if (ConnectionTypeChanged != null)
                ConnectionTypeChanged(this, new ConnectionTypeChangedEventArgs(Utils.GetSelectedItemFromCellCombo<ValveConnection>(cellUpperType_Value)));
        }
        private void upperFlangeType_Changed(object sender, EventArgs e)
        {
            OnConnectionTypeChanged();
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Wired to the grid's Resize, ClientSizeChanged and SizeChanged events and to the
        /// control's Load event, and also called from PopulateData.
        /// </summary>
        private void gridUpper_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(gridUpper, columnUpperValue.VisibleIndex);
            Utils.SetActualGridHeight(gridUpper);

            // Dirty trick to set the vertical scroll bar to the height of the grid, otherwise the width of the grid is set wrongly if the height of the rows of the grid is changed outside the grid or is resized by the user!
            gridUpper.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            gridUpper.ScrollBars = Xceed.Grid.GridScrollBars.None;
        }

        private void buttonCustom_Click(object sender, EventArgs e)
        {
            // The previous cursor is restored in finally, even when a lookup or Create throws.
            Cursor oldcursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                using (DataSetConnections dataset = new DataSetConnections())
                {
                    // Looks up calculation fields by article, selected DN and standard CODEID; if
                    // that returns no rows, indexing row 0 throws and the valve keeps its old
                    // connection.
                    Connections.GetThreadInletCalculationFields(dataset, _wizardData.SelectedValve.ArticleNumber, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForThreadInletRow>(cellUpperDn_Value).DN, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.ThreadInletStandardsRow>(cellUpperThreadStandard_Value).CODEID);
                    DataSetConnections.ThreadInletCalculationFieldsRow fieldsrow = dataset.ThreadInletCalculationFields[0];

                    // The second dimension is fixed at 0.0, the designation text is empty and the
                    // thread type is always Male; the other values come from the calculation
                    // fields and the selected combo rows.
                    ThreadedConnection selectedconnection = ThreadedConnection.Create(
                        fieldsrow.A, 0.0, fieldsrow.C, fieldsrow.H, fieldsrow.HSB
                            , fieldsrow.OCINLET, fieldsrow.OCOUTLET, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForThreadInletRow>(cellUpperDn_Value).DN
                            , String.Empty, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForThreadInletRow>(cellUpperDn_Value).DNOUT, ThreadType.Male
                            , Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.ThreadInletStandardsRow>(cellUpperThreadStandard_Value).CODEID
                            , Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.ThreadInletStandardsRow>(cellUpperThreadStandard_Value).TEXTID
                            );

                    // The old child is unbound before the valve's connection changes;
                    // PopulateActualConnection then disposes it and builds a new one from the new
                    // connection.
                    _actualConnection.UnBindData();

                    Connection previousconnection = _wizardData.SelectedValve.InletConnection;
                    _wizardData.SelectedValve.InletConnection = selectedconnection;

                    // The replaced connection is disposed only if it implements IDisposable; the
                    // type test also excludes null.
                    if (previousconnection != null && previousconnection is IDisposable)
                        ((IDisposable)previousconnection).Dispose();

                    PopulateActualConnection();
                }
            }
            finally
            {
                this.Cursor = oldcursor;
            }
        }

        #endregion event handlers

        #region IDisposable Members

        /// <summary>
        /// Disposes the designer's component container, then lets the base class dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
