/*
 * Collects set-pressure ranges and the units for the AD2000A2 and ASME VIII codes, calculates
 * capacity tables for one valve row on a BackgroundWorker, writes them to a chosen CSV file and
 * hands that file to StartProcess. The constructor builds the designer controls, and PopulateForm
 * fills in localized texts, unit combos and three default ranges. The Add, Remove and file buttons
 * change the range grid or _fileName, then re-evaluate which buttons are enabled. Calculate reads
 * the combos and the grid into two RangesAndUnits objects, starts the worker and polls until it is
 * idle. The worker stores any failure in _calculationError, and that field decides whether the
 * file is opened or an error is shown.
 */
namespace Pelvirel.Valvestar.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using System.Threading;
    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.Calculations;
    using Pelvirel.Valvestar.Core.DAL.Valves;
    using Pelvirel.Valvestar.Core.Profiles;
    using Pelvirel.Valvestar.Core.Units;
    using Xceed.Grid;
    using Xceed.Common.Globalizer;
    using System.Drawing;
    using Xceed.Grid.Editors;
    using System.ComponentModel;
    using System.Globalization;
    using System.Drawing.Printing;
    using Pelvirel.Valvestar.Core.Sizings;
    using Pelvirel.Valvestar.Core.Sizings.AD2000A2;

    /// <summary>
    /// Capacity table calculation dialog
    /// </summary>
    public class FormValveCapacityTable : Form
    {
        /// <summary>
        /// Empty means no target chosen yet, which keeps Calculate disabled.
        /// </summary>
        private string _fileName = string.Empty;
        /// <summary>
        /// Handed to the calculation data together with both codes' ranges and units.
        /// </summary>
        private ValveDataSet.ValveRow _valveRow;
        /// <summary>
        /// Set by the worker when calculating or writing the table fails.
        /// </summary>
        private volatile Exception _calculationError;

        #region "Generated code"

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds seven header value rows, three for AD2000A2 units and four for ASME VIII, each
        /// with a read-only prompt cell and a combo cell; these header rows are the grid's visible
        /// content.
        /// </summary>
        private GridControl gridUnits;
        /// <summary>
        /// Designer sets both MinHeight and MaxHeight of this template to 0.
        /// </summary>
        private DataRow rowUnitsDataTemplate;
        private ColumnManagerRow rowUnitsColumnManager;
        private ValueRow rowSetPressureUnits;
        /// <summary>
        /// Despite its name, this row carries the AD2000A2 mass-flow prompt and combo.
        /// </summary>
        private ValueRow rowSatSteamUnits;
        /// <summary>
        /// Carries the AD2000A2 volume-flow prompt and combo, whose enum is StandardVolumeFlowUnit.
        /// </summary>
        private ValueRow rowGasUnits;
        private Column columnUnitsPrompt;
        private Column columnUnitsValue;
        private DataCell cellrowUnitsDataTemplatecolumn1;
        private DataCell cellrowUnitsDataTemplatecolumn2;
        private ColumnManagerCell cellrowUnitsColumnManagercolumn1;
        private ColumnManagerCell cellrowUnitsColumnManagercolumn2;
        /// <summary>
        /// Prompt cells sit in the read-only column and have CanBeCurrent set to false, so only the
        /// value cells can be focused; their designer texts are replaced in PopulateForm.
        /// </summary>
        private ValueCell cellSetPressureUnits_Prompt;
        /// <summary>
        /// Combo of PressureUnit values; Calculation reads the selection back with the same enum
        /// type.
        /// </summary>
        private ValueCell cellSetPressureUnits_Value;
        private ValueCell cellMassFlowUnits_Prompt;
        private ValueCell cellMassFlowUnits_Value;
        private ValueCell cellVolumeFlowUnits_Prompt;
        private ValueCell cellVolumeFlowUnits_Value;
        /// <summary>
        /// Empty 24-pixel spacer docked at the top between the units grid and the range grid.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// One data row per pressure range, with From, To and Step columns typed as double and each
        /// template cell validated as a required double.
        /// </summary>
        private GridControl gridRanges;
        private DataRow dataRowTemplate1;
        private ColumnManagerRow columnManagerRow1;
        /// <summary>
        /// Click is wired to buttonOk_Click, which runs the whole calculation.
        /// </summary>
        private System.Windows.Forms.Button buttonCalculate;
        /// <summary>
        /// Click is wired to buttonCancel_Click.
        /// </summary>
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panelFileName;
        /// <summary>
        /// Restores the working directory after closing, and offers a CSV filter plus an all-files
        /// filter.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private Column columnFrom;
        private Column columnTo;
        private Column columnStep;
        private DataCell celldataRowTemplate1column1;
        private DataCell celldataRowTemplate1column2;
        private DataCell celldataRowTemplate1column3;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        private ColumnManagerCell cellcolumnManagerRow1column2;
        private ColumnManagerCell cellcolumnManagerRow1column3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonRemoveRange;
        private System.Windows.Forms.Button buttonAddRange;
        /// <summary>
        /// Read-only and with shortcuts disabled, so the path can only change through the file
        /// button.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Panel panelChooseFileName;
        private System.Windows.Forms.Button buttonFileName;
        /// <summary>
        /// Reports progress and supports cancellation; DoWork, ProgressChanged and
        /// RunWorkerCompleted are wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerReport;
        /// <summary>
        /// Attaches one data-type criterion to each of the three range template cells.
        /// </summary>
        private Xceed.Validation.ValidationProvider validationProvider1;
        /// <summary>
        /// Each criterion requires a value, trims it and checks that it parses as a double.
        /// </summary>
        private Xceed.Validation.DataTypeCriterion dataTypeCriterion1;
        private Xceed.Validation.DataTypeCriterion dataTypeCriterion2;
        private Xceed.Validation.DataTypeCriterion dataTypeCriterion3;
        /// <summary>
        /// The four ASME rows are added to the grid in the order valueRow2, valueRow3, valueRow1,
        /// valueRow4: set pressure, mass flow, volume flow, then standard volume flow.
        /// </summary>
        private ValueRow valueRow2;
        private ValueCell cellSetPressureUnits_PromptASME;
        private ValueCell cellSetPressureUnits_ValueASME;
        private ValueRow valueRow3;
        private ValueCell cellMassFlowUnits_PromptASME;
        private ValueCell cellMassFlowUnits_ValueASME;
        private ValueRow valueRow1;
        private ValueCell cellVolumeFlowUnits_PromptASME;
        private ValueCell cellVolumeFlowUnits_ValueASME;
        private ValueRow valueRow4;
        private ValueCell cellStandardVolumeFlowUnits_PromptASME;
        private ValueCell cellStandardVolumeFlowUnits_ValueASME;

        #endregion

        /// <summary>
        /// Initializes a new instance of the FormValveCapacityTable class.
        /// </summary>
        /// <param name="valveRow"></param>
        public FormValveCapacityTable(ValveDataSet.ValveRow valveRow)
        {
            // Stored before PopulateForm runs; the worker later passes it into the calculation
            // data.
            _valveRow = valveRow;

            // Runs before InitializeComponent, which creates the Xceed grid and validation
            // components.
            Utils.RegisterXceedComponents();
            InitializeComponent();

            // Must follow InitializeComponent because it writes into the designer-created
            // controls.
            PopulateForm(valveRow);
        }

        /// <summary>
        /// Wired to both Resize and ClientSizeChanged of the units grid, and also called once from
        /// PopulateForm. It passes the visible indexes of the prompt and value columns, 0 and 1
        /// from the designer, to the shared resize helper.
        /// </summary>
        private void gridUnits_Resize(object sender, EventArgs e)
        {
            Utils.SetActualGridHeight(this.gridUnits);
            Utils.ResizeGridColumns(this.gridUnits, this.columnUnitsPrompt.VisibleIndex, this.columnUnitsValue.VisibleIndex);
        }

        /// <summary>
        /// Populates the dialog.
        /// </summary>
        public void PopulateForm(ValveDataSet.ValveRow valveRow)
        {
            // Every visible text is taken from resource strings, replacing designer defaults such
            // as "Capacity table" or "Calculate".
            this.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable");

            //
            // Ranges
            //

            this.buttonRemoveRange.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonRemove");
            this.buttonAddRange.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonAdd");
            // These fill the column header cells of the range grid and the units grid.
            this.cellcolumnManagerRow1column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellcolumnManagerRow1column1");
            this.cellcolumnManagerRow1column2.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellcolumnManagerRow1column2");
            this.cellcolumnManagerRow1column3.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellcolumnManagerRow1column3");
            this.cellrowUnitsColumnManagercolumn1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellrowUnitsColumnManagercolumn1");
            this.cellrowUnitsColumnManagercolumn2.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellrowUnitsColumnManagercolumn2");

            //
            // Destination file
            //

            this.buttonFileName.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.buttonFileName");

            //
            // Dialog buttons 
            //

            this.buttonClose.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonClose");
            this.buttonCalculate.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonCalculate");

            //Units
            this.cellSetPressureUnits_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellSetPressureUnits_Prompt") + " (" + Pelvirel.Valvestar.Core.Utils.GetResourceString("UnitsByStandard.AD2000A2") + ")";
            this.cellMassFlowUnits_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellMassFlowUnits_Prompt") + " (" + Pelvirel.Valvestar.Core.Utils.GetResourceString("UnitsByStandard.AD2000A2") + ")";
            this.cellVolumeFlowUnits_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellVolumeFlowUnits_Prompt") + " (" + Pelvirel.Valvestar.Core.Utils.GetResourceString("UnitsByStandard.AD2000A2") + ")";
            this.cellSetPressureUnits_PromptASME.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellSetPressureUnits_Prompt") + " (" + Pelvirel.Valvestar.Core.Utils.GetResourceString("UnitsByStandard.ASMEVIII") + ")";
            this.cellMassFlowUnits_PromptASME.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellMassFlowUnits_Prompt") + " (" + Pelvirel.Valvestar.Core.Utils.GetResourceString("UnitsByStandard.ASMEVIII") + ")";
            this.cellVolumeFlowUnits_PromptASME.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellVolumeFlowUnits_Prompt") + " (" + Pelvirel.Valvestar.Core.Utils.GetResourceString("UnitsByStandard.ASMEVIII") + ")";
            this.cellStandardVolumeFlowUnits_PromptASME.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormValveCapacityTable.cellStandardVolumeFlowUnits_Prompt") + " (" + Pelvirel.Valvestar.Core.Utils.GetResourceString("UnitsByStandard.ASMEVIII") + ")";

            // The enum type given to each combo must match the type read back in Calculation. The
            // AD2000A2 volume row uses StandardVolumeFlowUnit, and the ASME volume row uses
            // VolumeFlowUnit.
            Utils.SetupGridCellCombo(cellSetPressureUnits_Value, typeof(PressureUnit),
                PressureUnit.bar_g.ToString());
            // AD2000A2 defaults: bar_g for pressure, kg_h for mass flow, Sm3_h for volume flow.
            Utils.SetupGridCellCombo(cellMassFlowUnits_Value, typeof(MassFlowUnit), MassFlowUnit.kg_h.ToString());
            Utils.SetupGridCellCombo(cellVolumeFlowUnits_Value, typeof(StandardVolumeFlowUnit), StandardVolumeFlowUnit.Sm3_h.ToString());

            // ASME VIII defaults: psi_g for pressure, lb_h for mass flow, SCFM for standard volume
            // flow and ft3_min for volume flow.
            Utils.SetupGridCellCombo(cellSetPressureUnits_ValueASME, typeof(PressureUnit),
                PressureUnit.psi_g.ToString());
            Utils.SetupGridCellCombo(cellMassFlowUnits_ValueASME, typeof(MassFlowUnit), MassFlowUnit.lb_h.ToString());
            Utils.SetupGridCellCombo(cellStandardVolumeFlowUnits_ValueASME, typeof(StandardVolumeFlowUnit), StandardVolumeFlowUnit.SCFM.ToString());
            Utils.SetupGridCellCombo(cellVolumeFlowUnits_ValueASME, typeof(VolumeFlowUnit), VolumeFlowUnit.ft3_min.ToString());

            //
            // Set the default rows
            //

            DataRow row;
            // Each AddNew appends a row built from dataRowTemplate1.
            row = gridRanges.DataRows.AddNew();
            // Cell values must be double literals: Calculation unboxes them with a (double) cast,
            // and a boxed int would fail that cast. Defaults are 0.2 to 1.0 in steps of 0.1, 1 to
            // 10 in steps of 1, and 10 to 100 in steps of 10, in the chosen AD2000A2 pressure
            // unit.
            row.Cells[this.columnFrom.Index].Value = 0.2;
            row.Cells[this.columnTo.Index].Value = 1.0;
            row.Cells[this.columnStep.Index].Value = 0.1;

            row = gridRanges.DataRows.AddNew();
            row.Cells[this.columnFrom.Index].Value = 1.0;
            row.Cells[this.columnTo.Index].Value = 10.0;
            row.Cells[this.columnStep.Index].Value = 1.0;

            row = gridRanges.DataRows.AddNew();
            row.Cells[this.columnFrom.Index].Value = 10.0;
            row.Cells[this.columnTo.Index].Value = 100.0;
            row.Cells[this.columnStep.Index].Value = 10.0;

            // Commits the last of the three default rows.
            row.EndEdit();

            // _fileName is still empty, so Calculate starts disabled until a file is chosen.
            UpdateControls();

            // Sizes the units grid once its prompt texts are filled in.
            gridUnits_Resize(this.gridUnits, EventArgs.Empty);
        }

        /// <summary>
        /// Re-run after every change to the rows, the file name or the worker state; removing the
        /// last range therefore disables Calculate even after a file is chosen.
        /// </summary>
        private void UpdateOkButton()
        {
            // Calculate needs at least one range, a chosen target file and an idle worker.
            this.buttonCalculate.Enabled = gridRanges.DataRows.Count > 0
                && !string.IsNullOrEmpty(_fileName)
                    && !backgroundWorkerReport.IsBusy;
        }

        private void UpdateRemoveButton()
        {
            // With no rows left there is nothing to remove, so Remove is disabled until Add is
            // pressed.
            this.buttonRemoveRange.Enabled = gridRanges.DataRows.Count > 0;
        }

        /// <summary>
        /// Called after each action that changes rows or the file name, so both buttons reflect the
        /// current state.
        /// </summary>
        private void UpdateControls()
        {
            this.UpdateOkButton();
            this.UpdateRemoveButton();
        }

        private void buttonAddRange_Click(object sender, EventArgs e)
        {
            DataRow row;
            row = gridRanges.DataRows.AddNew();
            // Doubles for the same unboxing reason as the default rows. A new range runs from 1 to
            // 10 in steps of 0.1.
            row.Cells[this.columnFrom.Index].Value = 1.0;
            row.Cells[this.columnTo.Index].Value = 10.0;
            row.Cells[this.columnStep.Index].Value = 0.1;

            // Commits the new row before one of its cells becomes current.
            row.EndEdit();

            // Puts the user straight into editing the new row's From value.
            gridRanges.CurrentCell = row.Cells[this.columnFrom.Index];
            gridRanges.CurrentCell.EnterEdit();

            UpdateControls();
        }

        private void buttonRemoveRange_Click(object sender, EventArgs e)
        {
            // Removes the row that holds the current cell; with one row left, this makes Count 0
            // and the following update disables both Remove and Calculate.
            gridRanges.DataRows.Remove((DataRow)gridRanges.CurrentRow);
            this.UpdateControls();
        }

        private void buttonFileName_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog, or getting an empty name back, keeps the previous _fileName
            // and textbox text unchanged.
            if (DialogResult.OK == this.saveFileDialog.ShowDialog())
            {
                // Remember the file name and show it in the textbox.
                if (!string.IsNullOrEmpty(this.saveFileDialog.FileName))
                {
                    _fileName = this.saveFileDialog.FileName;
                    this.textBoxFileName.Text = _fileName;
                }
            }

            // Runs in every case, so Calculate is enabled as soon as the first valid name is
            // chosen and ranges exist.
            UpdateControls();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Wired to the Close button; setting DialogResult on a modal form closes it with
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Wired to the Calculate button; the run is synchronous from this handler's point of view
        /// because Calculation waits for the worker.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Disabled first so the click cannot start a second run while Calculation waits and
            // pumps messages.
            buttonCalculate.Enabled = false;
            SimpleThreadReport report = new SimpleThreadReport();
            // Cleared before each run, so an error from an earlier run is not shown again.
            _calculationError = null;
            // Calculation blocks until the worker is no longer busy, so the file is opened only
            // after the write step has run.
            Calculation(report, null);

            if (_calculationError == null)
            {
                // On success the chosen CSV path is passed to the shared StartProcess helper.
                Pelvirel.Valvestar.Core.Utils.StartProcess(_fileName);
            }
            else
            {
                // The worker's exception message is shown in an error box captioned with the
                // dialog title.
                MessageBox.Show(this, _calculationError.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The worker is no longer busy here, so the button is enabled again if a range and a
            // file are still present.
            UpdateOkButton();
        }

        /// <summary>
        /// Builds the AD2000A2 and ASME VIII unit sets from the combos, adds the grid ranges to the
        /// AD2000A2 set, packs both with the sizing type and valve row into
        /// CapacityTablesCalculationData, starts the worker and then waits for it.
        /// </summary>
        private void Calculation(SimpleThreadReport report, object result)
        {
            UnitsByStandard unitsByStandard = UnitsByStandard.AD2000A2;
            // Starts from the AD2000A2 default units and overrides pressure, mass flow and volume
            // with the combo selections.
            UnitsInfo units = UnitsInfo.DefaultUnits[unitsByStandard];

            units.Pressure.Unit = Utils.GetSelectedEnumItemFromCellCombo<PressureUnit>(cellSetPressureUnits_Value).ToString();
            units.MassFlow.Unit = Utils.GetSelectedEnumItemFromCellCombo<MassFlowUnit>(cellMassFlowUnits_Value).ToString();
            // The AD2000A2 Volume slot takes the standard-volume-flow enum, matching how its combo
            // was set up in PopulateForm.
            units.Volume.Unit = Utils.GetSelectedEnumItemFromCellCombo<StandardVolumeFlowUnit>(cellVolumeFlowUnits_Value).ToString();

            // The AD2000A2 pressure unit is captured once and used for every range read from the
            // grid below.
            string inUnit = units.Pressure.Unit;
            // Created before the ranges exist; they are appended through Add in the loop below.
            RangesAndUnits rangesAndUnits = new RangesAndUnits(Profile.CurrentProfile, units, unitsByStandard);

            UnitsByStandard unitsByStandardASME = UnitsByStandard.ASMEVIII;
            UnitsInfo unitsASME = UnitsInfo.DefaultUnits[unitsByStandardASME];

            unitsASME.Pressure.Unit = Utils.GetSelectedEnumItemFromCellCombo<PressureUnit>(cellSetPressureUnits_ValueASME).ToString();
            unitsASME.MassFlow.Unit = Utils.GetSelectedEnumItemFromCellCombo<MassFlowUnit>(cellMassFlowUnits_ValueASME).ToString();
            // ASME keeps a separate VolumeFlow slot, filled from the ft3_min-default combo,
            // alongside the Volume slot set below.
            unitsASME.VolumeFlow.Unit = Utils.GetSelectedEnumItemFromCellCombo<VolumeFlowUnit>(cellVolumeFlowUnits_ValueASME).ToString();

            // The ASME Volume slot carries the unit chosen in the standard-volume-flow row, so it
            // takes the StandardVolumeFlow format to match.
            unitsASME.Volume.Format = unitsASME.StandardVolumeFlow.Format;
            unitsASME.Volume.Unit = Utils.GetSelectedEnumItemFromCellCombo<StandardVolumeFlowUnit>(cellStandardVolumeFlowUnits_ValueASME).ToString();

            // No grid ranges are added to this ASME set in this method.
            RangesAndUnits rangesAndUnitsASME = new RangesAndUnits(Profile.CurrentProfile, unitsASME, unitsByStandardASME);

            //
            // fill the PressureRange from the grid
            //
            foreach (DataRow row in this.gridRanges.DataRows)
            {
                // Each grid row becomes one range for the AD2000A2 table only, in the AD2000A2
                // set-pressure unit. The unboxing cast needs each cell to hold a double, so an
                // empty cell would throw here.
                rangesAndUnits.Add(new PressureRange(
                            new Pressure((double)row.Cells[this.columnFrom.Index].Value, inUnit),
                            new Pressure((double)row.Cells[this.columnTo.Index].Value, inUnit),
                            new Pressure((double)row.Cells[this.columnStep.Index].Value, inUnit)));
            }

            // The sizing type is passed as a Type object inside the calculation data.
            Type type = typeof(AD2000A2Sizing);
            CapacityTablesCalculationData calculationData = new CapacityTablesCalculationData(rangesAndUnits, rangesAndUnitsASME, type, _valveRow);
            // RunWorkerAsync throws InvalidOperationException if the worker is already busy.
            // Disabling the Calculate button before this call prevents a second start.
            backgroundWorkerReport.RunWorkerAsync(calculationData);

            // Polls instead of returning so that the caller only goes on once the worker has
            // finished. DoEvents keeps the dialog painting and lets ProgressChanged and
            // RunWorkerCompleted, which are raised on this thread, be handled during the wait. A
            // 300 ms sleep bounds the polling rate.
            while (backgroundWorkerReport.IsBusy)
            {
                // A pending cancellation ends the wait early, and control returns to
                // buttonOk_Click while the worker may still be running.
                if (backgroundWorkerReport.CancellationPending)
                {
                    return;
                }

                // Mono clears MessageLoop when any nested modal loop ends (the file dialog's), so this
                // dialog's own modal loop counts too; without it the completion is never pumped.
                if (Application.MessageLoop || this.Modal)
                {
                    Application.DoEvents();
                }

                Thread.Sleep(300);
            }
        }

        #region "BackgroundWorker Utilities"

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call, for example the 20 sent from
        /// DoWork before the calculator starts.
        /// </summary>
        private void backgroundWorkerReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress can still arrive after this dialog has been closed.
            if (!this.IsDisposed)
            {
                // Progress is shown only on the main form's panel, found by name. If that form is
                // not open, progress is dropped.
                FormMain formMain = Application.OpenForms["FormMain"] as FormMain;
                if (formMain != null && !formMain.IsDisposed)
                {
                    // The percentage is copied straight into the main form's progress panel.
                    formMain.updateProgressPanel.Value = e.ProgressPercentage;
                }

                // At 100 % the status panel is reset straight away. RunWorkerCompleted resets it
                // again later, which is why that handler must not read its event args, since null
                // is passed here.
                if (e.ProgressPercentage == 100)
                {
                    backgroundWorkerReport_RunWorkerCompleted(sender, null);
                }
            }
        }

        /// <summary>
        /// Clears the main form's status text, sets its progress panel to 0 and calls
        /// CollectGarbage there. It never reads e, so worker failures reach the dialog only through
        /// _calculationError.
        /// </summary>
        private void backgroundWorkerReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FormMain formMain = Application.OpenForms["FormMain"] as FormMain;
            if (formMain != null && !formMain.IsDisposed)
            {
                formMain.statusPanel.Text = "";
                formMain.updateProgressPanel.Value = 0;

                FormMain.CollectGarbage(1);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; an argument of any other type leaves the method without
        /// work and without setting _calculationError.
        /// </summary>
        private void backgroundWorkerReport_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument is CapacityTablesCalculationData)
                {
                    // Sets the worker thread's culture from the saved LCID, with the profile's
                    // separators, so numbers written to the CSV follow the profile. With "," as
                    // the decimal separator, 0.2 is written as "0,2".
                    CultureInfo cultureInfo = new CultureInfo(Properties.Settings.Default.CurrentLCID);
                    cultureInfo.NumberFormat.NumberDecimalSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberDecimalSeparator;
                    cultureInfo.NumberFormat.NumberGroupSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberGroupSeparator;

                    // Setting CurrentUICulture as well makes resource lookups on this thread use
                    // the same LCID.
                    Thread.CurrentThread.CurrentCulture = cultureInfo;
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;
                    // The calculator receives the worker to report its own later progress.
                    backgroundWorkerReport.ReportProgress(20);

                    // The calculator receives the worker so it can raise progress during the later
                    // steps.
                    var calculator = new CapacityTablesCalculation((CapacityTablesCalculationData)e.Argument, this.backgroundWorkerReport);
                    // If calculating throws, the catch below is reached before
                    // WriteResultToCVSFile, so no file is written for that run.
                    calculator.CalculateCapacityTables();
                    calculator.WriteResultToCVSFile(this._fileName);
                }
            }
            catch (Exception ex)
            {
                // The field is volatile because it is written on the worker thread and read on the
                // UI thread once the wait loop in Calculation ends.
                _calculationError = ex;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base call disposes the form and
            // its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormValveCapacityTable));
            Xceed.Validation.CustomValidationMessages customValidationMessages1 = new Xceed.Validation.CustomValidationMessages();
            Xceed.Validation.CustomValidationMessages customValidationMessages2 = new Xceed.Validation.CustomValidationMessages();
            Xceed.Validation.CustomValidationMessages customValidationMessages3 = new Xceed.Validation.CustomValidationMessages();
            this.gridUnits = new Xceed.Grid.GridControl();
            this.columnUnitsPrompt = new Xceed.Grid.Column();
            this.columnUnitsValue = new Xceed.Grid.Column();
            this.rowUnitsDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowUnitsDataTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.cellrowUnitsDataTemplatecolumn2 = new Xceed.Grid.DataCell();
            this.rowUnitsColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowUnitsColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowUnitsColumnManagercolumn2 = new Xceed.Grid.ColumnManagerCell();
            this.rowSetPressureUnits = new Xceed.Grid.ValueRow();
            this.cellSetPressureUnits_Prompt = new Xceed.Grid.ValueCell();
            this.cellSetPressureUnits_Value = new Xceed.Grid.ValueCell();
            this.rowSatSteamUnits = new Xceed.Grid.ValueRow();
            this.cellMassFlowUnits_Prompt = new Xceed.Grid.ValueCell();
            this.cellMassFlowUnits_Value = new Xceed.Grid.ValueCell();
            this.rowGasUnits = new Xceed.Grid.ValueRow();
            this.cellVolumeFlowUnits_Prompt = new Xceed.Grid.ValueCell();
            this.cellVolumeFlowUnits_Value = new Xceed.Grid.ValueCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellSetPressureUnits_PromptASME = new Xceed.Grid.ValueCell();
            this.cellSetPressureUnits_ValueASME = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellMassFlowUnits_PromptASME = new Xceed.Grid.ValueCell();
            this.cellMassFlowUnits_ValueASME = new Xceed.Grid.ValueCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellVolumeFlowUnits_PromptASME = new Xceed.Grid.ValueCell();
            this.cellVolumeFlowUnits_ValueASME = new Xceed.Grid.ValueCell();
            this.valueRow4 = new Xceed.Grid.ValueRow();
            this.cellStandardVolumeFlowUnits_PromptASME = new Xceed.Grid.ValueCell();
            this.cellStandardVolumeFlowUnits_ValueASME = new Xceed.Grid.ValueCell();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridRanges = new Xceed.Grid.GridControl();
            this.columnFrom = new Xceed.Grid.Column();
            this.columnTo = new Xceed.Grid.Column();
            this.columnStep = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
            this.buttonCalculate = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelFileName = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.panelChooseFileName = new System.Windows.Forms.Panel();
            this.buttonFileName = new System.Windows.Forms.Button();
            this.buttonAddRange = new System.Windows.Forms.Button();
            this.buttonRemoveRange = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorkerReport = new System.ComponentModel.BackgroundWorker();
            this.validationProvider1 = new Xceed.Validation.ValidationProvider();
            this.dataTypeCriterion1 = new Xceed.Validation.DataTypeCriterion("celldataRowTemplate1column1 Criterion", Xceed.Validation.ValidationLevel.Error, Xceed.Validation.ValidationDataType.Double, true, false, true, customValidationMessages1);
            this.dataTypeCriterion2 = new Xceed.Validation.DataTypeCriterion("celldataRowTemplate1column2 Criterion", Xceed.Validation.ValidationLevel.Error, Xceed.Validation.ValidationDataType.Double, true, false, true, customValidationMessages2);
            this.dataTypeCriterion3 = new Xceed.Validation.DataTypeCriterion("celldataRowTemplate1column3 Criterion", Xceed.Validation.ValidationLevel.Error, Xceed.Validation.ValidationDataType.Double, true, false, true, customValidationMessages3);
            ((System.ComponentModel.ISupportInitialize)this.gridUnits).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rowUnitsDataTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rowUnitsColumnManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rowSetPressureUnits).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rowSatSteamUnits).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rowGasUnits).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.valueRow2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.valueRow3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.valueRow1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.valueRow4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridRanges).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dataRowTemplate1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.columnManagerRow1).BeginInit();
            this.panelFileName.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelChooseFileName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridUnits
            // 
            this.gridUnits.BackColor = System.Drawing.SystemColors.Control;
            this.gridUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridUnits.Columns.Add(this.columnUnitsPrompt);
            this.gridUnits.Columns.Add(this.columnUnitsValue);
            this.gridUnits.DataRowTemplate = this.rowUnitsDataTemplate;
            this.gridUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridUnits.FixedColumnSplitter.Visible = false;
            this.gridUnits.FixedHeaderRows.Add(this.rowUnitsColumnManager);
            this.gridUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridUnits.HeaderRows.Add(this.rowSetPressureUnits);
            this.gridUnits.HeaderRows.Add(this.rowSatSteamUnits);
            this.gridUnits.HeaderRows.Add(this.rowGasUnits);
            this.gridUnits.HeaderRows.Add(this.valueRow2);
            this.gridUnits.HeaderRows.Add(this.valueRow3);
            this.gridUnits.HeaderRows.Add(this.valueRow1);
            this.gridUnits.HeaderRows.Add(this.valueRow4);
            this.gridUnits.HideSelection = true;
            this.gridUnits.Location = new System.Drawing.Point(11, 11);
            this.gridUnits.Margin = new System.Windows.Forms.Padding(0);
            this.gridUnits.Name = "gridUnits";
            this.gridUnits.RowSelectorPane.Visible = false;
            this.gridUnits.RowSelectorPane.Width = 10;
            this.gridUnits.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridUnits.SingleClickEdit = true;
            this.gridUnits.Size = new System.Drawing.Size(584, 149);
            this.gridUnits.SynchronizeDetailGrids = false;
            this.gridUnits.TabIndex = 0;
            this.gridUnits.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.gridUnits.Resize += new System.EventHandler(this.gridUnits_Resize);
            this.gridUnits.ClientSizeChanged += new System.EventHandler(this.gridUnits_Resize);
            // 
            // columnUnitsPrompt
            // 
            this.columnUnitsPrompt.ReadOnly = true;
            this.columnUnitsPrompt.VisibleIndex = 0;
            this.columnUnitsPrompt.Width = 150;
            this.columnUnitsPrompt.Initialize("column1", typeof(string));
            // 
            // columnUnitsValue
            // 
            this.columnUnitsValue.VisibleIndex = 1;
            this.columnUnitsValue.Width = 250;
            this.columnUnitsValue.Initialize("column2", typeof(string));
            // 
            // rowUnitsDataTemplate
            // 
            this.rowUnitsDataTemplate.Cells.Add(this.cellrowUnitsDataTemplatecolumn1);
            this.rowUnitsDataTemplate.Cells.Add(this.cellrowUnitsDataTemplatecolumn2);
            this.rowUnitsDataTemplate.MaxHeight = 0;
            this.rowUnitsDataTemplate.MinHeight = 0;

            //
            // cellrowUnitsDataTemplatecolumn1
            // 
            this.cellrowUnitsDataTemplatecolumn1.Initialize("column1");
            // 
            // cellrowUnitsDataTemplatecolumn2
            // 
            this.cellrowUnitsDataTemplatecolumn2.Initialize("column2");
            // 
            // rowUnitsColumnManager
            // 
            this.rowUnitsColumnManager.Cells.Add(this.cellrowUnitsColumnManagercolumn1);
            this.rowUnitsColumnManager.Cells.Add(this.cellrowUnitsColumnManagercolumn2);
            this.rowUnitsColumnManager.MaxHeight = 0;
            // 
            // cellrowUnitsColumnManagercolumn1
            // 
            this.cellrowUnitsColumnManagercolumn1.Initialize("column1");
            // 
            // cellrowUnitsColumnManagercolumn2
            // 
            this.cellrowUnitsColumnManagercolumn2.Initialize("column2");
            // 
            // rowSetPressureUnits
            // 
            this.rowSetPressureUnits.BackColor = System.Drawing.SystemColors.Window;
            this.rowSetPressureUnits.Cells.Add(this.cellSetPressureUnits_Prompt);
            this.rowSetPressureUnits.Cells.Add(this.cellSetPressureUnits_Value);
            this.rowSetPressureUnits.MinHeight = 21;
            // 
            // cellSetPressureUnits_Prompt
            // 
            this.cellSetPressureUnits_Prompt.CanBeCurrent = false;
            this.cellSetPressureUnits_Prompt.Tag = "cellSetPressureUnits_Prompt";
            this.cellSetPressureUnits_Prompt.Value = "Unit for set pressure";
            this.cellSetPressureUnits_Prompt.Initialize("column1");
            // 
            // cellSetPressureUnits_Value
            // 
            this.cellSetPressureUnits_Value.Initialize("column2");
            // 
            // rowSatSteamUnits
            // 
            this.rowSatSteamUnits.BackColor = System.Drawing.SystemColors.Window;
            this.rowSatSteamUnits.Cells.Add(this.cellMassFlowUnits_Prompt);
            this.rowSatSteamUnits.Cells.Add(this.cellMassFlowUnits_Value);
            this.rowSatSteamUnits.MinHeight = 21;
            // 
            // cellMassFlowUnits_Prompt
            // 
            this.cellMassFlowUnits_Prompt.CanBeCurrent = false;
            this.cellMassFlowUnits_Prompt.Tag = "cellMassFlowUnits_Prompt";
            this.cellMassFlowUnits_Prompt.Value = "Unit for massflow";
            this.cellMassFlowUnits_Prompt.Initialize("column1");
            // 
            // cellMassFlowUnits_Value
            // 
            this.cellMassFlowUnits_Value.Initialize("column2");
            // 
            // rowGasUnits
            // 
            this.rowGasUnits.BackColor = System.Drawing.SystemColors.Window;
            this.rowGasUnits.Cells.Add(this.cellVolumeFlowUnits_Prompt);
            this.rowGasUnits.Cells.Add(this.cellVolumeFlowUnits_Value);
            this.rowGasUnits.MinHeight = 21;
            // 
            // cellVolumeFlowUnits_Prompt
            // 
            this.cellVolumeFlowUnits_Prompt.CanBeCurrent = false;
            this.cellVolumeFlowUnits_Prompt.Tag = "cellVolumeFlowUnits_Prompt";
            this.cellVolumeFlowUnits_Prompt.Value = "Unit for volume flow";
            this.cellVolumeFlowUnits_Prompt.Initialize("column1");
            // 
            // cellVolumeFlowUnits_Value
            // 
            this.cellVolumeFlowUnits_Value.Initialize("column2");
            // 
            // valueRow2
            // 
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Cells.Add(this.cellSetPressureUnits_PromptASME);
            this.valueRow2.Cells.Add(this.cellSetPressureUnits_ValueASME);
            this.valueRow2.Height = 21;
            // 
            // cellSetPressureUnits_PromptASME
            // 
            this.cellSetPressureUnits_PromptASME.CanBeCurrent = false;
            this.cellSetPressureUnits_PromptASME.Value = "Unit for set pressure (ASMEVIII)";
            this.cellSetPressureUnits_PromptASME.Initialize("column1");
            // 
            // cellSetPressureUnits_ValueASME
            // 
            this.cellSetPressureUnits_ValueASME.Initialize("column2");
            // 
            // valueRow3
            // 
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellMassFlowUnits_PromptASME);
            this.valueRow3.Cells.Add(this.cellMassFlowUnits_ValueASME);
            this.valueRow3.Height = 21;
            // 
            // cellMassFlowUnits_PromptASME
            // 
            this.cellMassFlowUnits_PromptASME.CanBeCurrent = false;
            this.cellMassFlowUnits_PromptASME.Value = "Unit for massflow (ASMEVIII)";
            this.cellMassFlowUnits_PromptASME.Initialize("column1");
            // 
            // cellMassFlowUnits_ValueASME
            // 
            this.cellMassFlowUnits_ValueASME.Initialize("column2");
            // 
            // valueRow1
            // 
            this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow1.Cells.Add(this.cellVolumeFlowUnits_PromptASME);
            this.valueRow1.Cells.Add(this.cellVolumeFlowUnits_ValueASME);
            this.valueRow1.Height = 21;
            // 
            // cellVolumeFlowUnits_PromptASME
            // 
            this.cellVolumeFlowUnits_PromptASME.CanBeCurrent = false;
            this.cellVolumeFlowUnits_PromptASME.Value = "Unit for volume flow (ASMEVIII)";
            this.cellVolumeFlowUnits_PromptASME.Initialize("column1");
            // 
            // cellVolumeFlowUnits_ValueASME
            // 
            this.cellVolumeFlowUnits_ValueASME.Initialize("column2");
            // 
            // valueRow4
            // 
            this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow4.Cells.Add(this.cellStandardVolumeFlowUnits_PromptASME);
            this.valueRow4.Cells.Add(this.cellStandardVolumeFlowUnits_ValueASME);
            this.valueRow4.Height = 21;
            // 
            // cellStandardVolumeFlowUnits_PromptASME
            // 
            this.cellStandardVolumeFlowUnits_PromptASME.CanBeCurrent = false;
            this.cellStandardVolumeFlowUnits_PromptASME.Value = "Unit for standard volume flow (ASMEVIII)";
            this.cellStandardVolumeFlowUnits_PromptASME.Initialize("column1");
            // 
            // cellStandardVolumeFlowUnits_ValueASME
            // 
            this.cellStandardVolumeFlowUnits_ValueASME.Initialize("column2");
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(11, 160);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 24);
            this.panel1.TabIndex = 1;
            // 
            // gridRanges
            // 
            this.gridRanges.BackColor = System.Drawing.SystemColors.Control;
            this.gridRanges.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridRanges.Columns.Add(this.columnFrom);
            this.gridRanges.Columns.Add(this.columnTo);
            this.gridRanges.Columns.Add(this.columnStep);
            this.gridRanges.DataRowTemplate = this.dataRowTemplate1;
            this.gridRanges.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridRanges.FixedColumnSplitter.Visible = false;
            this.gridRanges.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridRanges.Location = new System.Drawing.Point(11, 184);
            this.gridRanges.Margin = new System.Windows.Forms.Padding(0);
            this.gridRanges.Name = "gridRanges";
            this.gridRanges.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
            this.gridRanges.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridRanges.Size = new System.Drawing.Size(495, 176);
            this.gridRanges.SynchronizeDetailGrids = false;
            this.gridRanges.TabIndex = 2;
            this.gridRanges.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            // 
            // columnFrom
            // 
            this.columnFrom.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnFrom.Title = "From";
            this.columnFrom.VisibleIndex = 0;
            this.columnFrom.Width = 150;
            this.columnFrom.Initialize("column1", typeof(double));
            // 
            // columnTo
            // 
            this.columnTo.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnTo.Title = "To";
            this.columnTo.VisibleIndex = 1;
            this.columnTo.Width = 150;
            this.columnTo.Initialize("column2", typeof(double));
            // 
            // columnStep
            // 
            this.columnStep.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnStep.Title = "Step";
            this.columnStep.VisibleIndex = 2;
            this.columnStep.Width = 150;
            this.columnStep.Initialize("column3", typeof(double));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.MaxHeight = 21;
            this.dataRowTemplate1.MinHeight = 21;
            this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.FormatSpecifier = "";
            this.validationProvider1.SetValidationExpression(this.celldataRowTemplate1column1, this.dataTypeCriterion1);
            this.celldataRowTemplate1column1.Initialize("column1");
            // 
            // celldataRowTemplate1column2
            // 
            this.celldataRowTemplate1column2.FormatSpecifier = "";
            this.validationProvider1.SetValidationExpression(this.celldataRowTemplate1column2, this.dataTypeCriterion2);
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // celldataRowTemplate1column3
            // 
            this.validationProvider1.SetValidationExpression(this.celldataRowTemplate1column3, this.dataTypeCriterion3);
            this.celldataRowTemplate1column3.Initialize("column3");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
            this.columnManagerRow1.MinHeight = 21;
            this.columnManagerRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellcolumnManagerRow1column1.Tag = "cellcolumnManagerRow1column1";
            this.cellcolumnManagerRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellcolumnManagerRow1column1.Initialize("column1");
            // 
            // cellcolumnManagerRow1column2
            // 
            this.cellcolumnManagerRow1column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellcolumnManagerRow1column2.Tag = "cellcolumnManagerRow1column2";
            this.cellcolumnManagerRow1column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellcolumnManagerRow1column2.Initialize("column2");
            // 
            // cellcolumnManagerRow1column3
            // 
            this.cellcolumnManagerRow1column3.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellcolumnManagerRow1column3.Tag = "cellcolumnManagerRow1column3";
            this.cellcolumnManagerRow1column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellcolumnManagerRow1column3.Initialize("column3");
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCalculate.Location = new System.Drawing.Point(435, 410);
            this.buttonCalculate.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(75, 23);
            this.buttonCalculate.TabIndex = 0;
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(520, 410);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panelFileName
            // 
            this.panelFileName.Controls.Add(this.tableLayoutPanel1);
            this.panelFileName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFileName.Location = new System.Drawing.Point(11, 360);
            this.panelFileName.Margin = new System.Windows.Forms.Padding(0);
            this.panelFileName.Name = "panelFileName";
            this.panelFileName.Size = new System.Drawing.Size(584, 37);
            this.panelFileName.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxFileName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelChooseFileName, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(584, 37);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFileName.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxFileName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxFileName.Location = new System.Drawing.Point(6, 6);
            this.textBoxFileName.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxFileName.Multiline = true;
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.ReadOnly = true;
            this.textBoxFileName.ShortcutsEnabled = false;
            this.textBoxFileName.Size = new System.Drawing.Size(472, 25);
            this.textBoxFileName.TabIndex = 1;
            // 
            // panelChooseFileName
            // 
            this.panelChooseFileName.Controls.Add(this.buttonFileName);
            this.panelChooseFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChooseFileName.Location = new System.Drawing.Point(484, 0);
            this.panelChooseFileName.Margin = new System.Windows.Forms.Padding(0);
            this.panelChooseFileName.Name = "panelChooseFileName";
            this.panelChooseFileName.Size = new System.Drawing.Size(100, 37);
            this.panelChooseFileName.TabIndex = 2;
            // 
            // buttonFileName
            // 
            this.buttonFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFileName.Location = new System.Drawing.Point(25, 6);
            this.buttonFileName.Name = "buttonFileName";
            this.buttonFileName.Size = new System.Drawing.Size(75, 23);
            this.buttonFileName.TabIndex = 2;
            this.buttonFileName.Text = "File...";
            this.buttonFileName.UseVisualStyleBackColor = true;
            this.buttonFileName.Click += new System.EventHandler(this.buttonFileName_Click);
            // 
            // buttonAddRange
            // 
            this.buttonAddRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddRange.Location = new System.Drawing.Point(520, 183);
            this.buttonAddRange.Name = "buttonAddRange";
            this.buttonAddRange.Size = new System.Drawing.Size(75, 23);
            this.buttonAddRange.TabIndex = 1;
            this.buttonAddRange.Text = "Add";
            this.buttonAddRange.UseVisualStyleBackColor = true;
            this.buttonAddRange.Click += new System.EventHandler(this.buttonAddRange_Click);
            // 
            // buttonRemoveRange
            // 
            this.buttonRemoveRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveRange.Location = new System.Drawing.Point(520, 213);
            this.buttonRemoveRange.Name = "buttonRemoveRange";
            this.buttonRemoveRange.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveRange.TabIndex = 0;
            this.buttonRemoveRange.Text = "Remove";
            this.buttonRemoveRange.UseVisualStyleBackColor = true;
            this.buttonRemoveRange.Click += new System.EventHandler(this.buttonRemoveRange_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "cvs";
            this.saveFileDialog.Filter = "CVS files |*.csv| All files |*.*";
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.SupportMultiDottedExtensions = true;
            // 
            // backgroundWorkerReport
            // 
            this.backgroundWorkerReport.WorkerReportsProgress = true;
            this.backgroundWorkerReport.WorkerSupportsCancellation = true;
            this.backgroundWorkerReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerReport_DoWork);
            this.backgroundWorkerReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerReport_RunWorkerCompleted);
            this.backgroundWorkerReport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerReport_ProgressChanged);
            // 
            // validationProvider1
            // 
            this.validationProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider1.Icon")));
            ((Xceed.Validation.ValidationCriterion)(this.dataTypeCriterion1)).CaseSensitive = false;
            ((Xceed.Validation.ValidationCriterion)(this.dataTypeCriterion1)).CriterionName = "celldataRowTemplate1column1 Criterion";
            dataTypeCriterion1.DataType = Xceed.Validation.ValidationDataType.Double;
            dataTypeCriterion1.RequiredField = true;
            ((Xceed.Validation.ValidationCriterion)(this.dataTypeCriterion1)).Trim = true;
            ((Xceed.Validation.ValidationCriterion)(this.dataTypeCriterion2)).CaseSensitive = false;
            ((Xceed.Validation.ValidationCriterion)(this.dataTypeCriterion2)).CriterionName = "celldataRowTemplate1column2 Criterion";
            dataTypeCriterion2.DataType = Xceed.Validation.ValidationDataType.Double;
            dataTypeCriterion2.RequiredField = true;
            ((Xceed.Validation.ValidationCriterion)(this.dataTypeCriterion2)).Trim = true;
            ((Xceed.Validation.ValidationCriterion)(this.dataTypeCriterion3)).CaseSensitive = false;
            ((Xceed.Validation.ValidationCriterion)(this.dataTypeCriterion3)).CriterionName = "celldataRowTemplate1column3 Criterion";
            dataTypeCriterion3.DataType = Xceed.Validation.ValidationDataType.Double;
            dataTypeCriterion3.RequiredField = true;
            ((Xceed.Validation.ValidationCriterion)(this.dataTypeCriterion3)).Trim = true;
            // 
            // FormValveCapacityTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 447);
            this.Controls.Add(this.buttonRemoveRange);
            this.Controls.Add(this.buttonAddRange);
            this.Controls.Add(this.gridRanges);
            this.Controls.Add(this.panelFileName);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCalculate);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gridUnits);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormValveCapacityTable";
            this.Padding = new System.Windows.Forms.Padding(11, 11, 11, 50);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Capacity table";
            ((System.ComponentModel.ISupportInitialize)(this.gridUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUnitsDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUnitsColumnManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSetPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSatSteamUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowGasUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panelFileName.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelChooseFileName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
