/*
 * Runs the main form's profile, file, edit and view commands and its global exception hooks, and
 * moves project loading and saving onto two BackgroundWorkers. A load passes its result to the
 * static _project field on the UI thread, but only when no open project has the same Id.
 * LoadProject(string) pumps messages until the previous load has finished and that field is empty
 * again. A save adds its project to NotSavedProjects, queues one worker run at a time, and its
 * completion handler removes the project, which is the signal UnloadProject waits for. Copy and
 * paste carry projects, sizings and valves through the clipboard as XML bytes keyed by full type
 * name, and pasted items get fresh ids and creation times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Crownwood.Magic.Collections;
using Crownwood.Magic.Docking;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.UI.Forms.DialogForms;
using Pelvirel.Valvestar.UI.Properties;
using Pelvirel.Valvestar.UI.Wiz000Lib;
using TD.SandBar;
using Thread = System.Threading.Thread;
using Xceed.SmartUI.Controls.StatusBar;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using CoreUtils = Pelvirel.Valvestar.Core.Utils;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Klasa koja predstavlja glavnu formu aplikacije.
	/// </summary>
	public partial class FormMain : Form
	{
		#region --- Methods ---

		#region --- Menu command handlers ---
		/// <summary>
		/// Deletes the profile bound to the clicked menu item. It refuses to delete the last
		/// remaining profile or the active one, so a current profile always stays.
		/// </summary>
		private void DeleteProfile_Activate(Object sender, EventArgs e)
		{
			// iako je ovo malo nespretna provjera...
			if (ProjectController.Instance.Profiles.Count == 1)
			{
				_ = MessageBox.Show(CoreUtils.GetResourceString("Profile.DeleteText"),
					CoreUtils.GetResourceString("Profile.DeleteCaption"), MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}

			var button = sender as MenuButtonItem;
			if (button is null)
				return;

			// The menu item's Tag is resolved back to a profile through ItemContainer with the
			// profile designation. An unknown tag yields null and the click is ignored.
			var profile = ItemContainer.GetItem<Pelvirel.Valvestar.Core.Profiles.Profile>(button.Tag, ItemContainer.ProfileDesignation);
			if (profile is null)
				return;

			// Compared by reference, so only the very instance held as CurrentProfile counts as
			// active.
			if (ReferenceEquals(profile, ProjectController.Instance.CurrentProfile))
			{
				_ = MessageBox.Show(CoreUtils.GetResourceString("Profile.DeleteActiveText"),
					CoreUtils.GetResourceString("Profile.DeleteCaption"), MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}

			
				// The profile is deleted first, then dropped from the controller's list, and the
				// menu is rebuilt last so it no longer lists the removed entry.
				profile.Delete();
				ProjectController.Instance.Profiles.Remove(profile);
				LoadProfileMenuItems();
			
		}

		/// <summary>
		/// Makes the clicked profile current, stores its id in user settings so it can be restored
		/// later, and rebuilds the profile menu.
		/// </summary>
		private void ActivateProfile_Activate(Object sender, EventArgs e)
		{
			MenuButtonItem button = sender as MenuButtonItem;
			if (button is null)
				return;
			var profile = ItemContainer.GetItem<Pelvirel.Valvestar.Core.Profiles.Profile>(button.Tag, ItemContainer.ProfileDesignation);
			if (profile is null)
				return;
			// Clicking the already active profile changes nothing and skips saving the settings
			// again.
			if (ReferenceEquals(profile, ProjectController.Instance.CurrentProfile))
				return;

			// Every item is unchecked before the switch. LoadProfileMenuItems then rebuilds the
			// list for the new current profile.
			foreach (MenuButtonItem item in miProfiles.Items)
				item.Checked = false;

			ProjectController.Instance.CurrentProfile = profile;

			Pelvirel.Valvestar.UI.Properties.Settings.Default.CurrentProfileID = ProjectController.Instance.CurrentProfile.ProfileInfo.Id;
			Pelvirel.Valvestar.UI.Properties.Settings.Default.Save();

			LoadProfileMenuItems();
		}
		#endregion --- Menu command handlers ---

		#region --- Event handlers ---

		#region --- Application ---
		/// <summary>
		/// Handles exceptions that reach the UI thread's message loop. Only an exception whose
		/// exact type is ExternalException sends a report and lets the application keep running.
		/// Subclasses fail the type equality check and take the other branch.
		/// </summary>
		private static void Application_ThreadException(Object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			Exception ex = e.Exception;
			if (ex is null)
				return;

			if (typeof(System.Runtime.InteropServices.ExternalException) == ex.GetType())
			{
				FormErrorHandler.SendInternalExceptionInfo(CoreUtils.GetExceptionReport(ex));
			}
			else
			{
				ErrorHandlerForm.ShowDialog(ex);
				// FailFast ends the process at once, after the error dialog closes, without
				// running finally blocks or finalizers. Unsaved projects are not saved here.
				Environment.FailFast(ex.Message);
			}
		}

		/// <summary>
		/// Handles exceptions that escape non-UI threads. An ExceptionObject that is not an
		/// Exception is ignored. It uses the same exact-type split as the thread handler, but calls
		/// no FailFast after the dialog.
		/// </summary>
		private static void currentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs e)
		{
			Exception ex = e.ExceptionObject as Exception;
			if (ex is null)
				return;

			if (typeof(System.Runtime.InteropServices.ExternalException) == ex.GetType())
			{
				FormErrorHandler.SendInternalExceptionInfo(CoreUtils.GetExceptionReport(ex));
			}
			else
			{
				ErrorHandlerForm.ShowDialog(ex);
			}
		}
		#endregion --- Application ---

        #region --- Main menu ---
        private void MainMenuItem_Activate(Object sender, EventArgs e)
        {
            // Every main menu command is forwarded to MenuController with the original sender, so
            // the command is chosen there and not in this form.
            MenuController.Instance.Command(sender, e);
        }

        private void MainMenu_BeforePopup(Object sender, MenuPopupEventArgs e)
        {
            MenuController.Instance.MainMenuItemPopup(sender, e);
        }
        #endregion --- Main menu ---

        #region --- Project ---
        /// <summary>
        /// Starts an asynchronous load of one project file. The call returns once the load is
        /// queued, not when it has finished.
        /// </summary>
        public static void LoadProject(string path)
        {
            var mainForm = (FormMain)ProjectController.Instance.MainForm;
            // Only one load can run at a time, and _project hands over one project: a file picked
            // with others waits for the load before it and for its hand-over to the tree.
            while (mainForm.backgroundWorkerLoadProject.IsBusy || _project != null)
            {
                // Pumping messages is what lets the worker's completion callback run on this
                // thread. Without it IsBusy would never turn false and the loop would never end.
                Application.DoEvents();
                Application_Idle(null, EventArgs.Empty);
                Thread.Sleep(10);
            }

            // ovdje počne asinkroni dio...
            mainForm.statusPanel.Text = CoreUtils.GetResourceString("Project.Loading");
            // Progress is reset before the run, and DoWork then reports 25 and 100.
            mainForm.updateProgressPanel.Value = 0;
            mainForm.backgroundWorkerLoadProject.RunWorkerAsync(path);
        }

        /// <summary>
        /// Runs on a worker thread. It always stores a result, either the loaded project or null
        /// when loading failed, so the completion handler needs no error branch for a handled
        /// failure.
        /// </summary>
        private void backgroundWorkerLoadProject_DoWork(Object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            string path = (string)e.Argument;

            worker.ReportProgress(25);

            // Lets load saved date independent from current culture. Also deserializer can have problems with loading data
            // in other cultures.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(Settings.Default.CurrentLCID);
            Pelvirel.Valvestar.Core.Projects.Project prj = null;

            try
            {
                prj = Pelvirel.Valvestar.Core.Projects.Project.Load(path);
            }
            catch (Exception ex)
            {
                // With no window handle there is nothing to invoke on, so the exception is
                // rethrown and reaches the completion event as e.Error.
                if (!IsHandleCreated)
                    throw;
                MethodInvoker mi = new MethodInvoker(in_delegate);
                // Invoke runs the message box on the UI thread and blocks this worker until the
                // user closes it. The OK or Cancel choice is not used.
                Invoke(mi);
                void in_delegate()
                {
                    MessageBox.Show(this, string.Format("The selected file is not a valid project file. \n {0} ",ex.Message), CoreUtils.GetAppTitle(),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
            }
            finally
            {
                worker.ReportProgress(100);
                // Runs on both paths, so a failed load still ends at 100 percent with a null
                // Result.
                e.Result = prj;
            }
        }

        private void backgroundWorkerLoadProject_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            // Progress can still arrive after the form is disposed, and touching the panel then
            // would fail.
            if (IsDisposed)
                return;
            updateProgressPanel.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread. It clears the status and hands a newly loaded project over
        /// through _project, unless a project with the same ProjectInfo.Id is already open.
        /// </summary>
        private void backgroundWorkerLoadProject_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            statusPanel.Text = "";
            updateProgressPanel.Value = 0;

            var prj = (Pelvirel.Valvestar.Core.Projects.Project)e.Result;
            var prjAlreadyLoaded = false;
            if (prj is not null)
            {
                foreach (Pelvirel.Valvestar.Core.Projects.Project loaded_prj in ProjectController.Instance.Projects)
                {
                    // Duplicates are found by id, not by path. A copy of an open project's file
                    // saved under another name still counts as already loaded.
                    if (loaded_prj.ProjectInfo.Id.Equals(prj.ProjectInfo.Id))
                    {
                        var message = string.Format(CoreUtils.GetResourceString("Project.LoadText"), prj.Name, prj.ProjectInfo.Id);
                        _ = MessageBox.Show(message, CoreUtils.GetResourceString("Project.LoadCaption"), MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        prjAlreadyLoaded = true;
                        break;
                    }
                }

                if (!prjAlreadyLoaded)
                {
                    // While _project holds a project, LoadProject(string) keeps waiting. The next
                    // file from a multi-selection starts only after this one has been taken from
                    // the field.
                    _project = prj;
                }
            }

            CollectGarbage();
        }
        #endregion --- Project ---

        #region --- Save project ---
        /// <summary>
        /// Saves one project on a worker thread under the culture stored in settings, and restores
        /// the thread's previous culture afterwards.
        /// </summary>
        private void backgroundWorkerSaveProject_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            var project = (Pelvirel.Valvestar.Core.Projects.Project)e.Argument;

            worker.ReportProgress(50);

            // Lets save data independent from current culture.
            var savedCurrentCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(Settings.Default.CurrentLCID);
            
            // Result is set before saving so the completion handler can remove this project from
            // NotSavedProjects even after a handled failure.
            e.Result = project;

            try
            {
                project.Save();
            }
            catch (Exception ex)
            {
                if (!IsHandleCreated)
                    throw;
                // A failed save marks the project dirty again. UnloadProject checks that flag
                // after waiting and then abandons the close.
                project.SetDirty(true);
                MethodInvoker mi = new MethodInvoker(in_delegate);
                Invoke(mi);

                void in_delegate()
                {
                    MessageBox.Show(this, string.Format("The project cannot be saved. \n {0} ",ex.Message), CoreUtils.GetAppTitle(),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Resetting culture to current state.
                Thread.CurrentThread.CurrentCulture = savedCurrentCulture;
                // The project also travels as the progress user state. The progress handler itself
                // reads only the percentage.
                worker.ReportProgress(100, project);
            }
        }

        private void backgroundWorkerSaveProject_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (IsDisposed)
                return;
            updateProgressPanel.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after each save. Removing the project from NotSavedProjects under
        /// the lock ends the wait in UnloadProject. A rethrown exception is shown from e.Error.
        /// </summary>
        private void backgroundWorkerSaveProject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            var exception = e.Error;
            statusPanel.Text = "";
            updateProgressPanel.Value = 0;

            CollectGarbage();

            lock (NotSavedProjects)
                NotSavedProjects.Remove((Pelvirel.Valvestar.Core.Projects.Project)e.Result);

            if (exception is null)
                return;
            _ = MessageBox.Show(this, string.Format("The project cannot be saved. \n {0} ",exception.Message), CoreUtils.GetAppTitle(),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
        }
        #endregion --- Save project ---

        /// <summary>
        /// Shows a fixed English notice. The import command uses it.
        /// </summary>
        private static void NotImplementedYet()
        {
            _ = MessageBox.Show("Not implemented yet.", "Info", MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        #region --- Sizing ---
        /// <summary>
        /// Runs the sizing wizard. A confirmed sizing is added, opens the outlet pipe editor when
        /// it has an outlet line, and the wizard restarts itself when the restart option was chosen
        /// on its last page.
        /// </summary>
        public static void StartWizard()
        {
            var wizardPagesList = new Wiz000PagesList();
            var wizardData = (Wiz000WizardData)wizardPagesList.GetDefaultWizardData();

            DialogResult res;
            // In Standard mode the wizard opens on its default first page. In any other mode it
            // opens on the page found by the type id of Wiz000SelectSizingStandardPage.
            if (Pelvirel.Valvestar.Core.Profiles.Profile.CurrentProfile.Options.Mode == Mode.Standard)
            {
                res = wizardPagesList.ShowWizard(wizardData);
            }
            else
            {
                res = wizardPagesList.ShowWizard(wizardData, CoreUtils.GetTypeId(typeof(Wiz000SelectSizingStandardPage)));
            }

            if (res == DialogResult.OK)
            {
                Pelvirel.Valvestar.Core.Projects.Project prj;
                // If no project is current, a new one with the default name is added before the
                // sizing is passed to SizingController.
                if (Pelvirel.Valvestar.Core.Projects.Project.CurrentProject is null)
                {
                    prj = new Pelvirel.Valvestar.Core.Projects.Project(true);
                    prj.Name = CoreUtils.GetResourceString("NewProject.DefaultName");
                    ProjectController.Instance.Projects.Add(prj);
                }

                var sizing = wizardData.Sizing;
                if (sizing is not null)
                {
                    SizingController.Instance.AddSizing(sizing);
                    if (sizing.OutletLine is not null)
                    {
                        EditOutletPipe(sizing);
                    }
                }

                CollectGarbage();

                // pokretanje rizarda ukoliko je označena barem jedna checkbox opcija na zadnjoj stranici u wizardu
                if (wizardData.IsRestartWizardSelected)
                {
                    // Restarting is a recursive call, so each confirmed restart adds a stack frame
                    // until a wizard run does not ask for one.
                    FormMain.StartWizard();
                }
            }
        }
        #endregion --- Sizing ---

        #region --- File menu ---
        /// <summary>
        /// Adds a new empty project with the default name and refreshes menu state.
        /// </summary>
        private static void CreateNewProject()
        {
            var prj = new Pelvirel.Valvestar.Core.Projects.Project(true);
            prj.Name = CoreUtils.GetResourceString("NewProject.DefaultName");
            ProjectController.Instance.Projects.Add(prj);

            MenuController.Instance.Update();
        }

        /// <summary>
        /// Lets the user pick one or more project files and queues a load for each in the order the
        /// dialog returns them.
        /// </summary>
        public static void LoadProject()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.DefaultExt = "xvsp";
                ofd.Filter = CoreUtils.GetResourceString("FileFilter");
                ofd.Multiselect = true;
                ofd.Title = CoreUtils.GetResourceString("OpenDialogTitle");

                // The profile's projects folder is created when missing. If creation fails, the
                // error is shown and the dialog still opens.
                ofd.InitialDirectory = CoreUtils.GetSafeFolderPath(ProjectController.Instance.CurrentProfile.Options.Paths.ProjectsPath);
                if (!Directory.Exists(ofd.InitialDirectory))
                {
                    try
                    {
                        Directory.CreateDirectory(ofd.InitialDirectory);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, CoreUtils.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                DialogResult res = ofd.ShowDialog();
                // Pumps messages so the form repaints after the dialog closes and before the first
                // load starts waiting.
                Application.DoEvents();

                if (res == DialogResult.OK)
                {
                    foreach (string path in ofd.FileNames)
                    {
                        // For a second or later file this blocks until the previous load has been
                        // handed over. Files are therefore loaded one after another, and
                        // LastOpenedProject ends up as the last path in the list.
                        FormMain.LoadProject(path);

                        Pelvirel.Valvestar.UI.Properties.Settings.Default.LastOpenedProject = path;
                        Pelvirel.Valvestar.UI.Properties.Settings.Default.Save();
                    }
                }

                MenuController.Instance.Update();
                CollectGarbage();
            }
        }

        /// <summary>
        /// Closes the current project, asking first when it has unsaved changes.
        /// </summary>
        private void UnloadProject()
        {
            UnloadProject(Pelvirel.Valvestar.Core.Projects.Project.CurrentProject);

            MenuController.Instance.Update();

            CollectGarbage();
        }

        /// <summary>
        /// Always closes the first project in the list. The loop stops as soon as one close is
        /// cancelled or its save fails, so a project that stays open does not keep the loop
        /// spinning.
        /// </summary>
        private void UnloadAllProjects()
        {
            while (ProjectController.Instance.Projects.Count > 0)
            {
                if (!UnloadProject(ProjectController.Instance.Projects[0]))
                    break;
            }

            // Messages, focus and menu state are reset even when the loop stopped early.
            MessageController.Instance.Clear();

            ProjectController.Instance.ProjectsTree.Focus();

            MenuController.Instance.Update();

            CollectGarbage();
        }

        /// <summary>
        /// Closes one project and returns true. A dirty project first asks Yes, No or Cancel:
        /// Cancel returns false, No closes without saving, and Yes saves first. False is also
        /// returned when that save leaves the project dirty.
        /// </summary>
        private bool UnloadProject(Pelvirel.Valvestar.Core.Projects.Project project)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (project.IsDirty())
            {
                DialogResult res =
                    MessageBox.Show(CoreUtils.GetResourceString("ProjectController.ProjectNotSavedMessage"),
                        CoreUtils.GetResourceString("ProjectController.ProjectNotSavedTitle"),
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                Application.DoEvents();

                if (DialogResult.Cancel == res)
                {
                    return false;
                }
                if (DialogResult.Yes == res)
                {
                    SaveProject(project);

                    // SaveProject only queues a background save; it is waited for as the closing
                    // handler does. A save cancelled or failed leaves the project dirty: closing is
                    // then abandoned and the caller receives false.
                    while (NotSavedProjects.Contains(project))
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    if (project.IsDirty())
                    {
                        return false;
                    }
                }
            }
            // Reached for a clean project, after No, or after a successful save.
            ProjectController.Instance.CloseProject(project);

            Cursor.Current = Cursors.Default;

            CollectGarbage();

            return true;
        }

        /// <summary>
        /// Snima trenutno aktivni projekt.
        /// </summary>
        private void SaveProject()
        {
            // The tree takes focus before the current project is queued for saving, and then its
            // path is stored as the last opened project.
            ProjectController.Instance.ProjectsTree.Focus();
            SaveProject(Pelvirel.Valvestar.Core.Projects.Project.CurrentProject);

            // Saving is queued, not finished, so the stored path is the one the project holds now,
            // including any path just picked in the save dialog.
            Pelvirel.Valvestar.UI.Properties.Settings.Default.LastOpenedProject = Pelvirel.Valvestar.Core.Projects.Project.CurrentProject.Path;
            Pelvirel.Valvestar.UI.Properties.Settings.Default.Save();

            CollectGarbage();
        }

        /// <summary>
        /// Like SaveProject, but always asks for a new location.
        /// </summary>
        private void SaveAsProject()
        {
            ProjectController.Instance.ProjectsTree.Focus();
            SaveAsProject(Pelvirel.Valvestar.Core.Projects.Project.CurrentProject, true);

            Pelvirel.Valvestar.UI.Properties.Settings.Default.LastOpenedProject = Pelvirel.Valvestar.Core.Projects.Project.CurrentProject.Path;
            Pelvirel.Valvestar.UI.Properties.Settings.Default.Save();

            CollectGarbage();
        }

        /// <summary>
        /// Queues a save of the project. A save file dialog is shown when the project has no path
        /// yet or a new location is asked for, and cancelling it returns before anything is queued.
        /// </summary>
        private void SaveAsProject(Pelvirel.Valvestar.Core.Projects.Project project, bool changeLocation)
        {
            if (!IsHandleCreated)
                return;

            DialogResult res;
            if ((project.Path is null) || changeLocation)
            {
                res = Utils.SafeFileDialog_ShowDialog(
                    saveFileDialogProject,
                    ProjectController.Instance.CurrentProfile.Options.Paths.ProjectsPath,
                    project.Name);
                if (res != DialogResult.OK)
                    return;

                project.Path = saveFileDialogProject.FileName;
            }

            // Only a dirty project shows the history dialog over its sizings before saving.
            if (project.IsDirty())
            {
                using (SaveWithHistory history = new SaveWithHistory(project.Sizings))
                {
                    history.ShowDialog();
                }
            }

            // The project is registered before the save is queued, so code polling
            // NotSavedProjects sees it as pending right away.
            lock (FormMain.NotSavedProjects)
                FormMain.NotSavedProjects.Add(project);

            // The thread only marshals back to the UI thread with Invoke, so this method returns
            // before the save is queued.
            new Thread(() => {
                Invoke(new MethodInvoker(() =>
                {
                    lock (backgroundWorkerSaveProject)
                    {
                        // A BackgroundWorker cannot run twice at once, so each queued save waits
                        // here, pumping messages, until the previous save's completion has cleared
                        // IsBusy.
                        while (backgroundWorkerSaveProject.IsBusy)
                        {
                            Thread.Sleep(1000);
                            Application.DoEvents();
                        }
						statusPanel.Text = CoreUtils.GetResourceString("Project.Saving");
                        updateProgressPanel.Value = 0;
                        backgroundWorkerSaveProject.RunWorkerAsync(project);
                    }
                }));
            }).Start();
        }

        private void SaveProject(Pelvirel.Valvestar.Core.Projects.Project project)
        {
            SaveAsProject(project, false);
        }

        /// <summary>
        /// Queues a save for each dirty project. The saves then run one after another through the
        /// busy wait in SaveAsProject.
        /// </summary>
        private void SaveAllProjects()
        {
            foreach (Pelvirel.Valvestar.Core.Projects.Project project in ProjectController.Instance.Projects)
            {
                if (project.IsDirty())
                    SaveProject(project);
            }
        }

        private static void ImportProjectFromValvestar6()
        {
            FormMain.NotImplementedYet();
        }

        /// <summary>
        /// The page setup dialog edits the printer and page settings objects shared through
        /// ProjectController, so changes stay on them after it closes.
        /// </summary>
        private static void PageSetup()
        {
            using (PageSetupDialog pageSetupDialog = new PageSetupDialog())
            {
                pageSetupDialog.PrinterSettings = ProjectController.Instance.CurrentPrinterSettings;
                pageSetupDialog.PageSettings = ProjectController.Instance.CurrentPageSettings;
                pageSetupDialog.ShowDialog();
            }
        }

        /// <summary>
        /// The print dialog's result is not used. It only edits the shared printer settings and
        /// starts no printing.
        /// </summary>
        private static void Print()
        {
            using (PrintDialog printDialog = new PrintDialog())
            {
                printDialog.PrinterSettings = ProjectController.Instance.CurrentPrinterSettings;
                printDialog.ShowDialog();
            }
        }

        private void CloseApplication()
        {
            Close();
        }
        #endregion --- File menu ---

        #region --- Edit menu ---
        /// <summary>
        /// Copies, then deletes with confirmation. If deletion is declined, the item stays in place
        /// and also stays on the clipboard.
        /// </summary>
        private void CutItem()
        {
            CopyItem();
            DeleteItem();

            ProjectController.Instance.ProjectsTree.Focus();

            CollectGarbage();
        }

        /// <summary>
        /// Serializes the selected item to XML bytes and puts them on the clipboard under the
        /// serialized type's full name.
        /// </summary>
        private static void CopyItem()
        {
            if (ProjectController.Instance.SelectedItem is not null)
            {
                var dataObject = new DataObject();
                var type = ProjectController.Instance.SelectedItem.GetType();
                // A type is moved up one level unless its base is object or StatefulObject. For
                // example, a class derived from Sizing, whose base is StatefulObject, is stored as
                // Sizing, which is a name PasteItem looks for.
                if (type.BaseType != typeof(object) && type.BaseType != typeof(StatefulObject))
                    type = type.BaseType;
                var xs = CoreUtils.GetXmlSerializer(type);
                using (var ms = new MemoryStream())
                {
                    xs.Serialize(ms, ProjectController.Instance.SelectedItem);
                    dataObject.SetData(type.FullName, ms.ToArray());
                }
                Clipboard.SetDataObject(dataObject);

                MenuController.Instance.Update();
            }

            ProjectController.Instance.ProjectsTree.Focus();

            CollectGarbage();
        }

        /// <summary>
        /// Pastes from the clipboard only while the projects tree has focus. Formats are tried in
        /// the order Project, Sizing, Valve, and only the first one present is used.
        /// </summary>
        private static void PasteItem()
        {
            if (!ProjectController.Instance.ProjectsTree.Focused)
                return;

            IDataObject dataObject = Clipboard.GetDataObject();
            if (dataObject is null)
            {
                MenuController.Instance.Update();
                ProjectController.Instance.ProjectsTree.Focus();
                CollectGarbage();
                return;
            }
            if (dataObject.GetDataPresent(typeof(Pelvirel.Valvestar.Core.Projects.Project).FullName))
            {
                var buffer = (byte[])dataObject.GetData(typeof(Pelvirel.Valvestar.Core.Projects.Project).FullName);
                var xs = CoreUtils.GetXmlSerializer(typeof(Pelvirel.Valvestar.Core.Projects.Project));
                using (var ms = new MemoryStream(buffer))
                {
                    var prj = (Pelvirel.Valvestar.Core.Projects.Project)xs.Deserialize(ms);
                    // A new id and creation time keep the pasted copy from matching the original.
                    // Clearing Path makes its first save ask for a location.
                    prj.ProjectInfo.Id = Guid.NewGuid().ToString();
                    prj.ProjectInfo.Created = DateTime.Now.ToString(CoreUtils.GlobalDateTimeFormat);
                    prj.Path = null;
                    if (prj.Sizings != null && prj.Sizings.Count > 0)
                    {
                        foreach (Sizing sizing in prj.Sizings)
                        {
                            if (sizing is null)
                                continue;
                            // Each sizing is recalculated after deserialization. Null entries are
                            // skipped.
                            sizing.Recalculate();
                        }
                    }
                    ProjectController.Instance.Projects.Add(prj);
                }
            }
            else if (dataObject.GetDataPresent(typeof(Sizing).FullName))
            {
                // A sizing needs a current project and a valve needs a current sizing. Otherwise
                // the paste does nothing except refresh the menu.
                if (Pelvirel.Valvestar.Core.Projects.Project.CurrentProject is not null)
                {
                    var buffer = (byte[])dataObject.GetData(typeof(Sizing).FullName);
                    var xs = CoreUtils.GetXmlSerializer(typeof(Sizing));
                    using (var ms = new MemoryStream(buffer))
                    {
                        var sizing = (Sizing)xs.Deserialize(ms);
                        sizing.SizingInfo.Id = Guid.NewGuid().ToString();
                        sizing.SizingInfo.Created = DateTime.Now.ToString(CoreUtils.GlobalDateTimeFormat);
                        sizing.Recalculate();

                        SizingController.Instance.AddSizing(sizing);
                    }
                }
            }
            else if (dataObject.GetDataPresent(typeof(Valve).FullName))
            {
                if (Sizing.CurrentSizing is not null)
                {
                    var buffer = (byte[])dataObject.GetData(typeof(Valve).FullName);
                    var xs = CoreUtils.GetXmlSerializer(typeof(Valve));
                    using (var ms = new MemoryStream(buffer))
                    {
                        var valve = (Valve)xs.Deserialize(ms);
                        valve.ValveInfo.Id = Guid.NewGuid().ToString();
                        valve.ValveInfo.Created = DateTime.Now.ToString(CoreUtils.GlobalDateTimeFormat);
                        Sizing.CurrentSizing.Valves.Add(valve);
                    }
                }
            }

            MenuController.Instance.Update();
            ProjectController.Instance.ProjectsTree.Focus();

            CollectGarbage();
        }

        /// <summary>
        /// Asks for confirmation, formatting the item into the prompt with Ic, then deletes it,
        /// clears the selection and repaints the tree at once.
        /// </summary>
        private void DeleteItem()
        {
            object item = ProjectController.Instance.SelectedItem;
            if (item is not null)
            {
                var res = MessageBox.Show(string.Format(Ic, CoreUtils.GetResourceString("AreYouSureToDelete"), item),
                    CoreUtils.GetResourceString("Confirmation"), MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    // For a project this goes through UnloadProject, so a cancelled save prompt
                    // leaves it open, and its result is not checked before the selection is
                    // cleared.
                    DeleteItem(item);

                    ProjectController.Instance.SelectedItem = null;
                    MenuController.Instance.Update();
                    ProjectController.Instance.ProjectsTree.Focus();

                    ProjectController.Instance.ProjectsTree.Invalidate();
                    ProjectController.Instance.ProjectsTree.Update();
                }
            }

            CollectGarbage();
        }

        /// <summary>
        /// Handles projects, sizings and valves. Other objects are ignored.
        /// </summary>
        private void DeleteItem(object item)
        {
            if (item is Pelvirel.Valvestar.Core.Projects.Project)
            {
                Pelvirel.Valvestar.Core.Projects.Project prj = (Pelvirel.Valvestar.Core.Projects.Project)item;
                UnloadProject(prj);
                return;
            }

            if (item is Sizing)
            {
                Sizing sizing = (Sizing)item;
                SizingController.Instance.DeleteSizing(sizing);
                return;
            }

            if (item is Valve)
            {
                Valve valve = (Valve)item;
                // A valve is removed from its parent sizing only when that sizing still lists it.
                if      (valve.ParentSizing.Valves.Contains(valve))
                    valve.ParentSizing.Valves.Remove(valve);
                return;
            }
        }
        #endregion --- Edit menu ---

		#region --- View menu ---
		/// <summary>
		/// Toggles the docked content whose control Tag reads "projects", compared in lower case.
		/// Hiding it also hides the controller's forms.
		/// </summary>
		private void ShowProjectTree()
		{
			ContentCollection contents = dockingManagerExtender1.DockingManager.Contents.Copy();
			foreach (Content content in contents)
			{
				if ((content.Control != null) &&
					(content.Control.Tag != null) &&
					(content.Control.Tag.ToString().ToLower() == "projects"))
				{
					if (content.Visible)
					{
						dockingManagerExtender1.DockingManager.HideContent(content);
						ProjectController.Instance.HideAllForms();
					}
					else
					{
						dockingManagerExtender1.DockingManager.ShowContent(content);
						// The selection is set to null and then back, so the last assignment
						// changes it from null instead of repeating the same item.
						object oldSelectedItem = ProjectController.Instance.SelectedItem;
						ProjectController.Instance.SelectedItem = null;
						ProjectController.Instance.SelectedItem = oldSelectedItem;
					}
				}
			}
		}

		/// <summary>
		/// Toggles the docked content tagged "messages", compared case-insensitively.
		/// </summary>
		private void ShowMessages()
		{
			ContentCollection contents = dockingManagerExtender1.DockingManager.Contents.Copy();
			foreach (Content content in contents)
			{
				if ((content.Control != null) &&
					(content.Control.Tag != null) &&
					(content.Control.Tag.ToString().ToLower() == "messages"))
				{
					if (content.Visible)
					{
						dockingManagerExtender1.DockingManager.HideContent(content);
					}
					else
					{
						dockingManagerExtender1.DockingManager.ShowContent(content);
					}
				}
			}
		}

		/// <summary>
		/// Hides every docked content and the controller's forms.
		/// </summary>
		private void HideAllWindows()
		{
			dockingManagerExtender1.DockingManager.HideAllContents();
			ProjectController.Instance.HideAllForms();

			CollectGarbage();
		}

		/// <summary>
		/// Shows every docked content again. The forms hidden by HideAllWindows are not reopened
		/// here.
		/// </summary>
		private void UnhideAllWindows()
		{
			dockingManagerExtender1.DockingManager.ShowAllContents();

			CollectGarbage();
		}
		#endregion --- View menu ---

		#endregion --- Event handlers ---
		#endregion --- Methods ---
	}
}
