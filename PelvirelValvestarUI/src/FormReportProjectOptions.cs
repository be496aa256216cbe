/*
 * Shows a dialog where the user picks a report language, an output type and which valves of the
 * current project to include, then builds and previews a project report. The constructor captures
 * the current profile and project. The Load handler fills two grids: a general grid with language
 * and output combos, and a valve grid with one checkbox row per valve of each sizing. On OK, the
 * chosen language id, output type and ticked valves are packed into ReportProjectParameters,
 * passed to ReportProjectController.Initialize and then previewed. Progress goes through the
 * background worker's progress event to the main window's progress panel, and reaching 100 clears
 * that panel and its status text.
 */
namespace Pelvirel.Valvestar.UI
{
    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.Core.Controllers;
    using Pelvirel.Valvestar.Core.Profiles;
    using Pelvirel.Valvestar.Core.Projects;
    using Pelvirel.Valvestar.Core.Sizings;
    using Pelvirel.Valvestar.Core.Valves;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Xceed.Grid;
    using Xceed.Grid.Editors;

    public class FormReportProjectOptions : Form
    {
        // Fields
        private BackgroundWorker backgroundWorkerReport;
        private IContainer components;
        private ValueCell cellLanguage;
        private ValueCell cellOutput;
        private ValueCell cellvalueRow1column1;
        private ValueCell cellvalueRow2column1;
        private Button buttonCancel;
        private Button buttonOK;
        private Pelvirel.Valvestar.Core.Projects.Project _currentProject;
        private Profile _profile;
        private Column column1;
        private Column column2;
        private Column column6;
        private Column column7;
        private Column column8;
        private Column columnPSVNo;
        private DataCell celldataRow1column5;
        private DataCell celldataRow2column3;
        private DataCell celldataRowTemplate1column1;
        private DataCell celldataRowTemplate1column2;
        private DataCell dataCell3;
        private DataCell dataCell4;
        private DataCell dataCell5;
        private DataRow dataRow2;
        private DataRow dataRowTemplate1;
        private GridControl gridControlGeneral;
        private GridControl gridControlValves;
        private GroupByRow groupByRow1;
        private GroupByRow groupByRow3;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel72;
        private ValueRow valueRow1;
        private ValueRow valueRow2;
        /// <summary>
        /// Filled by buttonOK_Click with the valves of the ticked rows, in grid order, and handed
        /// to the report parameters.
        /// </summary>
        private Pelvirel.Valvestar.Core.Valves.Valve[] _valves;

        // Methods
        public FormReportProjectOptions()
        {
            this.InitializeComponent();
            // FormReportProjectOptions_Load sets these same texts again and runs later, so a
            // change to one of them has to be made in both places.
            this.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions");
            this.groupByRow3.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions.groupByRow3");
            this.cellvalueRow1column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions.cellvalueRow1column1");
            this.cellvalueRow2column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions.cellvalueRow2column1");
            this.groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions.groupByRow1");
            this.buttonCancel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonCancel");
            this.buttonOK.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonOk");
            // Profile and project are captured once, when the dialog is constructed.
            this._profile = Profile.CurrentProfile;
            this._currentProject = Pelvirel.Valvestar.Core.Projects.Project.CurrentProject;
        }

