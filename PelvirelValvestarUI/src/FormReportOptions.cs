/*
 * Shows a dialog for choosing the report language, units system, template, output type, report
 * sections and sizings, then produces one report for each checked sizing. The Load handler fills
 * the grids. Changing the template rebuilds the shared _reportSizingSections object, and ticking a
 * section box writes the grid state back into that object. On OK, the PDF export path runs each
 * checked sizing through backgroundWorkerReport, giving each one a file name from ReportsInPDF,
 * and then merges the files into one PDF that the user picks. Any other output previews each
 * sizing directly on the UI thread. Cancel and form closing both set a shared flag that stops the
 * sizing loop after the current report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Utility;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Description of FormReportOptions.
    /// </summary>
    public sealed class FormReportOptions : Form
    {
        #region Private Fields

        /// <summary>
        /// Current profile
        /// </summary>
        private readonly Pelvirel.Valvestar.Core.Profiles.Profile _profile;

        /// <summary>
        /// Current project
        /// </summary>
        private readonly Project _currentProject = null;

        /// <summary>
        /// Report sections to be displayed on reports
        /// </summary>
        private ReportSizingSection _reportSizingSections = null;
        /// <summary>
        /// Holds the PDF export helper for an AllPDFExport run. buttonOK_Click creates it and
        /// cleans it in a finally block. If the form is already disposed when the worker completes,
        /// the completion handler cleans it and sets it back to null.
        /// </summary>
        private ReportsInPDF pdfReport = null;
        /// <summary>
        /// Set by buttonCancel_Click, which FormClosing also reaches, and by the wait loop when the
        /// worker has a pending cancellation. Both sizing loops test it after each processed sizing
        /// and stop when it is true. buttonOK_Click resets it to false before starting.
        /// </summary>
        private bool cancelReportGeneration = false;
		
        #endregion

        #region Contructors

        /// <summary>
        /// Base constructor
        /// </summary>
        public FormReportOptions()
        {
            #region Inits
            // Must run first, because every control that is given text below is created inside
            // InitializeComponent.
            InitializeComponent();
            // Localized texts replace the designer defaults. FormReportOptions_Load assigns the
            // same set again, except groupByRow3 and cellvalueRow6column1, which are only set
            // here.
            Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions");
            // translatable strings
            groupByRow3.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.groupByRow3");
            cellvalueRow1column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow1column1");
            cellvalueRow2column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow2column1");
            cellvalueRow5column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow5column1");
            cellvalueRow3column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow3column1");
            cellvalueRow4column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow4column1");
            cellvalueRow6column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormOnePageReportOptions.MinimizeExport");
            groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.groupByRow1");
            buttonCancel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonCancel");
            buttonOK.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonOk");
            groupByRow2.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("Reports.MainSectionsText");
            groupByRow4.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("Reports.AdditionalSectionsText");

            // Both values are captured once. populateForm reads _currentProject.Sizings[0], and
            // cellTemplate_ValueChanged iterates Sizings, so a current project with at least one
            // sizing must exist before the form loads.
            _profile = Pelvirel.Valvestar.Core.Profiles.Profile.CurrentProfile;
            _currentProject = Pelvirel.Valvestar.Core.Projects.Project.CurrentProject;
            #endregion
        }
		
        #endregion
		
        #region Private Methods
        /// <summary>
        /// Populates the form
        /// </summary>
        private void populateForm()
        {
            #region Main grid
            // select application language combobox
            GridComboBox comboLanguages = new GridComboBox();
            // The same combo instance serves as both editor and viewer, so the cell shows the name
            // of the chosen language.
            cellLanguage.CellEditor = comboLanguages;
            cellLanguage.CellViewer = comboLanguages;
            // Combo items are added in the order of this array. buttonOK_Click maps the combo's
            // SelectedIndex back into a fresh GetLanguages array, so the two orders must stay
            // identical.
            Array languages = Utils.GetLanguages();
            Int32 index;
            foreach (object language in languages)
            {
                int lcid = Convert.ToInt32(language);
                // Only the displayed name uses 1046. The culture comparison below and the LCID
                // later sent to the report still use the original lcid.
                int valueLcid = lcid == (int)Language.Portuguese ? 1046 : lcid;
                // Portuguese (Portugal) is displayed with the Portuguese (Brazil) culture name
                index = comboLanguages.Items.Add(new CultureInfo(valueLcid).DisplayName);
                // The entry whose LCID matches the current culture is preselected. If several
                // entries matched, the last one would win.
                if (lcid == System.Globalization.CultureInfo.CurrentCulture.LCID)
                {
                    comboLanguages.SelectedIndex = index;
                    cellLanguage.Value = comboLanguages.Items[index];
                }
            }
            // Fallback for when no entry matches the current culture. It ensures SelectedIndex is
            // not -1 when OK reads it, provided the language list is not empty.
            if (comboLanguages.SelectedIndex < 0 && comboLanguages.Items.Count > 0)
            {
                comboLanguages.SelectedIndex = 0;
                cellLanguage.Value = comboLanguages.Items[0];
            }

            // select units by standard combobox
            Utils.SetupGridCellCombo(cellUnitsSystem, typeof(UnitsByStandard));
            // reload standard and options for right selection
            Utils.SelectComboboxItemByUnitName(cellUnitsSystem, _currentProject.Sizings[0].Standard.ToString());

            // The template defaults to the item with id 1 and the output to the item with id 0.
            // The template change hook is attached after the first selection, and the handler is
            // then called by hand further down to build the sections.
            Utils.SetupGridCellCombo(cellTemplate, typeof(ReportTypes));
            Utils.SelectComboboxItemById(cellTemplate, 1);
            cellTemplate.ValueChanged += new EventHandler(cellTemplate_ValueChanged);

            Utils.SetupGridCellCombo(cellOutput, typeof(ReportOutputTypes));
            Utils.SelectComboboxItemById(cellOutput, 0);
            // Reset units starts unchecked and minimize export starts checked.
            Utils.SetupCheckBoxCell(cellCheckResetUnits, false);
            Utils.SetupCheckBoxCell(cellCheckMinimizeExport, true);

            // buttonOK_Click later reads each sizing row's hidden Cells[2].Tag as the index into
            // Sizings and falls back to 0 when the tag is not an int.
            Utils.FlushSizingsToGrid(_currentProject, gridControlSizings);
            // Called with null arguments to build _reportSizingSections for the preselected
            // template. It already flushes the sections into both grids, and the next line flushes
            // them again.
            cellTemplate_ValueChanged(null, null);
            Utils.FlushSectionsToGrid(_reportSizingSections, gridControlMainSections, gridControlAdditionalSections, cellSectionChecked_ValueChanged);

            // Both header checkboxes share one handler, and that handler picks the grid to update
            // by comparing the sender with checkBoxAdditionalSections.
            Utils.SetReportOptionsGroupCheckBoxState(gridControlMainSections, checkBoxMainSections, checkBoxMainSections_CheckedChanged);
            Utils.SetReportOptionsGroupCheckBoxState(gridControlAdditionalSections, checkBoxAdditionalSections, checkBoxMainSections_CheckedChanged);

            // Copies the initial check state of both grids into _reportSizingSections, so the
            // object matches the grids even if the user never toggles a section.
            cellSectionChecked_ValueChanged(null, null);

            #endregion
            // The resize handlers are called once by hand so columns fit the grids before the
            // first real Resize event.
            gridControlGeneral_Resize(gridControlGeneral, null);
            gridControlSections_Resize(gridControlMainSections, null);
            gridControlSections_Resize(gridControlAdditionalSections, null);
            gridControlSizings_Resize(gridControlSizings, null);

            // Gives the sizings grid a current row before it takes focus when none is set.
            if (gridControlSizings.CurrentRow == null)
                gridControlSizings.CurrentRow = gridControlSizings.HeaderRows[0];

            gridControlSizings.Focus();
        }
        #endregion

        #region Events
        /// <summary>
        /// Cancel button click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
        void buttonCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises CancellationPending. The report loop actually stops through
            // cancelReportGeneration, which is tested after each sizing finishes.
            if (backgroundWorkerReport.IsBusy)
            {
                backgroundWorkerReport.CancelAsync();
            }
            cancelReportGeneration = true;
        }

        /// <summary>
        /// Ok button click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
        void buttonOK_Click(object sender, EventArgs e)
        {
            // The handler detaches itself and disables the button, so a second click cannot start
            // another run while the loops pump messages. Nothing here attaches it again.
            buttonOK.Click -= new EventHandler(this.buttonOK_Click);
            buttonOK.Enabled = false;
            cancelReportGeneration = false; // Mono raises FormClosing (the cancel logic) when this button sets DialogResult, before this handler runs
            // These four sections are always added to InvisibleSections, whatever the user ticked
            // in the section grids.
            List<string> addInvVisS = new List<string>(new string[] {"SpareParts", "NameplateASME","NameplateDIN","NameplateWorld"});
            _reportSizingSections.InvisibleSections.AddRange(addInvVisS.ToArray());

            if (_currentProject != null)
            {
                UnitsByStandard unitsByStandard = Utils.GetSelectedValueFromCombo<UnitsByStandard>(cellUnitsSystem.CellEditor as ComboBox);
                ReportOutputTypes rOutType = Utils.GetSelectedEnumItemFromCellCombo<ReportOutputTypes>(cellOutput);
                ReportTypes reportType = Utils.GetSelectedValueFromCombo<ReportTypes>(cellTemplate.CellEditor as ComboBox);
                
                Array languages = Utils.GetLanguages();
                // The UI culture's LCID is saved before the loops. Afterwards both CurrentCulture
                // and CurrentUICulture are set to it.
                int currentLCID = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
                // ci is the LCID of the chosen language, found by indexing the languages array
                // with the combo's SelectedIndex. For the Portuguese entry this gives the original
                // enum value, not 1046.
                var ci = System.Convert.ToInt32(languages.GetValue((cellLanguage.CellEditor as GridComboBox).SelectedIndex));

                // Only the first processed sizing gets true. For example, with sizings A, B and C
                // checked, A's parameters carry FirstPrintedReport = true, and B's and C's carry
                // false.
                bool FirstReport = true; // report pagination “[current page number] of [total pages]”

                if (rOutType == ReportOutputTypes.AllPDFExport)
                {
                    #region File dialog: get PDF filename
                    // Proposes a default path. ShowSaveDialog can replace it through ref, and when
                    // it returns false no sizing is exported and nothing is merged.
                    string tempFilename = ReportController.CreateProjectPDFReportPath(Project.CurrentProject);
                    if (ReportSaveDialogController.ShowSaveDialog("pdf", "Reports.PDFFilter", ref tempFilename, true))
                    {
                        #region Loop on selected Sizings
                        // prepare to export files
                        pdfReport = new ReportsInPDF();
                        // Must come before any CreateNextFilename call. The finally block below
                        // calls FinishTempClean whether or not the merge succeeds.
                        pdfReport.PrepareForExportFiles();

                        // Each row becomes the grid's only selection while it is processed, so the
                        // grid shows which sizing is being reported.
                        foreach (ValueRow selectedSizing in gridControlSizings.HeaderRows)
                        {
                            gridControlSizings.SelectedRows.Clear();
                            gridControlSizings.SelectedRows.Add(selectedSizing);

                            // Cells follow the order in which the designer added them: Cells[1] is
                            // the 40-pixel check column shown first, at VisibleIndex 0, and
                            // Cells[2] is the hidden column that carries the sizing index in its
                            // Tag.
                            if (Utils.IsCellChecked(selectedSizing.Cells[1]))
                            {
                                int sizingIndex = 0;
                                if (selectedSizing.Cells[2].Tag is int)
                                    sizingIndex = (int)selectedSizing.Cells[2].Tag;
                                // rss refers to the same shared section object, so every sizing in
                                // the run uses the same InvisibleSections list.
                                ReportSizingSection rss = _reportSizingSections;
                                // Sets the global current sizing before the parameters are built.
                                // It stays on the last processed sizing after the loop ends.
                                Sizing.CurrentSizing = _currentProject.Sizings[sizingIndex];

                                // Init parameters into a ReportParameters object
                                ReportParameters rp = new ReportParameters(ci, Sizing.CurrentSizing, _profile.Options.UnitsInfo[unitsByStandard],
                                    rOutType, rss.InvisibleSections, null, Utils.IsCellChecked(cellCheckResetUnits), Utils.IsCellChecked(cellCheckMinimizeExport));
                                rp.Filename = pdfReport.CreateNextFilename();
                                rp.FirstPrintedReport = FirstReport;	// pagination “[current page number] of [total pages]”
                                // RunWorkerAsync accepts one run at a time, so the wait loop below
                                // must end before the next sizing starts.
                                backgroundWorkerReport.RunWorkerAsync(rp);

                                // Blocks this handler on the UI thread until DoWork finishes.
                                // DoEvents lets ProgressChanged, RunWorkerCompleted, the Cancel
                                // button and error boxes from the worker run meanwhile.
                                while (backgroundWorkerReport.IsBusy)
                                {
                                    // A cancellation requested through CancelAsync is turned into
                                    // the shared flag here.
                                    if (backgroundWorkerReport.CancellationPending)
                                        cancelReportGeneration = true;
                                    // Mono clears MessageLoop when the file dialog's modal loop ends;
                                    // this dialog's own modal loop counts too.
                                    if (Application.MessageLoop || this.Modal)
                                    {
                                        Application.DoEvents();
                                        // The 300 ms pause between message pumps keeps the loop
                                        // from spinning at full CPU.
                                        Thread.Sleep(300);
                                    }
                                }

                                // hack to minimize memory comsumption of the
                                // application. Released memory is get back to
                                // the operating system
                                GC.Collect();
                                GC.Collect();
                                Process p = Process.GetCurrentProcess();
                                // Passing -1 for both sizes asks Windows to trim the process
                                // working set.
                                if (Environment.OSVersion.Platform == PlatformID.Win32NT) // kernel32 is Windows only (Mono elsewhere)
                                    NativeMethods.SetProcessWorkingSetSize(p.Handle, -1, -1);

                                FirstReport = false;	// pagination “[current page number] of [total pages]”

                                // Only reached for checked sizings, so a cancel takes effect after
                                // the report in progress completes.
                                if (cancelReportGeneration)
                                    break;
                            }
                        }
                        #endregion

                        try
                        {
                            #region Save all reports to a single PDF file
                            // Combines the per-sizing files into the single file chosen in the
                            // save dialog.
                            pdfReport.MergeFilesToSinglePDF(tempFilename);
                            #endregion
                        }
                        catch (Exception exc)
                        {
                            // Shows the merge error in a message box. Invoke runs the delegate on
                            // the form's UI thread.
                            MethodInvoker method = delegate()
                            {
                                MessageBox.Show(this, string.Format("Report generation error. \n {0} ", exc.Message),
                                    Utils.GetAppTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                            };
                            Invoke(method);
                        }
                        finally
                        {
                            // Removes the temporary per-sizing files whether or not the merge
                            // threw.
                            pdfReport.FinishTempClean();
                        }
                    }
                    #endregion

                }
                else
                {
                    #region Preview Reports
                    #region Loop on selected Sizings
                    // In preview mode ReportController runs here on the UI thread, and DoWork is
                    // never started. ReportProgress only drives the main window's progress bar
                    // through the ProgressChanged handler.
                    foreach (ValueRow selectedSizing in gridControlSizings.HeaderRows)
                    {
                        gridControlSizings.SelectedRows.Clear();
                        gridControlSizings.SelectedRows.Add(selectedSizing);
                        if (Utils.IsCellChecked(selectedSizing.Cells[1]))
                        {
                            int sizingIndex = 0;
                            if (selectedSizing.Cells[2].Tag is int)
                                sizingIndex = (int)selectedSizing.Cells[2].Tag;
                            ReportSizingSection rss = _reportSizingSections;
                            Sizing.CurrentSizing = _currentProject.Sizings[sizingIndex];

                            // Init parameters into a ReportParameters object
                            ReportParameters rp = new ReportParameters(ci, Sizing.CurrentSizing, _profile.Options.UnitsInfo[unitsByStandard],
                                rOutType, rss.InvisibleSections, null, Utils.IsCellChecked(cellCheckResetUnits), Utils.IsCellChecked(cellCheckMinimizeExport));
                            rp.FirstPrintedReport = FirstReport;	// pagination “[current page number] of [total pages]”

                            // initialize report controller here to make object accessible
                            // to backgroundWorkerReport_ProgressChanged
                            ReportController.Initialize(rp);

                            // report progress
                            backgroundWorkerReport.ReportProgress(50);

                            // attempt to prevent UI from locking
                            if (Application.MessageLoop)
                            {
                                // Pumps pending messages once and pauses briefly so the window can
                                // repaint before the report call blocks it.
                                Application.DoEvents();
                                Thread.Sleep(111);
                            }

                            // A failure on one sizing is reported in a message box and the loop
                            // moves on to the next sizing.
                            try
                            {
                                // generate the report
                                ReportController.PreviewReport();
                            }
                            catch (Exception exc)
                            {
                                MethodInvoker method = delegate()
                                {
                                    MessageBox.Show(this, string.Format("Report generation error. \n {0} ", exc.Message),
                                        Utils.GetAppTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                };
                                Invoke(method);
                            }

                            // report done
                            backgroundWorkerReport.ReportProgress(100);
                            // hack to minimize memory comsumption of the
                            // application
                            GC.Collect();
                            GC.Collect();
                            FirstReport = false;	// pagination “[current page number] of [total pages]”

                            if (cancelReportGeneration)
                                break;
                        }

                    }
                    #endregion
                    #endregion
                }

                // done, restore previous language
                System.Globalization.CultureInfo cinfo = System.Globalization.CultureInfo.GetCultureInfo(currentLCID);
                // Both cultures are restored from the saved UI culture's LCID, so CurrentCulture
                // ends up equal to the UI culture even if it differed before.
                Thread.CurrentThread.CurrentCulture = cinfo;
                Thread.CurrentThread.CurrentUICulture = cinfo;
                // Reassigns the controller's selected item to its own value after the culture has
                // been restored.
                ProjectController.Instance.SelectedItem = ProjectController.Instance.SelectedItem;
            }
        }
        
        /// <summary>
        /// Form load event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
		void FormReportOptions_Load(object sender, EventArgs e)
		{
		    #region Inits
		    // Runs when the form is first shown, so the localized texts are set before
		    // populateForm fills the grids.
		    Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions");
            // translatable strings
            cellvalueRow1column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow1column1");
            cellvalueRow2column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow2column1");
            cellvalueRow5column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow5column1");
            cellvalueRow3column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow3column1");
            cellvalueRow4column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.cellvalueRow4column1");
            groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormReportOptions.groupByRow1");
            buttonCancel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonCancel");
            buttonOK.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonOk");
            groupByRow2.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("Reports.MainSectionsText");
            groupByRow4.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("Reports.AdditionalSectionsText");
	        #endregion

            // The grids are filled here rather than in the constructor, so the combos and sections
            // are built on the live form.
            populateForm();
		}

        /// <summary>
        /// gridControlGeneral resize event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
        private void gridControlGeneral_Resize(object sender, EventArgs e)
        {
            // The general grid passes column index 1 and false, where the section and sizing grids
            // pass 0 and true.
            Utils.ResizeGridColumns(sender as GridControl, 1, false);
        }

        /// <summary>
        /// gridControlMainSections resize event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
        private void gridControlSections_Resize(object sender, EventArgs e)
        {
            // Both section grids share this handler, and the sender decides which grid is resized.
            Utils.ResizeGridColumns(sender as GridControl, 0, true);
        }
        #endregion
        #region BackgroundWorker
        /// <summary>
        /// Runs on the worker thread for each PDF export sizing. Any argument other than
        /// ReportParameters does nothing.
        /// </summary>
        void backgroundWorkerReport_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument is ReportParameters)
                {
                    backgroundWorkerReport.ReportProgress(20);
                    ReportParameters rp = (ReportParameters)e.Argument;
                    // Passes the worker to the report code through rp before
                    // ReportController.Initialize receives the parameters.
                    rp.backgroundWorker = backgroundWorkerReport;
                    ReportController.Initialize(rp);
                    backgroundWorkerReport.ReportProgress(50);
                    ReportController.PreviewReport();
                }
            }
            catch (Exception exc)
            {
                // A failure on the worker thread is shown through Invoke on the UI thread. The
                // worker waits until the box closes, and the OK loop's DoEvents lets the box
                // appear.
                MethodInvoker method = delegate()
                {
                    MessageBox.Show(this, string.Format("Report generation error. \n {0} ", exc.Message),
                        Utils.GetAppTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                };
                Invoke(method);
            }

        }

        /// <summary>
        /// Receives progress from DoWork and from the preview loop, which calls ReportProgress
        /// directly.
        /// </summary>
        void backgroundWorkerReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress can arrive after the form has been disposed, and this guard skips any
            // update in that case.
            if (IsDisposed)
                return;

            // The progress bar belongs to the main window, found by name among the open forms.
            // Nothing happens if that window is missing or disposed.
            FormMain main = Application.OpenForms["FormMain"] as FormMain;
            if (main != null && !main.IsDisposed)
                main.updateProgressPanel.Value = e.ProgressPercentage;

            // 100 counts as done, so the preview path, which never starts the worker, still resets
            // the main window's progress display.
            if (e.ProgressPercentage == 100)
                backgroundWorkerReport_RunWorkerCompleted(sender, null);
        }

        /// <summary>
        /// Called by the worker when it finishes and also by ProgressChanged with e set to null, so
        /// every use of e checks for null first.
        /// </summary>
        void backgroundWorkerReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FormMain main = Application.OpenForms["FormMain"] as FormMain;
            if (main != null && !main.IsDisposed)
            {
                main.statusPanel.Text = "";
                main.updateProgressPanel.Value = 0;
                FormMain.CollectGarbage(1);
            }

            // If the dialog is already disposed when the worker finishes, the temporary PDF files
            // are cleaned here and the reference is cleared.
            if (IsDisposed && pdfReport != null)
            {
                pdfReport.FinishTempClean();
                pdfReport = null;
            }

            // The dialog closes itself only while it is still alive and the worker reports a
            // cancelled run. A null e from ProgressChanged never closes it.
            if (!IsDisposed) // Closed from cancellation
                if (e != null && e.Cancelled) // Closed from cancellation
                {
                    ProjectController.Instance.SelectedItem = ProjectController.Instance.SelectedItem;
                    Close();
                }
        }

        #endregion

        /// <summary>
        /// Template cell value changed event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
        private void cellTemplate_ValueChanged(object sender, EventArgs e)
        {
            // Builds a new section object for the chosen template from every sizing in the
            // project. Section choices made under the previous template are therefore dropped.
            ReportTypes reportType = Utils.GetSelectedValueFromCombo<ReportTypes>(cellTemplate.CellEditor as ComboBox);
            _reportSizingSections = new ReportSizingSection(reportType);
            foreach (Sizing s in _currentProject.Sizings)
            {
                _reportSizingSections.AddReportSizingSection(s);
            }
            if (_reportSizingSections != null)
            {
                Utils.FlushSectionsToGrid(_reportSizingSections, gridControlMainSections, gridControlAdditionalSections, cellSectionChecked_ValueChanged);
            }
        }

        /// <summary>
        /// gridControlSections cell check change event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
        private void cellSectionChecked_ValueChanged(object sender, EventArgs e)
        {
            // Reads the check state of both section grids into _reportSizingSections, the object
            // that buttonOK_Click passes to each report.
            Utils.GetSectionsFromGrid(_reportSizingSections, gridControlMainSections, gridControlAdditionalSections);
        }

        /// <summary>
        /// gridControlSizings resize event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
        private void gridControlSizings_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(sender as GridControl, 0, true);
        }

        /// <summary>
        /// Section header check change event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
        private void checkBoxMainSections_CheckedChanged(object sender, EventArgs e)
        {
            // Defaults to the main sections grid. The additional sections grid is used when the
            // sender is checkBoxAdditionalSections.
            GridControl theGrid = gridControlMainSections;
            if (sender == checkBoxAdditionalSections)
                theGrid = gridControlAdditionalSections;

            // Each row's CheckedChanged handler is detached while its editor and value are set,
            // which avoids one section read per row. A single read follows the loop.
            foreach (ValueRow theRow in theGrid.HeaderRows)
            {
                (theRow.Cells[1].CellEditor as GridCheckBox).CheckedChanged -= cellSectionChecked_ValueChanged;
                (theRow.Cells[1].CellEditor as GridCheckBox).Checked = (sender as CheckBox).Checked;
                // Both the editor's Checked state and the cell value are set, so the display and
                // the stored value agree.
                theRow.Cells[1].Value = (sender as CheckBox).Checked;
                (theRow.Cells[1].CellEditor as GridCheckBox).CheckedChanged += cellSectionChecked_ValueChanged;
            }
            cellSectionChecked_ValueChanged(sender, e);
        }

        /// <summary>
        /// Closing form event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event parameters</param>
		void FormReportOptions_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Any way of closing the dialog, including the Cancel and OK buttons through their
            // DialogResult, runs the cancel logic and sets the stop flag.
            buttonCancel_Click(sender, null);
		}

        #region Protected Methods

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing"><c>True</c> if needed to dispose, <c>False</c> otherwise</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Form
		#region Windows Forms Designer generated code
		/// <summary>
		/// Builds the layout: the General grid docked at the top, the sizings grid filling the left
		/// side, the main and additional section grids with their header checkboxes on the right,
		/// and the OK and Cancel bar at the bottom. It also turns on progress reporting and
		/// cancellation for backgroundWorkerReport and wires the worker's three events.
		/// </summary>
		void InitializeComponent()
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
            this.column7 = new Xceed.Grid.Column();
            this.column8 = new Xceed.Grid.Column();
            this.dataRow2 = new Xceed.Grid.DataRow();
            this.dataCell3 = new Xceed.Grid.DataCell();
            this.dataCell4 = new Xceed.Grid.DataCell();
            this.dataCell5 = new Xceed.Grid.DataCell();
            this.groupByRow3 = new Xceed.Grid.GroupByRow();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBoxAdditionalSections = new System.Windows.Forms.CheckBox();
            this.checkBoxMainSections = new System.Windows.Forms.CheckBox();
            this.gridControlAdditionalSections = new Xceed.Grid.GridControl();
            this.column9 = new Xceed.Grid.Column();
            this.column10 = new Xceed.Grid.Column();
            this.column11 = new Xceed.Grid.Column();
            this.dataRow3 = new Xceed.Grid.DataRow();
            this.dataCell6 = new Xceed.Grid.DataCell();
            this.dataCell7 = new Xceed.Grid.DataCell();
            this.dataCell8 = new Xceed.Grid.DataCell();
            this.groupByRow4 = new Xceed.Grid.GroupByRow();
            this.gridControlMainSections = new Xceed.Grid.GridControl();
            this.column3 = new Xceed.Grid.Column();
            this.column4 = new Xceed.Grid.Column();
            this.column5 = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.celldataRow1column5 = new Xceed.Grid.DataCell();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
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
            this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
            this.cellTemplate = new Xceed.Grid.ValueCell();
            this.valueRow4 = new Xceed.Grid.ValueRow();
            this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
            this.cellOutput = new Xceed.Grid.ValueCell();
            this.valueRow6 = new Xceed.Grid.ValueRow();
            this.cellvalueRow6column1 = new Xceed.Grid.ValueCell();
            this.cellCheckMinimizeExport = new Xceed.Grid.ValueCell();
            this.backgroundWorkerReport = new System.ComponentModel.BackgroundWorker();
            this.panel72.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSizings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAdditionalSections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMainSections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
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
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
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
            this.gridControlSizings.Columns.Add(this.column7);
            this.gridControlSizings.Columns.Add(this.column8);
            this.gridControlSizings.DataRowTemplate = this.dataRow2;
            this.gridControlSizings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSizings.FixedHeaderRows.Add(this.groupByRow3);
            this.gridControlSizings.Location = new System.Drawing.Point(0, 169);
            this.gridControlSizings.Name = "gridControlSizings";
            this.gridControlSizings.RowSelectorPane.Visible = false;
            this.gridControlSizings.ScrollBars = ((Xceed.Grid.GridScrollBars)(5));
            this.gridControlSizings.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlSizings.SingleClickEdit = true;
            this.gridControlSizings.Size = new System.Drawing.Size(347, 320);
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
            // column7
            // 
            this.column7.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.column7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column7.VisibleIndex = 0;
            this.column7.Width = 40;
            this.column7.Initialize("column2", typeof(string));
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
            // 
            // dataCell3
            // 
            this.dataCell3.Initialize("column1");
            // 
            // dataCell4
            // 
            this.dataCell4.Initialize("column2");
            // 
            // dataCell5
            // 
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
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(347, 169);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(11, 320);
            this.panel7.TabIndex = 43;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.checkBoxAdditionalSections);
            this.panel6.Controls.Add(this.checkBoxMainSections);
            this.panel6.Controls.Add(this.gridControlAdditionalSections);
            this.panel6.Controls.Add(this.gridControlMainSections);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(358, 169);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(353, 320);
            this.panel6.TabIndex = 41;
            // 
            // checkBoxAdditionalSections
            // 
            this.checkBoxAdditionalSections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxAdditionalSections.Checked = true;
            this.checkBoxAdditionalSections.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAdditionalSections.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxAdditionalSections.Location = new System.Drawing.Point(4, 165);
            this.checkBoxAdditionalSections.Name = "checkBoxAdditionalSections";
            this.checkBoxAdditionalSections.Size = new System.Drawing.Size(12, 12);
            this.checkBoxAdditionalSections.TabIndex = 74;
            this.checkBoxAdditionalSections.UseVisualStyleBackColor = true;
            this.checkBoxAdditionalSections.CheckedChanged += new System.EventHandler(this.checkBoxMainSections_CheckedChanged);
            // 
            // checkBoxMainSections
            // 
            this.checkBoxMainSections.Checked = true;
            this.checkBoxMainSections.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMainSections.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxMainSections.Location = new System.Drawing.Point(4, 6);
            this.checkBoxMainSections.Name = "checkBoxMainSections";
            this.checkBoxMainSections.Size = new System.Drawing.Size(12, 12);
            this.checkBoxMainSections.TabIndex = 0;
            this.checkBoxMainSections.UseVisualStyleBackColor = true;
            this.checkBoxMainSections.CheckedChanged += new System.EventHandler(this.checkBoxMainSections_CheckedChanged);
            // 
            // gridControlAdditionalSections
            // 
            this.gridControlAdditionalSections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlAdditionalSections.Columns.Add(this.column9);
            this.gridControlAdditionalSections.Columns.Add(this.column10);
            this.gridControlAdditionalSections.Columns.Add(this.column11);
            this.gridControlAdditionalSections.DataRowTemplate = this.dataRow3;
            this.gridControlAdditionalSections.FixedHeaderRows.Add(this.groupByRow4);
            this.gridControlAdditionalSections.Location = new System.Drawing.Point(0, 159);
            this.gridControlAdditionalSections.Name = "gridControlAdditionalSections";
            this.gridControlAdditionalSections.RowSelectorPane.Visible = true;
            this.gridControlAdditionalSections.ScrollBars = ((Xceed.Grid.GridScrollBars)(5));
            this.gridControlAdditionalSections.SingleClickEdit = true;
            this.gridControlAdditionalSections.Size = new System.Drawing.Size(353, 160);
            this.gridControlAdditionalSections.TabIndex = 41;
            this.gridControlAdditionalSections.Resize += new System.EventHandler(this.gridControlSections_Resize);
            // 
            // column9
            // 
            this.column9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column9.VisibleIndex = 1;
            this.column9.Width = 200;
            this.column9.Initialize("column1", typeof(string));
            // 
            // column10
            // 
            this.column10.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.column10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column10.VisibleIndex = 0;
            this.column10.Width = 40;
            this.column10.Initialize("column2", typeof(string));
            // 
            // column11
            // 
            this.column11.Visible = false;
            this.column11.VisibleIndex = 2;
            this.column11.Initialize("column5", typeof(string));
            // 
            // dataRow3
            // 
            this.dataRow3.Cells.Add(this.dataCell6);
            this.dataRow3.Cells.Add(this.dataCell7);
            this.dataRow3.Cells.Add(this.dataCell8);
            this.dataRow3.Height = 22;
            this.dataRow3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // dataCell6
            // 
            this.dataCell6.Initialize("column1");
            // 
            // dataCell7
            // 
            this.dataCell7.Initialize("column2");
            // 
            // dataCell8
            // 
            this.dataCell8.Initialize("column5");
            // 
            // groupByRow4
            // 
            this.groupByRow4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow4.Height = 22;
            this.groupByRow4.Indented = true;
            this.groupByRow4.NoGroupText = "Additional sections";
            this.groupByRow4.RowSelector.Visible = false;
            this.groupByRow4.Tag = "groupByRow2";
            // 
            // gridControlMainSections
            // 
            this.gridControlMainSections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlMainSections.Columns.Add(this.column3);
            this.gridControlMainSections.Columns.Add(this.column4);
            this.gridControlMainSections.Columns.Add(this.column5);
            this.gridControlMainSections.DataRowTemplate = this.dataRow1;
            this.gridControlMainSections.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControlMainSections.Location = new System.Drawing.Point(0, 0);
            this.gridControlMainSections.Name = "gridControlMainSections";
            this.gridControlMainSections.RowSelectorPane.Visible = true;
            this.gridControlMainSections.ScrollBars = ((Xceed.Grid.GridScrollBars)(5));
            this.gridControlMainSections.SingleClickEdit = true;
            this.gridControlMainSections.Size = new System.Drawing.Size(353, 150);
            this.gridControlMainSections.TabIndex = 40;
            this.gridControlMainSections.Resize += new System.EventHandler(this.gridControlSections_Resize);
            // 
            // column3
            // 
            this.column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column3.VisibleIndex = 1;
            this.column3.Width = 200;
            this.column3.Initialize("column1", typeof(string));
            // 
            // column4
            // 
            this.column4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.column4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column4.VisibleIndex = 0;
            this.column4.Width = 40;
            this.column4.Initialize("column2", typeof(string));
            // 
            // column5
            // 
            this.column5.Visible = false;
            this.column5.VisibleIndex = 2;
            this.column5.Initialize("column5", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.dataCell1);
            this.dataRow1.Cells.Add(this.dataCell2);
            this.dataRow1.Cells.Add(this.celldataRow1column5);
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
            // celldataRow1column5
            // 
            this.celldataRow1column5.Initialize("column5");
            // 
            // groupByRow2
            // 
            this.groupByRow2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow2.Height = 22;
            this.groupByRow2.Indented = true;
            this.groupByRow2.NoGroupText = "Main sections";
            this.groupByRow2.RowSelector.Visible = false;
            this.groupByRow2.Tag = "groupByRow2";
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 158);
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
            this.gridControlGeneral.HeaderRows.Add(this.valueRow4);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow6);
            this.gridControlGeneral.Location = new System.Drawing.Point(0, 0);
            this.gridControlGeneral.Name = "gridControlGeneral";
            this.gridControlGeneral.RowSelectorPane.Visible = false;
            this.gridControlGeneral.ScrollBars = ((Xceed.Grid.GridScrollBars)(6));
            this.gridControlGeneral.SingleClickEdit = true;
            this.gridControlGeneral.Size = new System.Drawing.Size(711, 158);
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
            this.groupByRow1.NoGroupText = "General";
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
            this.cellvalueRow1column1.Tag = "cellvalueRow1column1";
            this.cellvalueRow1column1.Value = "Language";
            this.cellvalueRow1column1.Initialize("column1");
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
            this.cellvalueRow2column1.Tag = "cellvalueRow2column1";
            this.cellvalueRow2column1.Value = "Units system";
            this.cellvalueRow2column1.Initialize("column1");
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
            this.cellvalueRow5column1.Tag = "cellvalueRow5column1";
            this.cellvalueRow5column1.Value = "Reset units to selected system";
            this.cellvalueRow5column1.Initialize("column1");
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
            this.cellvalueRow3column1.Tag = "cellvalueRow3column1";
            this.cellvalueRow3column1.Value = "Template";
            this.cellvalueRow3column1.Initialize("column1");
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
            this.cellvalueRow4column1.Tag = "cellvalueRow4column1";
            this.cellvalueRow4column1.Value = "Output to";
            this.cellvalueRow4column1.Initialize("column1");
            // 
            // cellOutput
            // 
            this.cellOutput.Initialize("column2");
            // 
            // valueRow6
            // 
            this.valueRow6.Cells.Add(this.cellvalueRow6column1);
            this.valueRow6.Cells.Add(this.cellCheckMinimizeExport);
            this.valueRow6.Height = 22;
            // 
            // cellvalueRow6column1
            // 
            this.cellvalueRow6column1.CanBeCurrent = false;
            this.cellvalueRow6column1.Value = "Minimize size of files to be exported";
            this.cellvalueRow6column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow6column1.Initialize("column1");
            // 
            // cellCheckMinimizeExport
            // 
            this.cellCheckMinimizeExport.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellCheckMinimizeExport.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCheckMinimizeExport.Initialize("column2");

            this.backgroundWorkerReport.WorkerReportsProgress = true;
            this.backgroundWorkerReport.WorkerSupportsCancellation = true;
            this.backgroundWorkerReport.DoWork += new DoWorkEventHandler(backgroundWorkerReport_DoWork);
            this.backgroundWorkerReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerReport_RunWorkerCompleted);
            this.backgroundWorkerReport.ProgressChanged += new ProgressChangedEventHandler(backgroundWorkerReport_ProgressChanged);
            // 
            // FormReportOptions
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
            this.Name = "FormReportOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report options";
            this.Load += new System.EventHandler(this.FormReportOptions_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReportOptions_FormClosing);
            this.panel72.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSizings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAdditionalSections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMainSections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel72;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private Xceed.Grid.GridControl gridControlGeneral;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.Column column1;
        private Xceed.Grid.Column column2;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.ValueRow valueRow1;
        private Xceed.Grid.ValueCell cellvalueRow1column1;
        private Xceed.Grid.ValueCell cellLanguage;
        private Xceed.Grid.ValueRow valueRow2;
        private Xceed.Grid.ValueCell cellvalueRow2column1;
        /// <summary>
        /// Read in buttonOK_Click through its CellEditor cast to ComboBox to get the
        /// UnitsByStandard value.
        /// </summary>
        private Xceed.Grid.ValueCell cellUnitsSystem;
        private Xceed.Grid.ValueRow valueRow3;
        private Xceed.Grid.ValueCell cellvalueRow3column1;
        private Xceed.Grid.ValueCell cellTemplate;
        private Xceed.Grid.ValueRow valueRow4;
        private Xceed.Grid.ValueCell cellvalueRow4column1;
        /// <summary>
        /// Read as a ReportOutputTypes value. AllPDFExport selects the merged PDF path, and every
        /// other value previews each sizing.
        /// </summary>
        private Xceed.Grid.ValueCell cellOutput;
        private System.Windows.Forms.Panel panel5;
        private Xceed.Grid.GridControl gridControlMainSections;
        private Xceed.Grid.Column column3;
        private Xceed.Grid.Column column4;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.DataCell dataCell1;
        private Xceed.Grid.DataCell dataCell2;
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.Column column5;
        private Xceed.Grid.DataCell celldataRow1column5;
        /// <summary>
        /// Runs one sizing's report at a time and is set up to report progress and accept
        /// cancellation.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerReport;
        private Xceed.Grid.ValueRow valueRow5;
        private Xceed.Grid.ValueCell cellvalueRow5column1;
        private Xceed.Grid.ValueCell cellCheckResetUnits;
        /// <summary>
        /// Each sizing row holds the name column, the check column and a hidden column whose Tag
        /// carries the sizing index.
        /// </summary>
        private Xceed.Grid.GridControl gridControlSizings;
        private Xceed.Grid.Column column6;
        private Xceed.Grid.Column column7;
        private Xceed.Grid.Column column8;
        private Xceed.Grid.DataRow dataRow2;
        private Xceed.Grid.DataCell dataCell3;
        private Xceed.Grid.DataCell dataCell4;
        private Xceed.Grid.DataCell dataCell5;
        private Xceed.Grid.GroupByRow groupByRow3;
        private System.Windows.Forms.Panel panel6;
        private Xceed.Grid.ValueRow valueRow6;
        private Xceed.Grid.ValueCell cellvalueRow6column1;
        /// <summary>
        /// Passed as the last ReportParameters argument for every generated report.
        /// </summary>
        private Xceed.Grid.ValueCell cellCheckMinimizeExport;
        private System.Windows.Forms.Panel panel7;
        private Xceed.Grid.GridControl gridControlAdditionalSections;
        private Xceed.Grid.Column column9;
        private Xceed.Grid.Column column10;
        private Xceed.Grid.Column column11;
        private Xceed.Grid.DataRow dataRow3;
        private Xceed.Grid.DataCell dataCell6;
        private Xceed.Grid.DataCell dataCell7;
        private Xceed.Grid.DataCell dataCell8;
        private Xceed.Grid.GroupByRow groupByRow4;
        /// <summary>
        /// Both header checkboxes use checkBoxMainSections_CheckedChanged, which tells them apart
        /// by sender.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxMainSections;
        private System.Windows.Forms.CheckBox checkBoxAdditionalSections;
        #endregion
        #endregion

    }
}
