/*
 * Collects the options for a template-based Excel report (language, units system, unit reset,
 * template file and which sizings to include) and then produces the report from a copy of the
 * current project. The constructor builds and localizes the controls, and the Load handler fills
 * both grids through PopulateForm. The OK handler checks the template path, asks for SAPPL
 * confirmation and checks the language choice. It then takes an output path, gathers the valves of
 * the checked sizings and passes them to XlsTemplateController, restoring the thread culture
 * before it closes. The background worker handlers copy progress onto the main form's status and
 * progress panels.
 */
namespace Pelvirel.Valvestar.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.Core.Controllers;
    using Pelvirel.Valvestar.Core.Profiles;
    using Pelvirel.Valvestar.Core.Projects;
    using Pelvirel.Valvestar.Core.Reports.XlsTemplate;
    using Pelvirel.Valvestar.Core.Valves;
    using Xceed.Grid;
    using Xceed.Grid.Editors;

    /// <summary>
    /// Options dialog for the template-based spreadsheet report. It closes with OK once an OK click
    /// gets past the template checks.
    /// </summary>
    internal class FormXlsReportOptions : Form
    {
        public static int ExcelSheetCount = 30;

        /// <summary>
        /// Fixed at construction and read only by HandleMode, which does nothing for
        /// CommonTemplate.
        /// </summary>
        private readonly Mode _mode;
        /// <summary>
        /// Captured once in the constructor. PopulateForm and HandleMode take the template path and
        /// projects folder from it.
        /// </summary>
        private readonly Profile _profile;
        /// <summary>
        /// Its Sizings fill the sizings grid, and its Name is the suggested output file name.
        /// </summary>
        private readonly Project _currentProject;

        internal FormXlsReportOptions(Mode mode)
        {
            _mode = mode;
            // Must come before LocalizeItems, which writes captions into controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.LocalizeItems();

            _profile = Profile.CurrentProfile;
            // The dialog reads the project only through the object returned by Copy(), never
            // through Project.CurrentProject again.
            _currentProject = (Project)((CanCopy)Project.CurrentProject).Copy();
        }

        /// <summary>
        /// SAPPLTemplate only changes the preselected template. The SAPPL confirmation applies to
        /// any template whose name starts with SAPPL, in either mode.
        /// </summary>
        internal enum Mode
        {
            CommonTemplate,
            SAPPLTemplate
        }

        /// <summary>
        /// Called only from PopulateForm, after the template cell already holds the configured
        /// master template path.
        /// </summary>
        private void HandleMode()
        {
            if (_mode == Mode.CommonTemplate)
            {
                return;
            }

            // Any failure, such as an empty or missing configured path or folder, keeps the
            // template value already set.
            try
            {
                string initialFileName = _profile.Configuration.ReportsXlsMasterTemplateFilePath;
                // The search runs in the folder of the configured master template, not in the
                // projects folder.
                initialFileName = Path.GetDirectoryName(initialFileName);

                // GetFiles promises no order, so with several matching files the choice of
                // files[0] is not fixed. On Windows, a three-letter extension in the pattern also
                // matches longer extensions such as .xlsx.
                string[] files = Directory.GetFiles(initialFileName, "SAPPL*.xls", SearchOption.TopDirectoryOnly);
                if (files == null || files.Length < 1)
                {
                    return;
                }

                cellTemplate.Value = files[0];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs from the constructor. FormReportOptions_Load repeats most of these assignments, but
        /// only this method sets the sizings header text and the save dialog title.
        /// </summary>
        private void LocalizeItems()
        {
            this.Text = Core.Utils.GetResourceString("FormReportOptions");

            this.groupByRow3.NoGroupText = Core.Utils.GetResourceString("FormReportOptions.groupByRow3");

            this.cellvalueRow1column1.Value = Core.Utils.GetResourceString("FormReportOptions.cellvalueRow1column1");
            this.cellvalueRow2column1.Value = Core.Utils.GetResourceString("FormReportOptions.cellvalueRow2column1");
            this.cellvalueRow5column1.Value = Core.Utils.GetResourceString("FormReportOptions.cellvalueRow5column1");
            this.cellTemplate_Prompt.Value = Core.Utils.GetResourceString("FormReportOptions.cellvalueRow3column1");

            this.groupByRow1.NoGroupText = Core.Utils.GetResourceString("FormReportOptions.groupByRow1");

            this.saveFileDialog.Title = Core.Utils.GetResourceString("MainMenu.File.SaveAs");

            this.buttonCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
            this.buttonOK.Text = Core.Utils.GetResourceString("ButtonOk");
        }

        private void PopulateForm()
        {
            // One combo instance serves as both editor and viewer, so the shown text and the
            // edited selection stay in step.
            GridComboBox comboLanguages = new GridComboBox();
            this.cellLanguage.CellEditor = comboLanguages;
            this.cellLanguage.CellViewer = comboLanguages;
            Array languages = Utils.GetLanguages();
            // Items are added in the same order as the array, so each combo index equals the array
            // position. The OK handler relies on this when it maps the selection back to an LCID.
            foreach (object lang in languages)
            {
                int lcid = Convert.ToInt32(lang);
                int langLCID = lcid;
                // Only the name shown in the combo uses the substituted LCID. The match against
                // the current culture and the value sent to the report keep the original one.
                if ((int)Language.Portuguese == lcid)
                {
                    langLCID = 1046; // for Portugal
                }
                int index = comboLanguages.Items.Add(new CultureInfo(langLCID).DisplayName);
                // If no entry matches the current culture, nothing is preselected and
                // SelectedIndex stays -1. The OK handler then refuses to continue until a language
                // is picked.
                if (lcid == CultureInfo.CurrentCulture.LCID)
                {
                    comboLanguages.SelectedIndex = index;
                    this.cellLanguage.Value = comboLanguages.Items[index];
                }
            }

            // The units combo lists the UnitsByStandard values.
            Utils.SetupGridCellCombo(this.cellUnitsSystem, typeof(UnitsByStandard));
            // Requires the project to have at least one sizing. The first one decides the
            // preselected units system.
            Utils.SelectComboboxItemByUnitName(this.cellUnitsSystem, _currentProject.Sizings[0].Standard.ToString());
            // Reset units starts unchecked, so by default the units come from the profile's
            // default sizing type, not from this combo.
            Utils.SetupCheckBoxCell(this.cellCheckResetUnits, false);

            //Here we handle sizings grid
            Utils.FlushSizingsToGrid(_currentProject, this.gridControlSizings);
            foreach (ValueRow row in this.gridControlSizings.HeaderRows)
            {
                // Every sizing starts checked.
                Utils.SetupCheckBoxCell(row.Cells[this.sizingCheckRow.Index], true);
            }

            // The editor starts browsing in the projects folder, while the value assigned next
            // points at the configured master template.
            Utils.SetPathEditor(this.cellTemplate, _profile.Options.Paths.ProjectsPath, String.Empty, "xls", Core.Utils.GetResourceString("Reports.ExcelFilter"), true, false);
            this.cellTemplate.Value = _profile.Configuration.ReportsXlsMasterTemplateFilePath;

            // Must run after the master template path is assigned. In SAPPL mode it replaces that
            // path with the first SAPPL*.xls in the same folder, and keeps it when none is found.
            HandleMode();

            // Called directly so the columns fit once the content is in. The handlers do not use
            // the event args.
            this.gridControlGeneral_Resize(this.gridControlGeneral, null);
            this.gridControlSizings_Resize(this.gridControlSizings, null);

            // Makes the first sizing row current when the grid has rows but none is current yet.
            if (this.gridControlSizings.CurrentRow == null && this.gridControlSizings.HeaderRows.Count > 0)
            {
                this.gridControlSizings.CurrentRow = this.gridControlSizings.HeaderRows[0];
            }

            // An unusable template path puts the template cell into edit mode so the user picks
            // one first.
            if (!File.Exists((this.cellTemplate.Value ?? string.Empty).ToString()))
            {
                this.cellTemplate.EnterEdit();
            }

            this.gridControlSizings.Focus();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancelling only asks a running worker to stop. The button's DialogResult.Cancel
            // closes the dialog either way.
            if (this.backgroundWorkerReport.IsBusy)
            {
                backgroundWorkerReport.CancelAsync();
            }
        }

        /// <summary>
        /// The checks run in a fixed order: template path, SAPPL confirmation, then language. Each
        /// failure sets DialogResult.None and returns, which keeps the dialog open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A null cell value becomes an empty string, which the next check treats the same as a
            // missing file.
            string xlsTemplateFilePath = (this.cellTemplate.Value ?? string.Empty).ToString();
            if (string.IsNullOrEmpty(xlsTemplateFilePath) || !File.Exists(xlsTemplateFilePath))
            {
                this.cellTemplate.EnterEdit();
                // buttonOK carries DialogResult.OK from the designer, so without resetting it to
                // None the click would close the dialog.
                this.DialogResult = DialogResult.None;
                return;
            }

            if (!IsTemplateConfirmed(xlsTemplateFilePath))
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            // -1 here means the current culture matched no listed language and the user has not
            // picked one.
            if (((GridComboBox)this.cellLanguage.CellEditor).SelectedIndex < 0)
            {
                this.cellLanguage.EnterEdit();
                this.DialogResult = DialogResult.None;
                return;
            }

            // The save dialog opens before valves are gathered, so the user is asked for an output
            // path even when no checked sizing has valves.
            DialogResult result = Utils.SafeFileDialog_ShowDialog(
                saveFileDialog
                , ProjectController.Instance.CurrentProfile.Options.Paths.ProjectsPath
                , _currentProject.Name
                );

            // From here the handler always ends by closing with OK, even when the save dialog was
            // cancelled or nothing was generated. Unhooking and disabling keep a second click from
            // running it again.
            this.buttonOK.Click -= new EventHandler(this.buttonOK_Click);
            this.buttonOK.Enabled = false;

            // Captured before generation. Both CurrentCulture and CurrentUICulture are set back to
            // this value, so the UI culture ends up equal to the prior culture rather than the
            // prior UI culture.
            CultureInfo oldCultureInfo = new CultureInfo(Thread.CurrentThread.CurrentCulture.LCID);

            // If the units editor is not a ComboBox, the whole generation block is skipped and the
            // handler still closes with OK.
            if (this.cellUnitsSystem != null && _currentProject != null && this.cellUnitsSystem.CellEditor is ComboBox)
            {
                Array languages = Utils.GetLanguages();
                // The combo was filled in the same order as Utils.GetLanguages(), so SelectedIndex
                // is also the position in that array. The LCID read here is the original entry, so
                // the substituted 1046 never reaches the report. A language is always selected by
                // the time this runs.
                int LCID = Convert.ToInt32(languages.GetValue(((GridComboBox)this.cellLanguage.CellEditor).SelectedIndex));

                //forming valves to report
                List<Valve> valves = new List<Valve>();
                // Valves are gathered in grid row order, sizing by sizing. For example, checked
                // sizings with 3 and 2 valves give a 5-element array.
                foreach (ValueRow row in this.gridControlSizings.HeaderRows)
                {
                    if (Utils.IsCellChecked(row.Cells[this.sizingCheckRow.Index]))
                    {
                        // The third cell of a sizing row, the hidden column in the designer
                        // layout, holds in its Tag the index into _currentProject.Sizings.
                        int sizingIndex = (int)((GridElement)row.Cells[2]).Tag;
                        foreach (Valve valve in _currentProject.Sizings[sizingIndex].Valves)
                        {
                            valves.Add(valve);
                        }
                    }
                }

                // Nothing is generated when no checked sizing has valves or the save dialog was
                // not confirmed.
                if (valves.Count > 0 && result == DialogResult.OK)
                {
                    // Read from the check box set up in PopulateForm, which starts unchecked.
                    bool checkResetUnits = Utils.IsCellChecked(this.cellCheckResetUnits);
                    UnitsByStandard standard;
                    UnitsInfo newUnits;
                    // When reset is unchecked the combo is ignored, and the units come from the
                    // profile's default sizing type.
                    if (checkResetUnits)
                    {
                        standard = Utils.GetSelectedValueFromCombo<UnitsByStandard>((ComboBox)this.cellUnitsSystem.CellEditor);
                        newUnits = Profile.CurrentProfile.Options.UnitsInfo[standard];
                    }
                    else
                    {
                        standard = Utils.GetDefaultUnitsByStandard(Profile.CurrentProfile.Options.DefaultSizingType);
                        newUnits = Profile.CurrentProfile.Options.UnitsInfo[standard];
                    }

                    // The chosen standard goes to the report twice: as the units it maps to, and
                    // as the text that EnumInfo produces for it.
                    EnumInfo standardInfo = new EnumInfo(standard, typeof(UnitsByStandard));
                    string standardInfoAsString = standardInfo.ToString();

                    // The chosen path is sent as is. The existence check below tests this same
                    // path after generation.
                    string xlsResultFilePath = saveFileDialog.FileName;

                    // pass parameters
                    XlsTemplateReportParameters parameters = new XlsTemplateReportParameters(
                        valves.ToArray()
                        , _currentProject
                        , LCID
                        , xlsTemplateFilePath
                        , xlsResultFilePath
                        , newUnits
                        , standardInfoAsString
                        , checkResetUnits
                        );

                    XlsTemplateController controller = new XlsTemplateController();
                    controller.GenerateXlsFileReport(parameters);

                    // Opened only if generation left a file at the chosen path.
                    if (File.Exists(parameters.XlsResultFilePath))
                    {
                        Core.Utils.StartProcess(parameters.XlsResultFilePath);
                    }
                }
            }

            // reset the culture
            Thread.CurrentThread.CurrentCulture = oldCultureInfo;
            Thread.CurrentThread.CurrentUICulture = oldCultureInfo;

            // Set explicitly because this is the Click handler of the button whose designer
            // DialogResult is OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns true at once for non-SAPPL names. For example, "Template.xls" passes without a
        /// prompt, while "sappl_a.xls" shows the warning dialog first.
        /// </summary>
        private bool IsTemplateConfirmed(string xlsTemplateFilePath)
        {
            string xlsTemplateFileName = Path.GetFileName(xlsTemplateFilePath);
            // Ordinal, case-insensitive prefix test. Only SAPPL templates need the extra warning,
            // and any result other than OK rejects the template.
            if (!xlsTemplateFileName.StartsWith("SAPPL", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // The using block disposes the warning dialog once its result has been read.
            using (Forms.ReportForms.FormXlsSAPPLWarning dlg = new Forms.ReportForms.FormXlsSAPPLWarning())
            {
                DialogResult result = dlg.ShowDialog(this);
                if (DialogResult.OK == result)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Population happens here rather than in the constructor, so it runs each time the form
        /// loads, after the captions are in place.
        /// </summary>
        private void FormReportOptions_Load(object sender, EventArgs e)
        {
            this.Text = Core.Utils.GetResourceString("FormReportOptions");

            this.cellvalueRow1column1.Value = Core.Utils.GetResourceString("FormReportOptions.cellvalueRow1column1");
            this.cellvalueRow2column1.Value = Core.Utils.GetResourceString("FormReportOptions.cellvalueRow2column1");
            this.cellvalueRow5column1.Value = Core.Utils.GetResourceString("FormReportOptions.cellvalueRow5column1");
            this.cellTemplate_Prompt.Value = Core.Utils.GetResourceString("FormReportOptions.cellvalueRow3column1");

            this.groupByRow1.NoGroupText = Core.Utils.GetResourceString("FormReportOptions.groupByRow1");

            this.buttonCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
            this.buttonOK.Text = Core.Utils.GetResourceString("ButtonOk");

            this.PopulateForm();
        }

        /// <summary>
        /// Resizes the general grid through Utils.ResizeGridColumns. The sizings grid handler calls
        /// the same helper with other arguments.
        /// </summary>
        private void gridControlGeneral_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(sender as GridControl, 1, false);
        }

        /// <summary>
        /// Guarded by IsDisposed because progress can arrive after the dialog has closed.
        /// </summary>
        private void backgroundWorkerReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                // The main form is looked up by its Name in Application.OpenForms. If it is not
                // open, no progress is shown, but the 100 percent step still runs the completion
                // handler.
                FormMain mainForm = Application.OpenForms["FormMain"] as FormMain;

                if (mainForm != null && !mainForm.IsDisposed)
                {
                    mainForm.updateProgressPanel.Value = e.ProgressPercentage;
                }

                if (e.ProgressPercentage == 100)
                {
                    // Reaching 100 percent runs the completion handler directly with null args, so
                    // that handler must tolerate e being null.
                    backgroundWorkerReport_RunWorkerCompleted(sender, null);
                }
            }
        }

        /// <summary>
        /// Resets the main form's status text and progress bar, then calls its garbage collection
        /// helper.
        /// </summary>
        private void backgroundWorkerReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FormMain mainForm = Application.OpenForms["FormMain"] as FormMain;
            if (mainForm != null && !mainForm.IsDisposed)
            {
                mainForm.statusPanel.Text = "";
                mainForm.updateProgressPanel.Value = 0;
                FormMain.CollectGarbage(1);
            }

            // e is null when called from the progress handler, so only a real completion can
            // report cancellation.
            if (!this.IsDisposed && e != null && e.Cancelled)
            {
                // Only on a reported cancellation: the controller's selected item is assigned to
                // itself and the dialog closes.
                ProjectController.Instance.SelectedItem = ProjectController.Instance.SelectedItem;
                this.Close();
            }
        }

        /// <summary>
        /// Passes 0 and true where the general grid passes 1 and false.
        /// </summary>
        private void gridControlSizings_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(sender as GridControl, 0, true);
        }

        #region Designer generated code

        private IContainer components;
        private Panel panel4;
        private Panel panel3;
        private Panel panel1;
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
        private Xceed.Grid.ValueCell cellvalueRow2column1;
        private Xceed.Grid.ValueCell cellUnitsSystem;
        private ValueRow valueRow3;
        private ValueCell cellTemplate_Prompt;
        private ValueCell cellTemplate;
        private Panel panel5;
        private BackgroundWorker backgroundWorkerReport;
        private Xceed.Grid.ValueRow valueRow5;
        private ValueCell cellvalueRow5column1;
        private ValueCell cellCheckResetUnits;
        private GridControl gridControlSizings;
        private Column column6;
        /// <summary>
        /// A grid column despite its name. It shows first, at VisibleIndex 0, and holds each
        /// sizing's check box.
        /// </summary>
        private Column sizingCheckRow;
        /// <summary>
        /// Hidden column at position 2. Its cell is the one the OK handler reads the sizing index
        /// Tag from.
        /// </summary>
        private Column column8;
        private DataRow dataRow2;
        private DataCell dataCell3;
        private DataCell dataCell4;
        private DataCell dataCell5;
        private GroupByRow groupByRow3;
        /// <summary>
        /// Its title is overwritten by LocalizeItems, and the OK handler reads its FileName as the
        /// output path.
        /// </summary>
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// Disposes the components container only when disposing from code and the container
        /// exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from docked panels: 11-pixel spacers on the left, right and top, the
        /// button strip at the bottom, and panel2 filling the rest. Docking takes controls in
        /// reverse order of addition, so adding panel2 first lets it fill what is left. Inside
        /// panel2, the general grid docks at the top, a spacer sits below it and the sizings grid
        /// fills the remaining space.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent()
        {
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel72 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridControlSizings = new Xceed.Grid.GridControl();
            this.column6 = new Xceed.Grid.Column();
            this.sizingCheckRow = new Xceed.Grid.Column();
            this.column8 = new Xceed.Grid.Column();
            this.dataRow2 = new Xceed.Grid.DataRow();
            this.dataCell3 = new Xceed.Grid.DataCell();
            this.dataCell4 = new Xceed.Grid.DataCell();
            this.dataCell5 = new Xceed.Grid.DataCell();
            this.groupByRow3 = new Xceed.Grid.GroupByRow();
            this.panel5 = new System.Windows.Forms.Panel();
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
            this.cellTemplate_Prompt = new Xceed.Grid.ValueCell();
            this.cellTemplate = new Xceed.Grid.ValueCell();
            this.backgroundWorkerReport = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel72.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSizings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(11, 533);
            this.panel4.TabIndex = 40;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(722, 11);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(11, 533);
            this.panel3.TabIndex = 39;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(733, 11);
            this.panel1.TabIndex = 38;
            // 
            // panel72
            // 
            this.panel72.Controls.Add(this.buttonCancel);
            this.panel72.Controls.Add(this.buttonOK);
            this.panel72.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel72.Location = new System.Drawing.Point(11, 500);
            this.panel72.Name = "panel72";
            this.panel72.Size = new System.Drawing.Size(711, 44);
            this.panel72.TabIndex = 72;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(632, 11);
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
            this.buttonOK.Location = new System.Drawing.Point(544, 11);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(77, 22);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControlSizings);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.gridControlGeneral);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(11, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(711, 489);
            this.panel2.TabIndex = 73;
            // 
            // gridControlSizings
            // 
            this.gridControlSizings.Columns.Add(this.column6);
            this.gridControlSizings.Columns.Add(this.sizingCheckRow);
            this.gridControlSizings.Columns.Add(this.column8);
            this.gridControlSizings.DataRowTemplate = this.dataRow2;
            this.gridControlSizings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSizings.FixedHeaderRows.Add(this.groupByRow3);
            this.gridControlSizings.Location = new System.Drawing.Point(0, 126);
            this.gridControlSizings.Name = "gridControlSizings";
            this.gridControlSizings.RowSelectorPane.Visible = false;
            this.gridControlSizings.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            this.gridControlSizings.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlSizings.SingleClickEdit = true;
            this.gridControlSizings.Size = new System.Drawing.Size(711, 363);
            this.gridControlSizings.TabIndex = 42;
            this.gridControlSizings.Resize += new System.EventHandler(this.gridControlSizings_Resize);
            // 
            // column6
            // 
            this.column6.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column6.VisibleIndex = 1;
            this.column6.Width = 200;
            this.column6.Initialize("column1", typeof(string));
            // 
            // sizingCheckRow
            // 
            this.sizingCheckRow.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.sizingCheckRow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.sizingCheckRow.VisibleIndex = 0;
            this.sizingCheckRow.Width = 40;
            this.sizingCheckRow.Initialize("column2", typeof(string));
            // 
            // column8
            // 
            this.column8.Visible = false;
            this.column8.VisibleIndex = 2;
            this.column8.Initialize("column5", typeof(string));
            // 
            // dataRow2
            // 
            this.dataRow2.Cells.Add(this.dataCell3);
            this.dataRow2.Cells.Add(this.dataCell4);
            this.dataRow2.Cells.Add(this.dataCell5);
            this.dataRow2.Height = 22;
            this.dataRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell3.Initialize("column1");
            this.dataCell4.Initialize("column2");
            this.dataCell5.Initialize("column5");
            // 
            // groupByRow3
            // 
            this.groupByRow3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow3.Height = 22;
            this.groupByRow3.NoGroupText = "Sizings";
            this.groupByRow3.Tag = "groupByRow3";
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 115);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(711, 11);
            this.panel5.TabIndex = 39;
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
            this.gridControlGeneral.Location = new System.Drawing.Point(0, 0);
            this.gridControlGeneral.Name = "gridControlGeneral";
            this.gridControlGeneral.RowSelectorPane.Visible = false;
            this.gridControlGeneral.ScrollBars = Xceed.Grid.GridScrollBars.ForcedBoth;
            this.gridControlGeneral.SingleClickEdit = true;
            this.gridControlGeneral.Size = new System.Drawing.Size(711, 115);
            this.gridControlGeneral.TabIndex = 0;
            this.gridControlGeneral.Resize += new System.EventHandler(this.gridControlGeneral_Resize);
            // 
            // column1
            // 
            this.column1.VisibleIndex = 0;
            this.column1.Width = 322;
            this.column1.Initialize("column1", typeof(string));
            // 
            // column2
            // 
            this.column2.VisibleIndex = 1;
            this.column2.Width = 313;
            this.column2.Initialize("column2", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Height = 22;
            this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRowTemplate1column1.Initialize("column1");
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "General";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow1
            // 
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellLanguage);
            this.valueRow1.Height = 22;
            this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.Tag = "cellvalueRow1column1";
            this.cellvalueRow1column1.Value = "Language";
            this.cellvalueRow1column1.Initialize("column1");
            this.cellLanguage.Initialize("column2");
            // 
            // valueRow2
            // 
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Cells.Add(this.cellUnitsSystem);
            this.valueRow2.Height = 22;
            this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.Tag = "cellvalueRow2column1";
            this.cellvalueRow2column1.Value = "Units system";
            this.cellvalueRow2column1.Initialize("column1");
            this.cellUnitsSystem.Initialize("column2");
            // 
            // valueRow5
            // 
            this.valueRow5.Cells.Add(this.cellvalueRow5column1);
            this.valueRow5.Cells.Add(this.cellCheckResetUnits);
            this.valueRow5.Height = 22;
            this.valueRow5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column1.CanBeCurrent = false;
            this.cellvalueRow5column1.Tag = "cellvalueRow5column1";
            this.cellvalueRow5column1.Value = "Reset units to selected system";
            this.cellvalueRow5column1.Initialize("column1");
            this.cellCheckResetUnits.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellCheckResetUnits.Initialize("column2");
            // 
            // valueRow3
            // 
            this.valueRow3.Cells.Add(this.cellTemplate_Prompt);
            this.valueRow3.Cells.Add(this.cellTemplate);
            this.valueRow3.Height = 22;
            this.valueRow3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellTemplate_Prompt.CanBeCurrent = false;
            this.cellTemplate_Prompt.Tag = "cellvalueRow3column1";
            this.cellTemplate_Prompt.Value = "Template";
            this.cellTemplate_Prompt.Initialize("column1");
            this.cellTemplate.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.Always;
            this.cellTemplate.Initialize("column2");
            // 
            // backgroundWorkerReport
            // 
            this.backgroundWorkerReport.WorkerReportsProgress = true;
            this.backgroundWorkerReport.WorkerSupportsCancellation = true;
            this.backgroundWorkerReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerReport_RunWorkerCompleted);
            this.backgroundWorkerReport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerReport_ProgressChanged);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xvsp";
            this.saveFileDialog.Filter = "(*.xls)|*.xls";
            this.saveFileDialog.Title = "Save project";
            // 
            // FormXlsReportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 544);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel72);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormXlsReportOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report options";
            this.Load += new System.EventHandler(this.FormReportOptions_Load);
            this.panel72.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSizings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