        /// <summary>
        /// Runs from the Load handler, so it reads the project captured in the constructor and
        /// rebuilds the valve rows each time the dialog loads.
        /// </summary>
        private void populateForm()
        {
            // One GridComboBox serves as both editor and viewer, so the shown text and the
            // SelectedIndex read in buttonOK_Click come from the same item list.
            GridComboBox cellEditor = new GridComboBox();
            this.cellLanguage.CellEditor = cellEditor;
            this.cellLanguage.CellViewer = cellEditor;
            Array languages = Utils.GetLanguages();
            foreach (object obj0 in languages)
            {
                int language = Convert.ToInt32(obj0);
                int lcid = language;
                // The id 0x816 is shown under the display name of culture 0x416. The unmapped id
                // is still the one compared with the current culture below, so preselection is
                // unaffected.
                if ((int)Language.Portuguese == language)
                {
                    lcid = 0x416;
                }
                // The combo starts empty and gets one item per language, so the index returned by
                // Add equals that language's position in the array.
                int index = cellEditor.Items.Add(new CultureInfo(lcid).DisplayName);
                // If no language matches the current culture, the first one is preselected below.
                if (language == CultureInfo.CurrentCulture.LCID)
                {
                    cellEditor.SelectedIndex = index;
                    this.cellLanguage.Value = cellEditor.Items[index];
                }
            }
            // With an empty language list nothing is selected and the cell stays without a value.
            if ((cellEditor.SelectedIndex < 0) && (cellEditor.Items.Count > 0))
            {
                cellEditor.SelectedIndex = 0;
                this.cellLanguage.Value = cellEditor.Items[0];
            }
            // The output combo is filled from the ReportProjectOutputTypes enum, and the item with
            // id 0 is preselected.
            Utils.SetupGridCellCombo(this.cellOutput, typeof(ReportProjectOutputTypes));
            Utils.SelectComboboxItemById(this.cellOutput, 0);
            // Only valve rows may sit in HeaderRows, because buttonOK_Click treats every header
            // row's Cells[1] as an include checkbox.
            this.gridControlValves.HeaderRows.Clear();
            // Rows follow the project's sizing order and then each sizing's valve order. A project
            // without sizings gives an empty grid, and OK then builds no report.
            foreach (Sizing sizing in this._currentProject.Sizings)
            {
                foreach (Valve valve in sizing.Valves)
                {
                    // Cell indices follow the order the columns were added. Cells[1] is the
                    // checkbox, Cells[2] belongs to the hidden column and only carries the Valve
                    // in its Tag, and Cells[3] shows the tag number.
                    ValueRow item = new ValueRow();
                    // The same height as the data row templates and the general grid's value rows.
                    item.Height = 0x16;
                    this.gridControlValves.HeaderRows.Add(item);
                    item.Cells[0].Value = valve.ToString();
                    // The text cells cannot become current, which leaves the checkbox as the cell
                    // a click lands on. Since the grid has SingleClickEdit set, a single click
                    // edits it.
                    item.Cells[0].CanBeCurrent = false;
                    item.Cells[3].Value = valve.ParentSizing.TagNo;
                    item.Cells[3].CanBeCurrent = false;
                    item.CanBeCurrent = true;
                    item.CanBeSelected = true;
                    // Every valve starts ticked, so by default the report covers all valves of all
                    // sizings.
                    Utils.SetupCheckBoxCell(item.Cells[1], true);
                    item.Cells[2].Tag = valve;
                }
            }
            // The resize handlers are called directly so column widths are fitted after the rows
            // above are added.
            this.gridControlGeneral_Resize(this.gridControlGeneral, null);
            this.gridControlSizings_Resize(this.gridControlValves, null);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorkerReport.IsBusy)
            {
                this.backgroundWorkerReport.CancelAsync();
            }
            base.Close();
            // The cancel path and a completed report both end with this same self-assignment of
            // the controller's selected item.
            ProjectController.Instance.SelectedItem = ProjectController.Instance.SelectedItem;
        }

