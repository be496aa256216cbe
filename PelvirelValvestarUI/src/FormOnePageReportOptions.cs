/*
 * Shows a two-grid dialog that collects report settings (language, units system, template, output,
 * two check boxes) and header fields, then builds a one-page report preview from them. The
 * constructor sets the localized labels and captures the current profile, sizing and selected
 * valve. Load replaces some of those labels and calls populateForm, which fills the combos, check
 * boxes and order code and sizes both grids. The OK handler reads every cell into an
 * OnePageReportParameters, passes it to OnePageReportController.Initialize and then runs
 * PreviewReport on the UI thread. Progress reported through backgroundWorkerReport drives the main
 * form's progress panel, and the value 100 resets it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;
using CoreUtils = Pelvirel.Valvestar.Core.Utils;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Dialog that collects language, units, template, output and header data, then hands them to
    /// OnePageReportController for a preview.
    /// </summary>
    public class FormOnePageReportOptions : Form
    {
        /// <summary>
        /// Supplies the units info in the OK handler, looked up by the units system chosen in the
        /// combo.
        /// </summary>
        private Profile _profile;
        /// <summary>
        /// Provides the Standard used to preselect the units combo and the ParentProject passed to
        /// the report; populateForm and the OK handler both read it.
        /// </summary>
        private Sizing _currentSizing;
        /// <summary>
        /// May be null; it is passed as is both to GetValve_OrderCode and to the report parameters.
        /// </summary>
        private Valve _currentValve;
        private IContainer components;
        private Panel panel4;
        private Panel panel3;
        private Panel panel72;
        private Panel panel2;
        private Button buttonCancel;
        private Button buttonOK;
        private GridControl gridControlGeneral;
        private DataRow dataRowTemplate1;
        private GroupByRow groupByRow1;
        private Column column1;
        private Column column2;
        private DataCell celldataRowTemplate1column1;
        private DataCell celldataRowTemplate1column2;
        private ValueRow valueRow1;
        private ValueCell cellvalueRow1column1;
        private ValueCell cellLanguage;
        private ValueRow valueRow2;
        private ValueCell cellvalueRow2column1;
        private ValueCell cellUnitsSystem;
        private ValueRow valueRow3;
        private ValueCell cellvalueRow3column1;
        private ValueCell cellTemplate;
        private ValueRow valueRow4;
        private ValueCell cellvalueRow4column1;
        private ValueCell cellOutput;
        private Panel panel5;
        private BackgroundWorker backgroundWorkerReport;
        private ValueRow valueRow5;
        private ValueCell cellvalueRow5column1;
        private ValueCell cellCheckResetUnits;
        private GridControl gridControlData;
        private Column column3;
        private Column column4;
        private DataRow dataRow1;
        private DataCell dataCell1;
        private DataCell dataCell2;
        private GroupByRow groupByRow2;
        private ValueRow valueRow6;
        private ValueCell valueCell1;
        private ValueCell cellOrderNo;
        private ValueRow valueRow7;
        private ValueCell valueCell3;
        private ValueCell cellSerialNo;
        private ValueRow valueRow8;
        private ValueCell valueCell5;
        private ValueCell cellCustomizedNo;
        private ValueRow valueRow9;
        private ValueCell valueCell7;
        private ValueCell cellCustomerNo;
        private ValueRow valueRow10;
        private ValueCell valueCell9;
        private ValueCell cellOrderCode;
        private Panel panel6;
        private ValueRow valueRow11;
        private ValueCell cellvalueRow11column1;
        private ValueCell cellRemark;
        private ValueRow valueRow12;
        private ValueCell cellvalueRow12column1;
        private ValueCell cellCheckMinimizeExport;

        /// <summary>
        /// Label texts are taken from resources under "FormOnePageReportOptions" keys; the Load
        /// handler later overwrites five row labels and both button texts with other keys.
        /// </summary>
        public FormOnePageReportOptions()
        {
            InitializeComponent();

            Text = CoreUtils.GetResourceString("FormOnePageReportOptions");
            cellvalueRow1column1.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.cellvalueRow1column1");
            cellvalueRow2column1.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.cellvalueRow2column1");
            cellvalueRow5column1.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.cellvalueRow5column1");
            cellvalueRow3column1.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.cellvalueRow3column1");
            cellvalueRow4column1.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.cellvalueRow4column1");
            groupByRow1.NoGroupText = CoreUtils.GetResourceString("FormOnePageReportOptions.groupByRow1");
            valueCell1.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.valueCell1");
            valueCell3.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.valueCell3");
            valueCell5.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.valueCell5");
            valueCell7.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.valueCell7");
            valueCell9.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.valueCell9");
            cellvalueRow11column1.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.cellvalueRow11column1");
            cellvalueRow12column1.Value = CoreUtils.GetResourceString("FormOnePageReportOptions.MinimizeExport");
            groupByRow2.NoGroupText = CoreUtils.GetResourceString("FormOnePageReportOptions.groupByRow2");
            buttonCancel.Text = CoreUtils.GetResourceString("ButtonCancel");
            buttonOK.Text = CoreUtils.GetResourceString("ButtonOk");

            // Captured once here, so later changes to the global selection do not affect this
            // dialog. _currentValve is null when the selected item is not a Valve.
            _profile = Profile.CurrentProfile;
            _currentSizing = Sizing.CurrentSizing;
            _currentValve = ProjectController.Instance.SelectedItem as Valve;
        }

        /// <summary>
        /// Fills the combos and check boxes with their defaults and sizes both grids. It is called
        /// from Load, after the cells have been built.
        /// </summary>
        private void populateForm()
        {
            #region Language
                // One combo instance serves as both editor and viewer, so the cell shows the
                // language display name even when it is not being edited.
                GridComboBox languageCombo = new GridComboBox();
            cellLanguage.CellEditor = languageCombo;
            cellLanguage.CellViewer = languageCombo;
            // The order of this array fixes the combo index of each language, and the OK handler
            // depends on that order when mapping the selected index back to a language code.
            Array languages = Utils.GetLanguages();
            int index;
            foreach (object language in languages)
            {
                int languageCode = Convert.ToInt32(language);
                // For language code 2070 the display name comes from culture 1046. The comparison
                // with the current culture still uses the original code.
                int cultureCode = languageCode;
                if ((int)Language.Portuguese == languageCode)
                    cultureCode = 1046;   // for Portugal
                index = languageCombo.Items.Add(new System.Globalization.CultureInfo(cultureCode).DisplayName);
                // Only the language matching the current culture's LCID is preselected. If none
                // matches, the cell stays empty.
                if (languageCode == System.Globalization.CultureInfo.CurrentCulture.LCID)
                {
                    languageCombo.SelectedIndex = index;
                    cellLanguage.Value = languageCombo.Items[index];
                }
            }
            #endregion

            #region Units
                // Fills the units combo from the UnitsByStandard type; the value read back in OK
                // indexes _profile.Options.UnitsInfo.
                Utils.SetupGridCellCombo(cellUnitsSystem, typeof(UnitsByStandard));
            // Preselects the units entry whose name matches the sizing's Standard. This
            // dereferences _currentSizing, so the form needs a current sizing to load.
            Utils.SelectComboboxItemByUnitName(cellUnitsSystem, _currentSizing.Standard.ToString());
            #endregion

            #region Template
            // The template combo is built from OnePageReportTypes, and the item with id 2 is
            // preselected.
            Utils.SetupGridCellCombo(cellTemplate, typeof(OnePageReportTypes));
            Utils.SelectComboboxItemById(cellTemplate, 2);

            // Hooked only after the preselection above, so setting the default does not go through
            // this handler; it is called by hand further down instead.
            cellTemplate.ValueChanged += new EventHandler(cellTemplate_ValueChanged);
            #endregion
            #region Output
                // Output starts at the item with id 0 of ReportOutputTypes.
                Utils.SetupGridCellCombo(cellOutput, typeof(ReportOutputTypes));
            Utils.SelectComboboxItemById(cellOutput, 0);
            #endregion
            // Both check boxes start unchecked; their states are read with IsCellChecked when OK
            // is clicked.
            Utils.SetupCheckBoxCell(cellCheckResetUnits, false);
            Utils.SetupCheckBoxCell(cellCheckMinimizeExport, false);

            cellTemplate_ValueChanged(null, null);


            #region Resize the gridControlGeneral columns to fit the control size
                // Resize does not fire on first load, so the shared handler is called once for
                // each grid.
                gridControlData_Resize(gridControlGeneral, null);
            #endregion

            #region Resize the gridControlData columns to fit the control size
                gridControlData_Resize(gridControlData, null);
            #endregion

            // Focus goes to the header-data grid, which is docked above the settings grid.
            gridControlData.Focus();

            #region Order Code
                // The order code starts with the valve's value and stays editable before OK.
                cellOrderCode.Value = OnePageReportController.GetValve_OrderCode(_currentValve);
            #endregion
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so the dialog also closes through that when shown
        /// modally.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync is called only while the worker is busy. It needs
            // WorkerSupportsCancellation, which is set in InitializeComponent.
            if (backgroundWorkerReport.IsBusy)
            {
                backgroundWorkerReport.CancelAsync();
            }
            Close();
            // Reassigns the selected item to itself, so whatever its setter triggers runs again
            // once the dialog has closed.
            ProjectController.Instance.SelectedItem = ProjectController.Instance.SelectedItem;
        }

        /// <summary>
        /// The button's DialogResult is OK, so a modal dialog closes after this handler unless
        /// DialogResult is reset to None, as the language check does.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Without a selected language the dialog stays open so one can be picked.
            if (((GridComboBox)cellLanguage.CellEditor).SelectedIndex < 0)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // The handler unhooks itself and disables OK before any work, so a second click cannot
            // start a second report.
            buttonOK.Click -= buttonOK_Click;
            buttonOK.Enabled = false;

            // With no current sizing, OK only disables the button and builds no report.
            if (_currentSizing != null)
            {
                #region EditParameters
                // Units and template are read through the cell editor as a ComboBox, while output
                // is read by a helper that takes the cell itself.
                UnitsByStandard currentUnits = Utils.GetSelectedValueFromCombo<UnitsByStandard>(cellUnitsSystem.CellEditor as ComboBox);
                ReportOutputTypes reportOutput = Utils.GetSelectedEnumItemFromCellCombo<ReportOutputTypes>(cellOutput);
                OnePageReportTypes selectedTemplate = Utils.GetSelectedValueFromCombo<OnePageReportTypes>(cellTemplate.CellEditor as ComboBox);

                Array languageArray = Utils.GetLanguages();
                // The language ID is looked up by combo position, so the combo items must stay in
                // the same order as Utils.GetLanguages(), one item per language, as populateForm
                // adds them. A SelectedIndex of -1 would be outside the array, so a language must
                // be selected.
                int selectedLanguageID = Convert.ToInt32(languageArray.GetValue(((GridComboBox)cellLanguage.CellEditor).SelectedIndex));

                // Restores the global current sizing to the one captured in the constructor, so
                // the report uses the sizing the dialog was opened for.
                Sizing.CurrentSizing = _currentSizing;

                // Each header field turns a null cell value into an empty string, so a field left
                // untouched, such as Order No, reaches the report as "" and not as null.
                OnePageReportController.Initialize(
                new OnePageReportParameters(selectedLanguageID, reportOutput, 
                _currentSizing.ParentProject, _currentValve,
                _profile.Options.UnitsInfo[currentUnits],
                Utils.IsCellChecked(cellCheckResetUnits),
                Utils.IsCellChecked(cellCheckMinimizeExport),
                selectedTemplate)
                {
                    OrderNo = cellOrderNo.Value == null ? "" : (cellOrderNo.Value).ToString(),
                    SerialNo = cellSerialNo.Value == null ? "" : (cellSerialNo.Value).ToString(),
                    CustomizedNo = cellCustomizedNo.Value == null ? "" : (cellCustomizedNo.Value).ToString(),
                    CustomerNo = cellCustomerNo.Value == null ? "" : (cellCustomerNo.Value).ToString(),
                    PELVIRELOrderCode = cellOrderCode.Value == null ? "" : (cellOrderCode.Value).ToString(),
                    Remark = cellRemark.Value == null ? "" : (cellRemark.Value).ToString()
                }
                );

                // Progress goes to 50 and queued messages are pumped, so the main form's progress
                // panel can repaint before PreviewReport runs on this thread. DoEvents is called
                // only when a message loop is running.
                backgroundWorkerReport.ReportProgress(50);
                if (Application.MessageLoop)
                {
                    Application.DoEvents();
                }

                // Runs on the UI thread, so the dialog and main form do not process input until
                // the preview returns.
                OnePageReportController.PreviewReport();

                // Reporting 100 makes the ProgressChanged handler reset the main form's status and
                // progress panels.
                backgroundWorkerReport.ReportProgress(100);
                // The same self-assignment as in Cancel, done after the preview has been built.
                ProjectController.Instance.SelectedItem = ProjectController.Instance.SelectedItem;
                #endregion
            }
        }

        /// <summary>
        /// Called before the form first shows; populateForm needs the grid cells that
        /// InitializeComponent built in the constructor.
        /// </summary>
        private void FormReportOptions_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so these "FormReportOptions" strings replace the labels
            // the constructor set for the same rows.
            cellvalueRow1column1.Value = CoreUtils.GetResourceString("FormReportOptions.cellvalueRow1column1");
            cellvalueRow2column1.Value = CoreUtils.GetResourceString("FormReportOptions.cellvalueRow2column1");
            cellvalueRow5column1.Value = CoreUtils.GetResourceString("FormReportOptions.cellvalueRow5column1");
            cellvalueRow3column1.Value = CoreUtils.GetResourceString("FormReportOptions.cellvalueRow3column1");
            cellvalueRow4column1.Value = CoreUtils.GetResourceString("FormReportOptions.cellvalueRow4column1");
            buttonCancel.Text = CoreUtils.GetResourceString("ButtonCancel");
            buttonOK.Text = CoreUtils.GetResourceString("ButtonOk");
            populateForm();
        }

        #region BackgroundWorker Events
        #region backgroundWorkerReport_ProgressChanged
        /// <summary>
        /// Sets the main form's progress bar to the reported percentage; at 100 it also runs the
        /// completion reset.
        /// </summary>
        private void backgroundWorkerReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The main form is found by name. Progress is skipped when it is not open or already
            // disposed.
            FormMain formMain = Application.OpenForms["FormMain"] as FormMain;
            if (formMain != null && !formMain.IsDisposed)
            {
                formMain.updateProgressPanel.Value = e.ProgressPercentage;
            }

            if (e.ProgressPercentage == 100)
            {
                // Null event arguments are passed here, so the completed handler must not read e.
                backgroundWorkerReport_RunWorkerCompleted(sender, null);
            }
        }
        #endregion
        #region backgroundWorkerReport_RunWorkerCompleted
        /// <summary>
        /// Clears the main form's status text and sets its progress bar back to 0. It reads only
        /// sender, so it also works when called with null arguments.
        /// </summary>
        private void backgroundWorkerReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FormMain formMain = Application.OpenForms["FormMain"] as FormMain;
            if (formMain != null && !formMain.IsDisposed)
            {
                (formMain.statusPanel).Text = "";
                formMain.updateProgressPanel.Value = 0;
            }
        }
        #endregion
        #endregion

        private void cellTemplate_ValueChanged(object sender, EventArgs e)
        {
            OnePageReportTypes selectedTemplate = Utils.GetSelectedValueFromCombo<OnePageReportTypes>(cellTemplate.CellEditor as ComboBox);

        }

        /// <summary>
        /// Attached to the Resize event of both grids and called directly from populateForm, so it
        /// acts on whichever GridControl arrives as sender.
        /// </summary>
        private void gridControlData_Resize(object sender, EventArgs e)
        {

            Utils.ResizeGridColumns(sender as GridControl, 1, false);
        }

        /// <summary>
        /// Disposes the designer container when one exists, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two grids, header data on top and settings below, each with a label column and a
        /// value column; every header row pairs a label cell in column1 with an editable cell in
        /// column2. Settings rows are added in the order language, units, reset units, template,
        /// output, minimize export. Both grids are docked to the top with spacer panels between
        /// them and the OK and Cancel panel at the bottom. The worker is set to report progress,
        /// which ReportProgress requires, and to support cancellation, which CancelAsync requires.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel72 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridControlGeneral = new Xceed.Grid.GridControl();
            this.column1 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellLanguage = new Xceed.Grid.ValueCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
            this.cellUnitsSystem = new Xceed.Grid.ValueCell();
            this.valueRow5 = new Xceed.Grid.ValueRow();
            this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
            this.cellCheckResetUnits = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
            this.cellTemplate = new Xceed.Grid.ValueCell();
            this.valueRow4 = new Xceed.Grid.ValueRow();
            this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
            this.cellOutput = new Xceed.Grid.ValueCell();
            this.panel6 = new System.Windows.Forms.Panel();
            this.gridControlData = new Xceed.Grid.GridControl();
            this.column3 = new Xceed.Grid.Column();
            this.column4 = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.valueRow6 = new Xceed.Grid.ValueRow();
            this.valueCell1 = new Xceed.Grid.ValueCell();
            this.cellOrderNo = new Xceed.Grid.ValueCell();
            this.valueRow7 = new Xceed.Grid.ValueRow();
            this.valueCell3 = new Xceed.Grid.ValueCell();
            this.cellSerialNo = new Xceed.Grid.ValueCell();
            this.valueRow8 = new Xceed.Grid.ValueRow();
            this.valueCell5 = new Xceed.Grid.ValueCell();
            this.cellCustomizedNo = new Xceed.Grid.ValueCell();
            this.valueRow9 = new Xceed.Grid.ValueRow();
            this.valueCell7 = new Xceed.Grid.ValueCell();
            this.cellCustomerNo = new Xceed.Grid.ValueCell();
            this.valueRow10 = new Xceed.Grid.ValueRow();
            this.valueCell9 = new Xceed.Grid.ValueCell();
            this.cellOrderCode = new Xceed.Grid.ValueCell();
            this.valueRow11 = new Xceed.Grid.ValueRow();
            this.cellvalueRow11column1 = new Xceed.Grid.ValueCell();
            this.cellRemark = new Xceed.Grid.ValueCell();
            this.panel5 = new System.Windows.Forms.Panel();
            this.backgroundWorkerReport = new System.ComponentModel.BackgroundWorker();
            this.valueRow12 = new Xceed.Grid.ValueRow();
            this.cellvalueRow12column1 = new Xceed.Grid.ValueCell();
            this.cellCheckMinimizeExport = new Xceed.Grid.ValueCell();
            this.panel72.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gridControlGeneral.BeginInit();
            this.dataRowTemplate1.BeginInit();
            this.valueRow1.BeginInit();
            this.valueRow2.BeginInit();
            this.valueRow5.BeginInit();
            this.valueRow3.BeginInit();
            this.valueRow4.BeginInit();
            this.gridControlData.BeginInit();
            this.dataRow1.BeginInit();
            this.valueRow6.BeginInit();
            this.valueRow7.BeginInit();
            this.valueRow8.BeginInit();
            this.valueRow9.BeginInit();
            this.valueRow10.BeginInit();
            this.valueRow11.BeginInit();
            this.valueRow12.BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(11, 384);
            this.panel4.TabIndex = 40;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(701, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(11, 384);
            this.panel3.TabIndex = 39;
            // 
            // panel72
            // 
            this.panel72.Controls.Add(this.buttonCancel);
            this.panel72.Controls.Add(this.buttonOK);
            this.panel72.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel72.Location = new System.Drawing.Point(11, 340);
            this.panel72.Name = "panel72";
            this.panel72.Size = new System.Drawing.Size(690, 44);
            this.panel72.TabIndex = 72;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(611, 11);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(77, 22);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(523, 11);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(77, 22);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControlGeneral);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.gridControlData);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(11, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(690, 340);
            this.panel2.TabIndex = 73;
            // 
            // gridControlGeneral
            // 
            this.gridControlGeneral.Columns.Add(this.column1);
            this.gridControlGeneral.Columns.Add(this.column2);
            this.gridControlGeneral.DataRowTemplate = this.dataRowTemplate1;
            this.gridControlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlGeneral.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow1);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow2);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow5);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow3);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow4);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow12);
            this.gridControlGeneral.Location = new System.Drawing.Point(0, 180);
            this.gridControlGeneral.Name = "gridControlGeneral";
            this.gridControlGeneral.RowSelectorPane.Visible = false;
            this.gridControlGeneral.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
            this.gridControlGeneral.SingleClickEdit = true;
            this.gridControlGeneral.Size = new System.Drawing.Size(690, 158);
            this.gridControlGeneral.TabIndex = 0;
            this.gridControlGeneral.Resize += new System.EventHandler(this.gridControlData_Resize);
            // 
            // column1
            // 
            this.column1.Initialize("column1", typeof(string));
            this.column1.VisibleIndex = 0;
            this.column1.Width = 250;
            // 
            // column2
            // 
            this.column2.Initialize("column2", typeof(string));
            this.column2.VisibleIndex = 1;
            this.column2.Width = 313;
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Height = 22;
            this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("column1");
            // 
            // celldataRowTemplate1column2
            // 
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Settings";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow1
            // 
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellLanguage);
            this.valueRow1.Height = 22;
            this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.Initialize("column1");
            this.cellvalueRow1column1.Tag = "cellvalueRow1column1";
            this.cellvalueRow1column1.Value = "Language";
            // 
            // cellLanguage
            // 
            this.cellLanguage.Initialize("column2");
            // 
            // valueRow2
            // 
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Cells.Add(this.cellUnitsSystem);
            this.valueRow2.Height = 22;
            this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow2column1
            // 
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.Initialize("column1");
            this.cellvalueRow2column1.Tag = "cellvalueRow2column1";
            this.cellvalueRow2column1.Value = "Units system";
            // 
            // cellUnitsSystem
            // 
            this.cellUnitsSystem.Initialize("column2");
            // 
            // valueRow5
            // 
            this.valueRow5.Cells.Add(this.cellvalueRow5column1);
            this.valueRow5.Cells.Add(this.cellCheckResetUnits);
            this.valueRow5.Height = 22;
            this.valueRow5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow5column1
            // 
            this.cellvalueRow5column1.CanBeCurrent = false;
            this.cellvalueRow5column1.Initialize("column1");
            this.cellvalueRow5column1.Tag = "cellvalueRow5column1";
            this.cellvalueRow5column1.Value = "Reset units to selected system";
            // 
            // cellCheckResetUnits
            // 
            this.cellCheckResetUnits.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellCheckResetUnits.Initialize("column2");
            // 
            // valueRow3
            // 
            this.valueRow3.Cells.Add(this.cellvalueRow3column1);
            this.valueRow3.Cells.Add(this.cellTemplate);
            this.valueRow3.Height = 22;
            this.valueRow3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow3column1
            // 
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.Initialize("column1");
            this.cellvalueRow3column1.Tag = "cellvalueRow3column1";
            this.cellvalueRow3column1.Value = "Template";
            // 
            // cellTemplate
            // 
            this.cellTemplate.Initialize("column2");
            // 
            // valueRow4
            // 
            this.valueRow4.Cells.Add(this.cellvalueRow4column1);
            this.valueRow4.Cells.Add(this.cellOutput);
            this.valueRow4.Height = 22;
            this.valueRow4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow4column1
            // 
            this.cellvalueRow4column1.CanBeCurrent = false;
            this.cellvalueRow4column1.Initialize("column1");
            this.cellvalueRow4column1.Tag = "cellvalueRow4column1";
            this.cellvalueRow4column1.Value = "Output to";
            // 
            // cellOutput
            // 
            this.cellOutput.Initialize("column2");
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 169);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(690, 11);
            this.panel6.TabIndex = 40;
            // 
            // gridControlData
            // 
            this.gridControlData.Columns.Add(this.column3);
            this.gridControlData.Columns.Add(this.column4);
            this.gridControlData.DataRowTemplate = this.dataRow1;
            this.gridControlData.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlData.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControlData.HeaderRows.Add(this.valueRow6);
            this.gridControlData.HeaderRows.Add(this.valueRow7);
            this.gridControlData.HeaderRows.Add(this.valueRow8);
            this.gridControlData.HeaderRows.Add(this.valueRow9);
            this.gridControlData.HeaderRows.Add(this.valueRow10);
            this.gridControlData.HeaderRows.Add(this.valueRow11);
            this.gridControlData.Location = new System.Drawing.Point(0, 11);
            this.gridControlData.Name = "gridControlData";
            this.gridControlData.RowSelectorPane.Visible = false;
            this.gridControlData.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
            this.gridControlData.SingleClickEdit = true;
            this.gridControlData.Size = new System.Drawing.Size(690, 158);
            this.gridControlData.TabIndex = 41;
            this.gridControlData.Resize += new System.EventHandler(this.gridControlData_Resize);
            // 
            // column3
            // 
            this.column3.Initialize("column1", typeof(string));
            this.column3.VisibleIndex = 0;
            this.column3.Width = 250;
            // 
            // column4
            // 
            this.column4.Initialize("column2", typeof(string));
            this.column4.VisibleIndex = 1;
            this.column4.Width = 313;
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.dataCell1);
            this.dataRow1.Cells.Add(this.dataCell2);
            this.dataRow1.Height = 22;
            this.dataRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // dataCell1
            // 
            this.dataCell1.Initialize("column1");
            // 
            // dataCell2
            // 
            this.dataCell2.Initialize("column2");
            // 
            // groupByRow2
            // 
            this.groupByRow2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow2.Height = 22;
            this.groupByRow2.NoGroupText = "Header data";
            this.groupByRow2.Tag = "groupByRow2";
            // 
            // valueRow6
            // 
            this.valueRow6.Cells.Add(this.valueCell1);
            this.valueRow6.Cells.Add(this.cellOrderNo);
            this.valueRow6.Height = 22;
            this.valueRow6.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell1
            // 
            this.valueCell1.CanBeCurrent = false;
            this.valueCell1.Initialize("column1");
            this.valueCell1.Tag = "valueCell1";
            this.valueCell1.Value = "Order No";
            // 
            // cellOrderNo
            // 
            this.cellOrderNo.Initialize("column2");
            this.cellOrderNo.Tag = "";
            // 
            // valueRow7
            // 
            this.valueRow7.Cells.Add(this.valueCell3);
            this.valueRow7.Cells.Add(this.cellSerialNo);
            this.valueRow7.Height = 22;
            this.valueRow7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell3
            // 
            this.valueCell3.CanBeCurrent = false;
            this.valueCell3.Initialize("column1");
            this.valueCell3.Tag = "valueCell3";
            this.valueCell3.Value = "Serial No";
            // 
            // cellSerialNo
            // 
            this.cellSerialNo.Initialize("column2");
            this.cellSerialNo.Tag = "";
            // 
            // valueRow8
            // 
            this.valueRow8.Cells.Add(this.valueCell5);
            this.valueRow8.Cells.Add(this.cellCustomizedNo);
            this.valueRow8.Height = 22;
            this.valueRow8.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell5
            // 
            this.valueCell5.CanBeCurrent = false;
            this.valueCell5.Initialize("column1");
            this.valueCell5.Tag = "valueCell5";
            this.valueCell5.Value = "Customized No";
            // 
            // cellCustomizedNo
            // 
            this.cellCustomizedNo.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCustomizedNo.Initialize("column2");
            this.cellCustomizedNo.Tag = "";
            // 
            // valueRow9
            // 
            this.valueRow9.Cells.Add(this.valueCell7);
            this.valueRow9.Cells.Add(this.cellCustomerNo);
            this.valueRow9.Height = 22;
            this.valueRow9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell7
            // 
            this.valueCell7.CanBeCurrent = false;
            this.valueCell7.Initialize("column1");
            this.valueCell7.Tag = "valueCell7";
            this.valueCell7.Value = "Customer No";
            // 
            // cellCustomerNo
            // 
            this.cellCustomerNo.Initialize("column2");
            // 
            // valueRow10
            // 
            this.valueRow10.Cells.Add(this.valueCell9);
            this.valueRow10.Cells.Add(this.cellOrderCode);
            this.valueRow10.Height = 22;
            this.valueRow10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell9
            // 
            this.valueCell9.CanBeCurrent = false;
            this.valueCell9.Initialize("column1");
            this.valueCell9.Tag = "valueCell9";
            this.valueCell9.Value = "PELVIREL Order Code";
            // 
            // cellOrderCode
            // 
            this.cellOrderCode.Initialize("column2");
            // 
            // valueRow11
            // 
            this.valueRow11.Cells.Add(this.cellvalueRow11column1);
            this.valueRow11.Cells.Add(this.cellRemark);
            this.valueRow11.Height = 22;
            this.valueRow11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow11column1
            // 
            this.cellvalueRow11column1.Initialize("column1");
            this.cellvalueRow11column1.Tag = "cellvalueRow11column1";
            this.cellvalueRow11column1.Value = "Remark";
            // 
            // cellRemark
            // 
            this.cellRemark.Initialize("column2");
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(690, 11);
            this.panel5.TabIndex = 39;
            // 
            // backgroundWorkerReport
            // 
            this.backgroundWorkerReport.WorkerReportsProgress = true;
            this.backgroundWorkerReport.WorkerSupportsCancellation = true;
            this.backgroundWorkerReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerReport_RunWorkerCompleted);
            this.backgroundWorkerReport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerReport_ProgressChanged);
            // 
            // valueRow12
            // 
            this.valueRow12.Cells.Add(this.cellvalueRow12column1);
            this.valueRow12.Cells.Add(this.cellCheckMinimizeExport);
            this.valueRow12.Height = 22;
            // 
            // cellvalueRow12column1
            // 
            this.cellvalueRow12column1.CanBeCurrent = false;
            this.cellvalueRow12column1.Initialize("column1");
            this.cellvalueRow12column1.Value = "Minimize size of files to be exported";
            this.cellvalueRow12column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellCheckMinimizeExport
            // 
            this.cellCheckMinimizeExport.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellCheckMinimizeExport.Initialize("column2");
            this.cellCheckMinimizeExport.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // FormOnePageReportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 384);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel72);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormOnePageReportOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "One page report options";
            this.Load += new System.EventHandler(this.FormReportOptions_Load);
            this.panel72.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gridControlGeneral.EndInit();
            this.dataRowTemplate1.EndInit();
            this.valueRow1.EndInit();
            this.valueRow2.EndInit();
            this.valueRow5.EndInit();
            this.valueRow3.EndInit();
            this.valueRow4.EndInit();
            this.gridControlData.EndInit();
            this.dataRow1.EndInit();
            this.valueRow6.EndInit();
            this.valueRow7.EndInit();
            this.valueRow8.EndInit();
            this.valueRow9.EndInit();
            this.valueRow10.EndInit();
            this.valueRow11.EndInit();
            this.valueRow12.EndInit();
            this.ResumeLayout(false);

        }
    }
}
