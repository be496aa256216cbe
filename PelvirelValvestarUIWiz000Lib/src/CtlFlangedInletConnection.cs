/*
 * Edits the flanged inlet connection of the wizard's selected valve through a grid of cascading
 * combo boxes: type, designation (flange standard), DN/NPS, PN/PR and facing. PopulateData forces
 * Flanged as the type, loads the flange standards for the valve's article number and selects the
 * default. It then calls upperDesignation_Changed, which loads the DNs and calls
 * upperDnNps_Changed, which loads the PNs and facings. Every lookup refills the one shared
 * DataSetConnections that the combos are bound to. The Select button builds a new
 * FlangedConnection from the chosen values, makes it the valve's inlet connection and rebuilds the
 * child control below the grid; choosing a non-flanged type raises ConnectionTypeChanged instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.UI.Wizard;


namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public partial class CtlFlangedInletConnection : CtlWithProcessWizardData, IValveConnection
    {
        #region Fields (4)

        /// <summary>
        /// Set only in PopulateData; the handlers and button clicks dereference it and its
        /// SelectedValve, so they rely on PopulateData having run with a Wiz000WizardData that has
        /// a selected valve.
        /// </summary>
        private Wiz000WizardData _wizardData;
        /// <summary>
        /// Created in PopulateData and refilled by each Connections lookup; the DN, PN and facing
        /// combos are bound to its tables, so each cascade step reads rows that the step before it
        /// loaded.
        /// </summary>
        private DataSetConnections _datasetConnections;
        /// <summary>
        /// Child control shown in panelActualConnection, picked by the valve's inlet connection
        /// type; it is replaced in PopulateActualConnection and released in UnBindData.
        /// </summary>
        private CtlWithProcessWizardData _actualConnection;

        #endregion

        #region Constructors (1)

        public CtlFlangedInletConnection()
        {
            // Registration runs before InitializeComponent, which is where the Xceed grid, rows
            // and cells are created.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        #endregion

        #region Methods (10)

        // Public Methods (2) 

        public override void PopulateData(IWizardData wizardData)
        {
            // Null or any other wizard data type leaves the control untouched, including its size.
            if ((wizardData != null) && (wizardData is Wiz000WizardData))
            {
                // Localized texts overwrite the designer defaults for the type prompt, both
                // buttons and the label.
                cellUpperType_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveConstructionPage.ValveConnectionTypeDesignation");
                buttonCustom.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonSelect");
                buttonFlangeGuide.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonFlangeGuide");
                labelSelectedInletConnection.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveConstructionPage.labelSelectedInletConnection");

                _wizardData = (Wiz000WizardData)wizardData;

                // Each call fills the line-number and prompt cells of one row from a designation
                // number and the sizing data; the value cells are filled separately below.
                Utils.GetSymbolDesignationText(DesignationNumbers.FlangedInletConnectionTypeDesignation_1303,
                    cellUpperDesignation_LineNumber, cellUpperDesignation_Prompt, null, _wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.FlangedInletConnectionTypeDesignation_1304,
                    cellUpperDnNps_LineNumber, cellUpperDnNps_Prompt, null, _wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.FlangedInletConnectionTypeDesignation_1305,
                    cellUpperPnPr_LineNumber, cellUpperPnPr_Prompt, null, _wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.FlangedInletConnectionTypeDesignation_1306,
                    cellUpperFacing_LineNumber, cellUpperFacing_Prompt, null, _wizardData.Sizing);

                // Without a selected valve no combo is bound and no child control is built; only
                // the prompts and the resize run.
                if (_wizardData.SelectedValve != null)
                {
                    // The type list is built from the valve's inlet connections, and Flanged is
                    // then forced as the selection because this page edits the flanged inlet only.
                    Utils.SetupGridCellComboDataBound(cellUpperType_Value, Connections.GetLocalizedConnectionList(_wizardData.SelectedValve.PossibleInletConnections),
                        "Value", "Key", upperFlangeType_Changed);
                    Utils.SetupGridCellCombo<ValveConnection>(cellUpperType_Value, ValveConnection.Flanged);

                    _datasetConnections = new DataSetConnections();

                    // Fills FlangeInletStandards with the standards available for this article
                    // number.
                    Connections.GetAvailableFlangeTypesInlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber);

                    if (_datasetConnections.FlangeInletStandards.Count > 0)
                    {
                        Utils.SetupGridCellComboDataBound(cellUpperDesignation_Value, _datasetConnections.FlangeInletStandards,
                            _datasetConnections.FlangeInletStandards.TEXTColumn.ColumnName,
                            _datasetConnections.FlangeInletStandards.CODEColumn.ColumnName, upperDesignation_Changed);

                        // The default code is read from the first row only, and the loop looks for
                        // the combo item with that CODE. Example: rows with CODE 10, 20 and 30 and
                        // CODE_DEFAULT 20 on the first row select the second item; with no row of
                        // code 20, the first item is selected.
                        int defaultCode = _datasetConnections.FlangeInletStandards[0].CODE_DEFAULT;
                        bool found = false;

                        Xceed.Grid.Editors.GridComboBox combo = (Xceed.Grid.Editors.GridComboBox)cellUpperDesignation_Value.CellEditor;

                        foreach (object o in combo.Items)
                        {
                            if (((DataSetConnections.FlangeInletStandardsRow)((DataRowView)o).Row).CODE == defaultCode)
                            {
                                combo.SelectedItem = o;
                                Utils.SetupGridCellCombo(cellUpperDesignation_Value, combo.SelectedIndex);
                                found = true;

                                break;
                            }
                        }

                        if (!found)
                        {
                            combo.SelectedItem = combo.Items[0];
                            Utils.SetupGridCellCombo(cellUpperDesignation_Value, 0);
                        }

                        // Called directly so the DN, PN and facing combos are filled from the
                        // standard just chosen.
                        upperDesignation_Changed(this, EventArgs.Empty);
                    }
                    else
                    {
                        string s = string.Format("Can`t find {0} for {1}, valve {2}.", "flange standards",
                            "flanged inlet", _wizardData.SelectedValve.ArticleNumber);
                        // With no standards the call ends here, before any child control is built.
                        throw new ArgumentOutOfRangeException(s);
                    }

                    // The child is built from the valve's current inlet connection, not from the
                    // combo values.
                    PopulateActualConnection();
                }

                // Run last so the columns and grid height fit the rows as now filled.
                gridUpper_Resize(this, EventArgs.Empty);
            }
        }

        public override void UnBindData()
        {
            // The child is unbound first; the five value combos are then released together with
            // the handlers that were bound to them.
            if (_actualConnection != null)
            {
                _actualConnection.UnBindData();
                _actualConnection = null;
            }

            Utils.ReleaseCellEditViewComboBox(cellUpperType_Value, upperFlangeType_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperDesignation_Value, upperDesignation_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperDnNps_Value, upperDnNps_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperPnPr_Value, upperPnPr_Changed);
            Utils.ReleaseCellEditViewComboBox(cellUpperFacing_Value, upperFacing_Changed);
        }
        // Private Methods (6) 

        private void PopulateActualConnection()
        {
            // An earlier child is removed and disposed only while it is still in the panel.
            if (_actualConnection != null && panelActualConnection.Controls.Contains(_actualConnection))
            {
                panelActualConnection.Controls.Remove(_actualConnection);
                _actualConnection.Dispose();
                _actualConnection = null;
            }

            // Threaded gives the threaded control, the four CS types give the CS control, and
            // Flanged or any other value gives the flanged control.
            switch (_wizardData.SelectedValve.InletConnection.ConnectionType)
            {
                case ValveConnection.Threaded:
                    _actualConnection = new CtlActualThreadedInletConnection();
                    break;
                case ValveConnection.CSClamped:
                case ValveConnection.CSFlanged:
                case ValveConnection.CSThreaded:
                case ValveConnection.CSWelded:
                    _actualConnection = new CtlActualCSInletConnection();
                    break;
                case ValveConnection.Flanged:
                default:
                    _actualConnection = new CtlActualFlangedInletConnection();
                    break;
            }

            // Populated before it is added and docked in the panel.
            _actualConnection.PopulateData(_wizardData);

            panelActualConnection.Controls.Add(_actualConnection);
            // Bringing the child to the front of the z-order lets its Fill dock take the space
            // left below the label docked at the top.
            _actualConnection.BringToFront();
            _actualConnection.Dock = DockStyle.Fill;
        }

        private void upperFlangeType_Changed(object sender, EventArgs e)
        {
            ValveConnection newValveConnection = Utils.GetSelectedItemFromCellCombo<ValveConnection>(cellUpperType_Value);

            // Picking Flanged again does nothing; only a change to another type is reported to
            // subscribers.
            if (newValveConnection != ValveConnection.Flanged)
            {
                OnConnectionTypeChanged();
            }
        }

        private void upperDesignation_Changed(object sender, EventArgs e)
        {
            // Code of the selected standard row, which filters the DN lookup below.
            int standardCode = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeInletStandardsRow>(
                cellUpperDesignation_Value).CODE;

            // The valve's inlet DN is truncated to an int for the lookup; for example 50.8 becomes
            // 50.
            Connections.GetDNsForFlangeInlet(_datasetConnections, _wizardData.SelectedValve.ArticleNumber, standardCode,
                    (int)Math.Truncate(_wizardData.SelectedValve.DNInlet));

            if (_datasetConnections.DNsForFlangeInlet.Count > 0)
            {
                // The previous DN editor and its handler are released before the new DN list is
                // bound.
                Utils.ReleaseCellEditViewComboBox(cellUpperDnNps_Value, upperDnNps_Changed);
                Utils.SetupGridCellComboDataBound(cellUpperDnNps_Value, _datasetConnections.DNsForFlangeInlet,
                    _datasetConnections.DNsForFlangeInlet.DNOUTColumn.ColumnName,
                    _datasetConnections.DNsForFlangeInlet.DNColumn.ColumnName, upperDnNps_Changed);

                if (_datasetConnections.DNsForFlangeInlet.Count > 0)
                {
                    // The first row's DNOUT_DEFAULT is the text to select; when it is null or
                    // empty, the first row's DNOUT is used instead.
                    string defaultValue = _datasetConnections.DNsForFlangeInlet[0].DNOUT_DEFAULT;
                    if (String.IsNullOrEmpty(defaultValue))
                    {
                        defaultValue = _datasetConnections.DNsForFlangeInlet[0].DNOUT;
                    }

                    Utils.SetupGridCellCombo(cellUpperDnNps_Value, defaultValue);
                    // Continues the cascade so the PN and facing combos match the new DN.
                    upperDnNps_Changed(this, EventArgs.Empty);
                }
            }
            else
            {
                string s = string.Format("Can`t find {0} for {1}, valve {2}.", "DN", "flanged inlet", _wizardData.SelectedValve.ArticleNumber);
                throw new ArgumentOutOfRangeException(s);
            }
        }

        private void upperDnNps_Changed(object sender, EventArgs e)
        {
            // Defaults from the first DN row, used when no DN row is selected or the selected
            // row's DN is null.
            int dn = _datasetConnections.DNsForFlangeInlet[0].DN_DEFAULT;
            string pn = _datasetConnections.DNsForFlangeInlet[0].PN_DEFAULT;

            DataSetConnections.DNsForFlangeInletRow row = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForFlangeInletRow>(cellUpperDnNps_Value);
            int DN;
            if ((row != null) && (!row.IsDNNull()))
            {
                DN = row.DN;
            }
            else
            {
                DN = dn;
            }

            // The standard code is read again from the designation combo so the PN lookup uses the
            // same standard as the DN list.
            int code = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeInletStandardsRow>(cellUpperDesignation_Value).CODE;

            // Refills PNsForFlangeInlet for this DN, article number and standard code.
            Connections.GetPNsForFlangeInlet(_datasetConnections, DN, _wizardData.SelectedValve.ArticleNumber, code);

            // An empty PN default from the DN row falls back to the first PN found.
            if (string.IsNullOrEmpty(pn) && (_datasetConnections.PNsForFlangeInlet.Count > 0))
            {
                pn = _datasetConnections.PNsForFlangeInlet[0].PN;
            }

            Utils.ReleaseCellEditViewComboBox(cellUpperPnPr_Value, upperPnPr_Changed);
            Utils.SetupGridCellComboDataBound(cellUpperPnPr_Value, _datasetConnections.PNsForFlangeInlet,
                _datasetConnections.PNsForFlangeInlet.PNColumn.ColumnName,
                _datasetConnections.PNsForFlangeInlet.PNColumn.ColumnName, upperPnPr_Changed);

            Utils.SetupGridCellCombo(cellUpperPnPr_Value, pn);

            // If the chosen PN is not in the new list no row is selected, so the first PN row is
            // used and set again. Example: default "PN40" with only PN16 and PN25 listed ends up
            // as PN16.
            DataSetConnections.PNsForFlangeInletRow pnRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForFlangeInletRow>(cellUpperPnPr_Value);

            if (pnRow == null)
            {
                pn = _datasetConnections.PNsForFlangeInlet[0].PN;
            }

            Utils.SetupGridCellCombo(cellUpperPnPr_Value, pn);

            // Facings are looked up by the PN text alone.
            Connections.GetFacingsForFlangeInlet(_datasetConnections, pn);
            Utils.ReleaseCellEditViewComboBox(cellUpperFacing_Value, upperFacing_Changed);
            Utils.SetupGridCellComboDataBound(cellUpperFacing_Value, _datasetConnections.FacingsForFlangeInlet,
                _datasetConnections.FacingsForFlangeInlet.FACINGColumn.ColumnName,
                _datasetConnections.FacingsForFlangeInlet.FACINGColumn.ColumnName, upperFacing_Changed);

            if (_datasetConnections.FacingsForFlangeInlet.Count > 0)
            {
                // The first facing row's FACINGDEFAULT is the facing selected.
                Utils.SetupGridCellCombo(cellUpperFacing_Value, _datasetConnections.FacingsForFlangeInlet[0].FACINGDEFAULT);
            }
            else
            {
                string s = string.Format("Can`t find {0} for {1}, valve {2}.", "facings", "flanged inlet", _wizardData.SelectedValve.ArticleNumber);
                throw new ArgumentOutOfRangeException(s);
            }
        }

        /// <summary>
        /// Empty handler, so choosing a PN does not reload the facings; the Select button reads the
        /// PN when clicked.
        /// </summary>
        private static void upperPnPr_Changed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty handler; the Select button reads the facing when clicked.
        /// </summary>
        private static void upperFacing_Changed(object sender, EventArgs e)
        {
        }

        #region Events (2) 

        private void gridUpper_Resize(object sender, EventArgs e)
        {
            // The value column's index is passed so the fitting is done around that column, and
            // the grid height is then set from its rows.
            Utils.ResizeGridColumns(gridUpper, columnUpperValue.VisibleIndex);
            Utils.SetActualGridHeight(gridUpper);

            gridUpper.ScrollBars = Xceed.Grid.GridScrollBars.Both;
            gridUpper.ScrollBars = Xceed.Grid.GridScrollBars.None;
        }

        public event EventHandler<ConnectionTypeChangedEventArgs> ConnectionTypeChanged;

        /// <summary>
        /// The delegate is copied to a local so the null check and the call see the same subscriber
        /// list; the event args carry the type now selected in the type combo.
        /// </summary>
        protected void OnConnectionTypeChanged()
        {
            EventHandler<ConnectionTypeChangedEventArgs> Connection_Changed = ConnectionTypeChanged;
            if (Connection_Changed != null)
            {
                Connection_Changed(this, new ConnectionTypeChangedEventArgs(Utils.GetSelectedItemFromCellCombo<ValveConnection>(cellUpperType_Value)));
            }
        }

        #endregion Events

        #endregion Methods

        private void buttonCustom_Click(object sender, EventArgs e)
        {
            // The earlier cursor is restored in the finally block, also when a lookup or the
            // create call throws.
            Cursor oldCursor = Cursor;
            try
            {
                Cursor = Cursors.WaitCursor;

                DataSetConnections dsConnections = new DataSetConnections();
                // Calculation fields are loaded for the selected DN, PN and standard code.
                Connections.GetFlangeInletCalculationFields(dsConnections,
                    _wizardData.SelectedValve.ArticleNumber, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForFlangeInletRow>(cellUpperDnNps_Value).DN,
                    Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForFlangeInletRow>(cellUpperPnPr_Value).PN,
                    Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeInletStandardsRow>(cellUpperDesignation_Value).CODE);
                // Only the first calculation row is used.
                var calculationFieldRow = dsConnections.FlangeInletCalculationFields[0];
                // A null S1 is passed as NaN; the other values come from the selected combo rows
                // and the calculation row.
                var newLocalInlet = FlangedConnection.Create(
                    calculationFieldRow.A, 0.0, 0.0, calculationFieldRow.H,
                    calculationFieldRow.CODEINLET, calculationFieldRow.CODEOUTLET,
                    Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForFlangeInletRow>(cellUpperDnNps_Value).DN,
                    string.Empty, Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForFlangeInletRow>(cellUpperDnNps_Value).DNOUT,
                    Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForFlangeInletRow>(cellUpperPnPr_Value).PN,
                    Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeInletStandardsRow>(cellUpperDesignation_Value).CODE,
                    Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeInletStandardsRow>(cellUpperDesignation_Value).TEXTID,
                    calculationFieldRow.D2, calculationFieldRow.D4, calculationFieldRow.K, calculationFieldRow.D,
                    calculationFieldRow.SCREWS,
                    Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FacingsForFlangeInletRow>(cellUpperFacing_Value).FACING,
                    _wizardData.SelectedValve.Body.Id, calculationFieldRow.IsS1Null() ? double.NaN : calculationFieldRow.S1, double.NaN);

                // The child is unbound before the valve's old inlet connection is disposed and
                // replaced; PopulateActualConnection then removes and disposes it and builds a new
                // one for the new connection.
                _actualConnection.UnBindData();

                // The old inlet connection is disposed only when it implements IDisposable.
                if (_wizardData.SelectedValve.InletConnection != null &&
                    _wizardData.SelectedValve.InletConnection is IDisposable)
                {
                    ((IDisposable)_wizardData.SelectedValve.InletConnection).Dispose();
                }

                _wizardData.SelectedValve.InletConnection = newLocalInlet;

                PopulateActualConnection();
            }
            finally
            {
                Cursor = oldCursor;
            }
        }

        private void buttonFlangeGuide_Click(object sender, EventArgs e)
        {
            using (FormFlangeGuideDialog formFlangeGuide = new FormFlangeGuideDialog())
            {
                // The guide gets the selected valve and the inlet side; the using block disposes
                // the dialog after it closes.
                formFlangeGuide.ShowDialog(_wizardData.SelectedValve, ConnectionInletOutletType.Inlet);
            }
        }
    }
}