        /// <summary>
        /// Builds and previews the report from the chosen language, output type and ticked valves,
        /// blocking the UI thread while the preview runs.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The handler is detached and the button disabled so a second click cannot build a
            // second report. Because the button's DialogResult is OK, a modally shown dialog still
            // closes once this handler returns.
            this.buttonOK.Click -= new EventHandler(this.buttonOK_Click);
            this.buttonOK.Enabled = false;
            // Without a current project, nothing is generated, though the dialog still closes.
            if (this._currentProject != null)
            {
                // SelectedIndex indexes straight back into GetLanguages, so this relies on
                // populateForm having added exactly one item per language in the same order.
                Array languages = Utils.GetLanguages();
                // For example, choosing the third entry gives SelectedIndex 2, so the id at
                // position 2 of the array becomes the report language. Portuguese keeps its
                // unmapped id here, because the 0x416 mapping was only used for its display name.
                int language = Convert.ToInt32(languages.GetValue(((GridComboBox) this.cellLanguage.CellEditor).SelectedIndex));
                // The selected combo item is mapped back to its ReportProjectOutputTypes value.
                ReportProjectOutputTypes outputTo = Utils.GetSelectedEnumItemFromCellCombo<ReportProjectOutputTypes>(this.cellOutput);
                // The first pass counts and the second fills, so the array is sized to the ticked
                // valves. With none ticked, no report is built but the dialog still closes.
                int valvesCounter = 0;
                foreach (ValueRow valueRow in this.gridControlValves.HeaderRows)
                {
                    if (Utils.IsCellChecked(valueRow.Cells[1]))
                    {
                        valvesCounter++;
                    }
                }
                if (valvesCounter > 0)
                {
                    this._valves = new Valve[valvesCounter];
                    valvesCounter = 0;
                    foreach (ValueRow valueRow in this.gridControlValves.HeaderRows)
                    {
                        if (Utils.IsCellChecked(valueRow.Cells[1]))
                        {
                            // Every valve row stores its Valve in this Tag in populateForm, so the
                            // cast yields a valve for each ticked row.
                            this._valves.SetValue(valueRow.Cells[2].Tag as Valve, valvesCounter);
                            valvesCounter++;
                        }
                    }
                    // PreviewReport takes no arguments, so it works from the parameters given to
                    // Initialize, and Initialize has to run first.
                    ReportProjectParameters reportParameters = new ReportProjectParameters(language, outputTo, this._currentProject, this._valves);
                    ReportProjectController.Initialize(reportParameters);
                    // Progress goes to the main window's panel. DoEvents below lets that window
                    // repaint before PreviewReport holds this thread.
                    this.backgroundWorkerReport.ReportProgress(50);
                    if (Application.MessageLoop)
                    {
                        Application.DoEvents();
                    }
                    ReportProjectController.PreviewReport();
                    // Reaching 100 makes the progress handler run the completion handler, which
                    // clears the main window's status and progress.
                    this.backgroundWorkerReport.ReportProgress(100);
                    ProjectController.Instance.SelectedItem = ProjectController.Instance.SelectedItem;
                }
            }
        }

        /// <summary>
        /// Texts are set again here before the grids are filled, so the localized labels are in
        /// place when populateForm runs.
        /// </summary>
        private void FormReportProjectOptions_Load(object sender, EventArgs e)
        {
            this.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions");
            this.groupByRow3.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions.groupByRow3");
            this.cellvalueRow1column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions.cellvalueRow1column1");
            this.cellvalueRow2column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions.cellvalueRow2column1");
            this.groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportProjectOptions.groupByRow1");
            this.buttonCancel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonCancel");
            this.buttonOK.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonOk");
            this.populateForm();
        }

        /// <summary>
        /// Wired to the general grid's Resize event and also called once at the end of
        /// populateForm.
        /// </summary>
        private void gridControlGeneral_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(sender as GridControl, 1, false);
        }

        private void gridControlSections_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(sender as GridControl, 3, true);
        }

        private void backgroundWorkerReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The main window is found by name among the open forms. If it is missing or disposed,
            // no progress is shown, but a value of 100 still runs the completion step.
            FormMain main = Application.OpenForms["FormMain"] as FormMain;
            if ((main != null) && !main.IsDisposed)
            {
                main.updateProgressPanel.Value = e.ProgressPercentage;
            }
            // A value of 100 counts as completion. The completed handler never reads its event
            // args, so passing null is accepted.
            if (e.ProgressPercentage == 100)
            {
                this.backgroundWorkerReport_RunWorkerCompleted(sender, null);
            }
        }

        private void backgroundWorkerReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Resets the main window's status text and progress bar and then calls its
            // garbage-collection helper.
            FormMain main = Application.OpenForms["FormMain"] as FormMain;
            // If this dialog is already disposed, the main window's panel is left as it is.
            if ((main != null) && (!main.IsDisposed && !base.IsDisposed))
            {
                // The status text is cleared and the progress value set back to 0, so the next
                // operation starts from an empty bar.
                main.statusPanel.Text = "";
                main.updateProgressPanel.Value = 0;
                FormMain.CollectGarbage(1);
            }
        }

        /// <summary>
        /// Despite its name, this is the handler wired to gridControlValves' Resize event in
        /// InitializeComponent.
        /// </summary>
        private void gridControlSizings_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(sender as GridControl, 3, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog: 11-pixel margin panels around a fill panel that stacks the general
        /// grid, a spacer and the valve grid, with the buttons docked below. The valve grid's
        /// columns are added as column6, column7, column8 and columnPSVNo, and that order fixes the
        /// cell indices used in populateForm. column7 is shown first as the narrow checkbox column,
        /// and column8 is hidden. The OK and Cancel buttons carry dialog results. The worker is set
        /// to report progress and allow cancellation, and the Load event is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel4 = new Panel();
            this.panel3 = new Panel();
            this.panel1 = new Panel();
            this.panel72 = new Panel();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.panel2 = new Panel();
            this.gridControlValves = new GridControl();
            this.column6 = new Column();
            this.column7 = new Column();
            this.column8 = new Column();
            this.dataRow2 = new DataRow();
            this.dataCell3 = new DataCell();
            this.dataCell4 = new DataCell();
            this.dataCell5 = new DataCell();
            this.groupByRow3 = new GroupByRow();
            this.panel5 = new Panel();
            this.gridControlGeneral = new GridControl();
            this.column1 = new Column();
            this.column2 = new Column();
            this.dataRowTemplate1 = new DataRow();
            this.celldataRowTemplate1column1 = new DataCell();
            this.celldataRowTemplate1column2 = new DataCell();
            this.groupByRow1 = new GroupByRow();
            this.valueRow1 = new ValueRow();
            this.cellvalueRow1column1 = new ValueCell();
            this.cellLanguage = new ValueCell();
            this.valueRow2 = new ValueRow();
            this.cellvalueRow2column1 = new ValueCell();
            this.cellOutput = new ValueCell();
            this.celldataRow1column5 = new DataCell();
            this.backgroundWorkerReport = new BackgroundWorker();
            this.columnPSVNo = new Column();
            this.celldataRow2column3 = new DataCell();
            this.panel72.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gridControlValves.BeginInit();
            this.dataRow2.BeginInit();
            this.gridControlGeneral.BeginInit();
            this.dataRowTemplate1.BeginInit();
            this.valueRow1.BeginInit();
            this.valueRow2.BeginInit();
            base.SuspendLayout();
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(0, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(11, 300);
            this.panel4.TabIndex = 40;
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(400, 11);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(11, 300);
            this.panel3.TabIndex = 0x27;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x19b, 11);
            this.panel1.TabIndex = 0x26;
            this.panel72.Controls.Add(this.buttonCancel);
            this.panel72.Controls.Add(this.buttonOK);
            this.panel72.Dock = DockStyle.Bottom;
            this.panel72.Location = new Point(11, 0x10b);
            this.panel72.Name = "panel72";
            this.panel72.Size = new Size(0x185, 0x2c);
            this.panel72.TabIndex = 0x48;
            this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.System;
            this.buttonCancel.Location = new Point(310, 11);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x4d, 0x16);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.FlatStyle = FlatStyle.System;
            this.buttonOK.Location = new Point(0xde, 11);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0x4d, 0x16);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.panel2.Controls.Add(this.gridControlValves);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.gridControlGeneral);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(11, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x185, 0x100);
            this.panel2.TabIndex = 0x49;
            this.gridControlValves.Columns.Add(this.column6);
            this.gridControlValves.Columns.Add(this.column7);
            this.gridControlValves.Columns.Add(this.column8);
            this.gridControlValves.Columns.Add(this.columnPSVNo);
            this.gridControlValves.DataRowTemplate = this.dataRow2;
            this.gridControlValves.Dock = DockStyle.Fill;
            this.gridControlValves.FixedHeaderRows.Add(this.groupByRow3);
            this.gridControlValves.Location = new Point(0, 0x51);
            this.gridControlValves.Name = "gridControlValves";
            this.gridControlValves.RowSelectorPane.Visible = false;
            this.gridControlValves.ScrollBars = GridScrollBars.Rows;
            this.gridControlValves.SelectionMode = SelectionMode.One;
            this.gridControlValves.SingleClickEdit = true;
            this.gridControlValves.Size = new Size(0x185, 0xaf);
            this.gridControlValves.TabIndex = 0x2a;
            this.gridControlValves.Resize += new EventHandler(this.gridControlSizings_Resize);
            this.column6.VerticalAlignment = VerticalAlignment.Center;
            this.column6.VisibleIndex = 1;
            this.column6.Width = 100;
            this.column6.Initialize("column1", typeof(string));
            this.column7.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.column7.VerticalAlignment = VerticalAlignment.Center;
            this.column7.VisibleIndex = 0;
            this.column7.Width = 40;
            this.column7.Initialize("column2", typeof(string));
            this.column8.Visible = false;
            this.column8.VisibleIndex = 3;
            this.column8.Initialize("column5", typeof(string));
            this.dataRow2.Cells.Add(this.dataCell3);
            this.dataRow2.Cells.Add(this.dataCell4);
            this.dataRow2.Cells.Add(this.dataCell5);
            this.dataRow2.Cells.Add(this.celldataRow2column3);
            this.dataRow2.Height = 0x16;
            this.dataRow2.VerticalAlignment = VerticalAlignment.Center;
            this.dataCell3.Initialize("column1");
            this.dataCell4.Initialize("column2");
            this.dataCell5.Initialize("column5");
            this.groupByRow3.BackColor = SystemColors.InactiveCaption;
            this.groupByRow3.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.groupByRow3.ForeColor = SystemColors.ActiveCaptionText;
            this.groupByRow3.Height = 0x16;
            this.groupByRow3.NoGroupText = "Valves";
            this.groupByRow3.Tag = "groupByRow3";
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 70);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(0x185, 11);
            this.panel5.TabIndex = 0x27;
            this.gridControlGeneral.Columns.Add(this.column1);
            this.gridControlGeneral.Columns.Add(this.column2);
            this.gridControlGeneral.DataRowTemplate = this.dataRowTemplate1;
            this.gridControlGeneral.Dock = DockStyle.Top;
            this.gridControlGeneral.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow1);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow2);
            this.gridControlGeneral.Location = new Point(0, 0);
            this.gridControlGeneral.Name = "gridControlGeneral";
            this.gridControlGeneral.RowSelectorPane.Visible = false;
            this.gridControlGeneral.ScrollBars = GridScrollBars.Both;
            this.gridControlGeneral.SingleClickEdit = true;
            this.gridControlGeneral.Size = new Size(0x185, 70);
            this.gridControlGeneral.TabIndex = 0;
            this.gridControlGeneral.Resize += new EventHandler(this.gridControlGeneral_Resize);
            this.column1.VisibleIndex = 0;
            this.column1.Width = 100;
            this.column1.Initialize("column1", typeof(string));
            this.column2.VisibleIndex = 1;
            this.column2.Width = 200;
            this.column2.Initialize("column2", typeof(string));
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Height = 0x16;
            this.dataRowTemplate1.VerticalAlignment = VerticalAlignment.Center;
            this.celldataRowTemplate1column1.Initialize("column1");
            this.celldataRowTemplate1column2.Initialize("column2");
            this.groupByRow1.BackColor = SystemColors.InactiveCaption;
            this.groupByRow1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.groupByRow1.ForeColor = SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 0x16;
            this.groupByRow1.NoGroupText = "General";
            this.groupByRow1.Tag = "groupByRow1";
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellLanguage);
            this.valueRow1.Height = 0x16;
            this.valueRow1.VerticalAlignment = VerticalAlignment.Center;
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.Tag = "cellvalueRow1column1";
            this.cellvalueRow1column1.Value = "Language";
            this.cellvalueRow1column1.Initialize("column1");
            this.cellLanguage.Initialize("column2");
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Cells.Add(this.cellOutput);
            this.valueRow2.Height = 0x16;
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow2column1.Tag = "cellvalueRow2column1";
            this.cellvalueRow2column1.Value = "Output to";
            this.cellvalueRow2column1.VerticalAlignment = VerticalAlignment.Center;
            this.cellvalueRow2column1.Initialize("column1");
            this.cellOutput.VerticalAlignment = VerticalAlignment.Center;
            this.cellOutput.Initialize("column2");
            this.backgroundWorkerReport.WorkerReportsProgress = true;
            this.backgroundWorkerReport.WorkerSupportsCancellation = true;
            this.backgroundWorkerReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerReport_RunWorkerCompleted);
            this.backgroundWorkerReport.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorkerReport_ProgressChanged);
            this.columnPSVNo.VisibleIndex = 2;
            this.columnPSVNo.Initialize("column3", typeof(string));
            this.celldataRow2column3.Initialize("column3");
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x19b, 0x137);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel72);
            base.Controls.Add(this.panel4);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.Name = "FormReportProjectOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Project report options";
            base.Load += new EventHandler(this.FormReportProjectOptions_Load);
            this.panel72.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gridControlValves.EndInit();
            this.dataRow2.EndInit();
            this.gridControlGeneral.EndInit();
            this.dataRowTemplate1.EndInit();
            this.valueRow1.EndInit();
            this.valueRow2.EndInit();
            base.ResumeLayout(false);
        }
    }
}
