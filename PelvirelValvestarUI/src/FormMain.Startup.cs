/*
 * Starts the application and runs the main window's life cycle. Main checks folder permissions and
 * a single running instance, shows a splash screen and hands off to DoStartup. DoStartup copies
 * missing preset profiles, shows FormMain, runs the first-launch and no-profile dialogs, opens a
 * project or the welcome page from the arguments, and runs a message loop with no main form.
 * Deferred work waits in the shared PendingWork list with a due time and runs from
 * Application_Idle. Mode handlers put a password dialog in front of every switch into Superuser,
 * and the closing handler waits for saves and loads before storing the profile and language.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;


using TD.SandBar;
using TD.Resources;

using Xceed.SmartUI.Controls.TreeView;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Utility;
using Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// With themes on, only pre-Vista systems are forced to the WindowsXP style, and Vista or
        /// later keeps whatever style the tree already has. With themes off, the tree falls back to
        /// Default.
        /// </summary>
        private void SetupUiStyleForLameControls()
        {
            if (Utils.IsThemedEnabled())
            {
                if (!_isOSVistaOrHigher)
                    treeViewProjects.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsXP;
            }
            else
                treeViewProjects.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Default;
        }

        private static void LoadCurrentLanguage()
        {
            // The saved LCID is applied first, so the culture read back on the next line is the
            // one SetCurrentLanguage actually made current.
            ProjectController.Instance.SetCurrentLanguage(Properties.Settings.Default.CurrentLCID);
            // Mono writes a setting that was only read from its default as an empty value, which the
            // next start cannot read as a number; once set, it is written as the LCID.
            Properties.Settings.Default.CurrentLCID = System.Globalization.CultureInfo.CurrentCulture.LCID;
        }

        /// <summary>
        /// Rebuilds the Language menu with one item per id from Utils.GetLanguages. Each item's Tag
        /// is an ItemInfo holding the raw id, which LanguageItem_Activate reads back.
        /// </summary>
        private void LoadLanguageItems()
        {
            miLanguage.Items.Clear();
            Array ids = Utils.GetLanguages();
            foreach (object id in ids)
            {
                MenuButtonItem mbi = new MenuButtonItem(); ;
                mbi.Tag     = new ItemInfo(id, typeof(Language));

				int lcid = Convert.ToInt32(id);

				// Only the local lcid is remapped; the Tag above keeps the original enum value.
				// The remapped value drives both the display name and the flag resource.
				if ((int)Language.Portuguese == lcid)
					lcid = 0x0416;

				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(lcid);

				char[] charArray = ci.NativeName.ToCharArray();
				// Only the first character is upper-cased, using the culture's own casing rules;
				// the rest of the native name is kept as is.
				charArray[0] = Char.ToUpper(charArray[0], ci);

				string text = new string(charArray);

                mbi.Text    = text;
                mbi.Activate += new EventHandler(LanguageItem_Activate);

				System.Reflection.Assembly thisExe;
				thisExe = System.Reflection.Assembly.GetExecutingAssembly();
				// The int is concatenated in decimal, so a Portuguese entry remapped to 0x0416
				// looks up "Pelvirel.Valvestar.UI.Flags.1046.ico".
				System.IO.Stream file = thisExe.GetManifestResourceStream("Pelvirel.Valvestar.UI.Flags." + lcid + ".ico");

				mbi.Icon = new System.Drawing.Icon(file);

                // The check compares the unmapped id, so for Portuguese the current LCID is
                // matched against the enum value, not 0x0416.
                if (Convert.ToInt32(id) == System.Globalization.CultureInfo.CurrentCulture.LCID)
                    mbi.Checked = true;

                miLanguage.Items.Add(mbi);
            }
        }

        /// <summary>
        /// Rebuilds the Profiles menu. Each profile gets a parent item labelled with its user alias
        /// and four sub-items: Activate, Edit, Delete and a group-separated Create. Each sub-item's
        /// ItemContainer carries a localization key, and all but Create also carry the profile, so
        /// LocalizeMenu can set the text and the handlers can find the profile.
        /// </summary>
        private void LoadProfileMenuItems()
        {
            ButtonItemBase mbiDefault = null;
            string currentProfileId = Properties.Settings.Default.CurrentProfileID;

            miProfiles.Items.Clear();

            foreach (Profile profile in ProjectController.Instance.Profiles)
            {
                MenuButtonItem mbiProfile = new MenuButtonItem();
                mbiProfile.Tag      = profile;
                mbiProfile.Text     = profile.User.Alias;

                // A match both checks the item and sets the controller's current profile. If
                // several profiles share the saved id, every one stays checked and the last one
                // becomes current.
                if (profile.ProfileInfo.Id.Equals(currentProfileId))
                {
                    mbiDefault = mbiProfile;
                    mbiDefault.Checked = true;
                    ProjectController.Instance.CurrentProfile = profile;
                }

                MenuButtonItem mbiEditProfile = new MenuButtonItem();
                mbiEditProfile.Tag = new ItemContainer(ItemContainer.LocalizationKeyDesignation, "Profile.EditProfile").PutItem(ItemContainer.ProfileDesignation, profile);
                mbiEditProfile.Activate += new EventHandler(EditProfile_Activate);

                MenuButtonItem mbiDeleteProfile = new MenuButtonItem();
                mbiDeleteProfile.Tag = new ItemContainer(ItemContainer.LocalizationKeyDesignation, "Profile.DeleteProfile").PutItem(ItemContainer.ProfileDesignation, profile);
                mbiDeleteProfile.Activate += new EventHandler(DeleteProfile_Activate);

                MenuButtonItem mbiActivateProfile = new MenuButtonItem();
                mbiActivateProfile.Tag   = new ItemContainer(ItemContainer.LocalizationKeyDesignation, "Profile.ActivateProfile").PutItem(ItemContainer.ProfileDesignation, profile);
                mbiActivateProfile.Activate += new EventHandler(ActivateProfile_Activate);

                // Create does not depend on the profile, yet a copy is added under every profile's
                // item; it is the only sub-item given text here as well as a key.
                MenuButtonItem mbiCreateProfile = new MenuButtonItem();
                mbiCreateProfile.BeginGroup     = true;
                mbiCreateProfile.Text           = Utils.GetResourceString("Profile.CreateProfile");
                mbiCreateProfile.Tag            = new ItemContainer(ItemContainer.LocalizationKeyDesignation, "Profile.CreateProfile");
                mbiCreateProfile.Activate += new EventHandler(NewProfile_Activate);

                mbiProfile.Items.AddRange( new ToolbarItemBase[] { mbiActivateProfile, mbiEditProfile, mbiDeleteProfile, mbiCreateProfile } );

                miProfiles.Items.Add(mbiProfile);
            }

            MenuController.LocalizeMenu(miProfiles);

            if (ProjectController.Instance.Profiles.Count > 0)
            {                
                // A null mbiDefault covers the case where CurrentProfile was set earlier but no
                // profile matches the saved id now; the first profile is then selected. With no
                // profiles, nothing is selected.
                if (ProjectController.Instance.CurrentProfile == null || mbiDefault == null)
                {
                    ProjectController.Instance.CurrentProfile = ProjectController.Instance.Profiles[0];
                    ((ButtonItemBase)miProfiles.Items[0]).Checked = true;
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            // Taking the tree out of the container means components.Dispose below does not dispose
            // it.
            components.Remove(treeViewProjects);
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Runs on every idle of the UI thread. It first hands any project parked in the static
        /// _project field to the controller, then starts every PendingWork item that is already
        /// due.
        /// </summary>
        private static void Application_Idle(object sender, EventArgs e)
        {
            if (_project != null)
            {
                ProjectController.Instance.Projects.Add(_project);
                _project = null;
            }

            // TryEnter is used instead of lock, so an idle pass never blocks the UI thread while
            // CollectGarbage holds the list; the work is retried on a later idle.
            if (!Monitor.TryEnter(PendingWork))
                return;
            
            try
            {
                if (PendingWork.Count <= 0)
                    return;

                List<Pair<DateTime, BackWorkerHandler>> items = null;
                SimpleBackWorkerPool workerPool = null;

                foreach(Pair<DateTime, BackWorkerHandler> item in PendingWork)
                {
                    // An item due now or later is skipped. For example, an item queued with
                    // CollectGarbage(20) at time T runs on the first idle after T plus 20 seconds.
                    if (item.First >= DateTime.Now)
                        continue;

                    // The pool is only created when at least one item is due.
                    if (workerPool == null)
                        workerPool = new SimpleBackWorkerPool();

                    workerPool.StartWork(item.Second);

                    if (items == null)
                        items = new List<Pair<DateTime,BackWorkerHandler>>();

                    items.Add(item);
                }

                // The UI thread polls until all started workers finish, holding the lock the whole
                // time, and the window does not process messages during this wait.
                if (workerPool != null)
                    while (workerPool.IsBusy)
                        Thread.Sleep(11);

                if (items == null)
                    return;

                // Removal is a second pass because removing from PendingWork inside the foreach
                // above would break its enumerator.
                foreach (Pair<DateTime, BackWorkerHandler> item in items)
                    PendingWork.Remove(item);
            }
            finally
            {
                Monitor.Exit(PendingWork);
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Runs before anything else. A SecurityException from the demand reaches the outer
                // catch, which reports it and ends the process.
                DemandPermissions();

                AppDomain currentDomain = Thread.GetDomain();
                // With this policy, Thread.CurrentPrincipal resolves to a WindowsPrincipal for the
                // logged-on user.
                currentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

                // The checker stays alive until DoStartup returns, which happens only after
                // Application.Run ends.
                using (CheckOneInstance checker = new CheckOneInstance())
                {
                    if (checker.IsInstanceExist(true))
                        return;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Both handlers are hooked before resources, profiles or forms are touched, so
                    // failures from then on reach them.
                    Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                    currentDomain.UnhandledException += new UnhandledExceptionEventHandler(currentDomain_UnhandledException);

                    Splasher.Show(" loading.");

                    try
                    {
                        // A resource failure is shown and reported, but startup still continues.
                        Utils.InitializeResources();
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(null, String.Format("Cannot initialize resources. \n {0} ", exception.Message), Utils.GetAppTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                        Utils.SendInternalExceptionReport(Utils.GetExceptionReport(exception));
                    }
				
                    DoStartup( args );

                    Splasher.Close();
                }
            }
            catch(Exception exception)
            {
                // Anything that escapes goes through the same handler as unhandled domain
                // exceptions. FailFast then ends the process without running finally blocks or
                // finalizers.
                currentDomain_UnhandledException(null, new UnhandledExceptionEventArgs(exception, true));
                Environment.FailFast(exception.Message);
            }
        }

        private static void DemandPermissions()
        {
            PermissionSet permitionSet = new PermissionSet(PermissionState.None);
            // Demands full file access to the roaming application-data folder and the Personal
            // (Documents) folder; Demand throws if the caller lacks either.
            permitionSet.AddPermission(new FileIOPermission(FileIOPermissionAccess.AllAccess, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));
            permitionSet.AddPermission(new FileIOPermission(FileIOPermissionAccess.AllAccess, Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
            permitionSet.Demand();
        }

        /// <summary>
        /// The order matters: presets are copied before the form is built, the form is shown before
        /// any modal dialog, and the Idle handler and Application.Run come last.
        /// </summary>
        private static void DoStartup(string[] args)
        {
            Splasher.Status  = " loading..";

            Application.AddMessageFilter(new MessageFilter());

            UpdatePresetProfiles();

            Splasher.Status  = " loading...";

            FormMain formMain = new FormMain();
            // Closing is hooked here rather than in the designer; FormMain_Closed unhooks it.
            formMain.Closing += formMain.FormMain_Closing;
            formMain.Show();
            // Pumps messages so the main form paints before the splash closes and modal dialogs
            // appear over it.
            Application.DoEvents();

            formMain.Activate();
            Splasher.Close();
            Application.DoEvents();

            if (Utils.GetDatabaseVersion() < Utils.DatabaseVersionRequired)
            {
                string correctDbVersionString = Utils.GetResourceString("IncorrectDatabaseVersion");
                string warningMessage = String.Format(correctDbVersionString, Utils.GetAppTitle());
                // This is only a warning; startup continues whichever button is pressed.
                MessageBox.Show(warningMessage, String.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }

            // On first launch, the configuration dialog may pick the current profile. The menu is
            // then rebuilt so the checked item matches the stored id.
            if (Properties.Settings.Default.FirstLaunch)
            {                
                using (FormDefaultConfiguration formDefaultProcessing = new FormDefaultConfiguration())
                {
                    if (DialogResult.OK == formDefaultProcessing.ShowDialog() && !String.IsNullOrEmpty(formDefaultProcessing.CurrentProfileID))
                        Properties.Settings.Default.CurrentProfileID = formDefaultProcessing.CurrentProfileID;
                }

                Properties.Settings.Default.FirstLaunch = false;

                if (ProjectController.Instance.Profiles.Count > 0)
                    formMain.LoadProfileMenuItems();
            }

            // With no profiles, a profile must be created: Cancel and the control box are
            // disabled. If the dialog still returns something other than OK, startup goes on with
            // no profile.
            if (ProjectController.Instance.Profiles.Count == 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                FormEditProfile formEditProfile = new FormEditProfile();
                formEditProfile.Text            = Utils.GetResourceString("Profile.CreateNewProfile");
                formEditProfile.btnCancel.Enabled     = false;
                formEditProfile.ControlBox      = false;
                Profile profile                 = new Profile();
                profile.Reset();

                formEditProfile.Profile = profile;

                DialogResult dr = formEditProfile.ShowDialog();
                Application.DoEvents();

                if (dr == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The profile is saved before it becomes current, and its id is stored at once
                    // so the next start selects it.
                    formEditProfile.Profile.Save();

                    ProjectController.Instance.Profiles.Add(profile);
                    ProjectController.Instance.CurrentProfile = profile;

                    Properties.Settings.Default.CurrentProfileID = ProjectController.Instance.CurrentProfile.ProfileInfo.Id;
                    Properties.Settings.Default.Save();

                    formMain.LoadProfileMenuItems();
                    Cursor.Current = Cursors.Default;                 
                }
            }

            // Accepted forms: "/n" or "/N" alone creates a new project; a single existing path
            // loads it; "/o path" or "/O path" loads an existing file. Any other first switch, or
            // any other count including zero, shows the welcome page. A missing file shows
            // nothing.
            switch (args.Length)
            {
                case 1:
                    if (args[0] == "/n" || args[0] == "/N")
                    {
                        Project project           = new Project(true);
                        project.Name              = Utils.GetResourceString("NewProject.DefaultName");
                        ProjectController.Instance.Projects.Add(project);
                    }
                    else if (File.Exists(args[0]))
                    {
                        LoadProject(args[0]);
                    }
                    break;
                case 2:
                    switch (args[0])
                    {
                        case "/o":
                        case "/O":
                            if (!File.Exists(args[1]))
                                break;
                            LoadProject(args[1]);
                            break;
                        default:
                            ShowWelcomePage();
                            break;
                    }
                    break;
                default:
                    ShowWelcomePage();
                    break;
            }

            // Idle is hooked only after the startup dialogs, so PendingWork is not drained while
            // they are open.
            Application.Idle += new EventHandler(Application_Idle);

            CollectGarbage();

            formMain.dockingManagerExtender1.OnLoad(EventArgs.Empty);

            MenuController.Instance.Update();

            // Application.Run has no main form here, so the loop ends only through
            // Application.Exit in FormMain_Closed.
            Application.Run();
        }

        private static void UpdatePresetProfiles()
        {           
            try
            {
                UpdatePresetProfilesInternal();
            }
            catch (Exception exception)
            {
                MessageBox.Show(null, String.Format("Cannot update profiles. \n {0} ", exception.Message), Utils.GetAppTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                Utils.SendInternalExceptionReport(Utils.GetExceptionReport(exception));
            }
        }

        /// <summary>
        /// srcFiles and dstFiles are matched by index: when the preset stored as dstFiles[i] is
        /// missing, srcFiles[i] is copied. The projects path is looked up at most once, and only if
        /// some copy is needed.
        /// </summary>
        private static void UpdatePresetProfilesInternal()
        {
            string[] srcFiles = { "AD2000-MerkblattA2.xml", "API520.xml", "ASMEVIII.xml", "ISO4126.xml", "GOST.xml" };
            string[] dstFiles = { "21b6c58b-499c-420d-a9db-34c6bb74628f.xml", "fa4af380-15c4-46d7-9031-e79d0669fc60.xml", "b64dc3af-771f-4647-aac0-066da1c76783.xml", "8778dded-8f7d-4797-804f-614da8d75310.xml", "2f8fb032-7799-43c2-b463-389a6ecb0277.xml" };

            string path = string.Empty;

            for (int i = 0; i < dstFiles.Length; ++i)
                if (!Profile.PresetProfileExists(dstFiles[i]))
                {
                    if (path == string.Empty)
                        path = Profile.GetPathToProjects();

                    Profile.CopyPresetProfile(srcFiles[i], path);
                }
        }

        /// <summary>
        /// Queues the collection instead of running it. Even a waitSeconds of 0 waits for an idle
        /// pass where the current time is past the scheduled time.
        /// </summary>
        public static void CollectGarbage(Int32 waitSeconds)
        {
            DateTime request = DateTime.Now;
            DateTime sheduled = request.AddSeconds(waitSeconds);

            lock(PendingWork)
            {
                PendingWork.Add
                    (
                        new Pair<DateTime, BackWorkerHandler>
                        (
                            sheduled, 
                            delegate
                            {
                                // Two collections in a row give objects that were only finalizable
                                // in the first pass another chance to be freed.
                                GC.Collect();
                                GC.Collect();
                                Process p = Process.GetCurrentProcess();
                                if (Environment.OSVersion.Platform == PlatformID.Win32NT) // kernel32 is Windows only (Mono elsewhere)
                                    NativeMethods.SetProcessWorkingSetSize(p.Handle, -1, -1);
                                return;
                            }
                        )
                    );
            }
        }

        public static void CollectGarbage()
        {
            // The default delay is 20 seconds.
            CollectGarbage(20);
        }

        private static void ShowWelcomePage()
        {
            using (FormStartup frmStartup = new FormStartup())
            {
                // The welcome dialog appears only when FormStartup reports it is enabled;
                // otherwise nothing is shown.
                if (frmStartup.IsShowingEnabled()) 
                {
                    frmStartup.ShowDialog();
                    Application.DoEvents();
                }
            }
        }
        
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);

            FormsProxy.Instance.Add(typeof(FormEditGases));
            FormsProxy.Instance.Add(typeof(FormEditLiquids));

			this.Text = Utils.GetAppTitle();

			string text = Utils.GetResourceString("Projects");
			dockingManagerExtender1.SetFullTitle(treeViewProjects,text);

			text = Utils.GetResourceString("Messages");
			dockingManagerExtender1.SetFullTitle(listBoxMessages,text);

            MessageController.Instance.Extender = dockingManagerExtender1;

            // These handlers are static and are hooked on every Load of this form.
            Profile.CurrentProfileChanging += new System.Configuration.SettingChangingEventHandler(CurrentProfile_Changing);
            Profile.CurrentProfileChanged += new EventHandler(CurrentProfile_Changed);

            Activate();
            // No change event fires for the profile that is already current, so it is called
            // directly to attach the mode handlers to it.
            CurrentProfile_Changed(this, EventArgs.Empty);

            // Setting the mode to Professional and back runs the mode handlers on the loaded mode.
            // A profile saved as Superuser goes from Professional back to Superuser, which asks
            // for the password. If that fails, the profile stays Professional.
            Mode cachedMode = Profile.CurrentProfile.Options.Mode;
            Profile.CurrentProfile.Options.Mode = Mode.Professional;
            Profile.CurrentProfile.Options.Mode = cachedMode;
        }

        /// <summary>
        /// Detaches the mode handlers from the outgoing profile; CurrentProfile_Changed attaches
        /// them to the new one.
        /// </summary>
        private static void CurrentProfile_Changing(object sender, System.Configuration.SettingChangingEventArgs e)
        {
            Profile.CurrentProfile.Options.ModeChanging -= new System.Configuration.SettingChangingEventHandler(Options_ModeChanging);
            Profile.CurrentProfile.Options.ModeChanged -= new EventHandler(Options_ModeChanged);

            Profile newProfile = (Profile)e.NewValue;
            
            // A password is asked only when switching from a profile that is not Superuser to one
            // that is.
            if (newProfile.Options.Mode != Mode.Superuser || Profile.CurrentProfile.Options.Mode == Mode.Superuser)
                return;

            if (IsValidSuperuserPassword())
                return;

            // The handlers are not attached to newProfile, so this downgrade raises no second
            // prompt. The message shows the outgoing profile's mode, because CurrentProfile has
            // not changed yet.
            newProfile.Options.Mode = Mode.Professional;
            string message = String.Format(Utils.GetResourceString("FormInputBox.UnableChangeMode"), Profile.CurrentProfile.Options.Mode);
            MessageBox.Show(message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void CurrentProfile_Changed(object sender, EventArgs e)
        {
            Profile.CurrentProfile.Options.ModeChanging += new System.Configuration.SettingChangingEventHandler(Options_ModeChanging);
            Profile.CurrentProfile.Options.ModeChanged += new EventHandler(Options_ModeChanged);
        }

        private static void Options_ModeChanging(object sender, System.Configuration.SettingChangingEventArgs e)
        {
            Mode newMode = (Mode)e.NewValue;

            // Only a change into Superuser from another mode is checked. Switching to any other
            // mode, or to Superuser when already in Superuser, passes.
            if (Mode.Superuser != newMode)
                return;

            if (Profile.CurrentProfile == null || Profile.CurrentProfile.Options.Mode == newMode)
                return;

            // A wrong password or a cancelled dialog cancels the change, so the current mode is
            // kept and named in the warning.
            e.Cancel = !IsValidSuperuserPassword();

            if (!e.Cancel)
                return;

            string message = String.Format(Utils.GetResourceString("FormInputBox.UnableChangeMode"), Profile.CurrentProfile.Options.Mode);
            MessageBox.Show(message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static bool IsValidSuperuserPassword()
        {
            using (FormInputBox fib = new FormInputBox())
            {
                fib.Title = String.Empty;
                fib.Prompt = Utils.GetResourceString("FormInputBox.Prompt");
                fib.InputText = String.Empty;
                fib.IsPasswordMode = true;
                // Returns true only when the dialog returns OK and the text matches
                // Utils.SuperUserPassword exactly, by ordinal comparison.
                return DialogResult.OK == fib.ShowDialog() && Utils.SuperUserPassword.Equals(fib.InputText);    
            }
        }

        private static void Options_ModeChanged(object sender, EventArgs e)
        {
        }

        private void FormMain_Closed(object sender, System.EventArgs e)
        {
            // Mono's Application.Exit raises Closing on this form again; its question was answered.
            Closing -= FormMain_Closing;
            // Needed because Application.Run was started without a main form and would not end
            // when this window closes.
            Application.Exit();
        }

        private void FormMain_Closing(object sender, CancelEventArgs e)
        {
            // The docking layout is saved on every close attempt, including attempts that end up
            // cancelled.
            dockingManagerExtender1.SaveToIsolatedStorage();

            // _closingProcReady is false only while a Yes-answer save is in progress, so any
            // nested close request during that wait is refused.
            if (!_closingProcReady)
            {
                e.Cancel = true;
                return;
            }

            bool result = ProjectController.Instance.CanClose();

            if (!result)
            {
                DialogResult dr = MessageBox.Show(Utils.GetResourceString("ProjectController.ProjectsNotSavedMessage"), Utils.GetResourceString("ProjectController.ProjectsNotSavedTitle"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                if (dr == DialogResult.Cancel)
                {
                    _closingProcReady = true;
                    e.Cancel = true;
                    return;
                }
                else if (dr == DialogResult.No)
                {
                    _closingProcReady = true;
                    e.Cancel = false;
                    return;
                }
                else //dr == DialogResult.Yes
                {
                    _closingProcReady = false;

                    SaveAllProjects();                                        
                }
            }

            // Waits for pending saves and both background workers. Pumping messages lets their
            // completion be processed on this thread so the loop can end.
            while (NotSavedProjects.Count > 0 || backgroundWorkerSaveProject.IsBusy || backgroundWorkerLoadProject.IsBusy)
            {
                // Mono clears MessageLoop after any modal dialog (the save dialogs above), though the loop still runs.
                if (Application.MessageLoop || Type.GetType("Mono.Runtime") != null)
                    Application.DoEvents();

                Thread.Sleep(10);
            }
            
            _closingProcReady = true;

            // The close is checked again after saving, and it is cancelled if any project still
            // cannot close.
            result = ProjectController.Instance.CanClose();
            e.Cancel = !result;

            if (e.Cancel)
                return;

            // The profile id and language are saved only when a current profile exists.
            if (ProjectController.Instance.CurrentProfile != null)
            {
                Properties.Settings.Default.CurrentProfileID = ProjectController.Instance.CurrentProfile.ProfileInfo.Id;
                Properties.Settings.Default.CurrentLCID      = System.Globalization.CultureInfo.CurrentCulture.LCID;

                Properties.Settings.Default.Save();
            }            
            
            ProjectController.Instance.CloseViews();
        }

        private static void LanguageItem_Activate(object sender, EventArgs e)
        {
            MenuButtonItem mbi = sender as MenuButtonItem;

            if (mbi != null)
            {
                ItemInfo info = mbi.Tag as ItemInfo;

                if (info != null)
                {
                    // Applies the LCID stored in the item's ItemInfo, then saves whatever culture
                    // became current.
                    ProjectController.Instance.SetCurrentLanguage(Convert.ToInt32(info.Value));

                    Properties.Settings.Default.CurrentLCID = System.Globalization.CultureInfo.CurrentCulture.LCID;
                    Properties.Settings.Default.Save();

                    // Unchecks every sibling in the menu before checking the chosen item, so only
                    // one language is ever checked.
                    foreach (MenuButtonItem targetMbi in mbi.Parent.Items)
                        targetMbi.Checked = false;

                    mbi.Checked = true;

                    MenuController.Instance.Localize();
                    
                    MessageBox.Show(Utils.GetResourceString("Language.ChangeText"), Utils.GetResourceString("Language.ChangeCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Creates a profile from a reset instance. After OK it is saved and listed but not made
        /// current, and the menu is rebuilt with it.
        /// </summary>
        private void NewProfile_Activate(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            using (FormEditProfile formEditProfile = new FormEditProfile())
            {
                formEditProfile.Text = Utils.GetResourceString("Profile.CreateNewProfile");

                Profile profile = new Profile();
                profile.Reset();
                formEditProfile.Profile = profile;

                DialogResult dr = formEditProfile.ShowDialog();
                // The wait cursor is set again after the modal dialog, before the save and menu
                // rebuild.
                Cursor.Current = Cursors.WaitCursor;

                if (dr == DialogResult.OK)
                {
                    formEditProfile.Profile.Save();

                    ProjectController.Instance.Profiles.Add(profile);

                    LoadProfileMenuItems();
                    MenuController.Instance.Update();
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The profile comes from the ItemContainer on the sub-item. Because edits change the
        /// shared Profile object, only the parent item's label needs updating after OK.
        /// </summary>
        private static void EditProfile_Activate(object sender, EventArgs e)
        {
            MenuButtonItem mbi = sender as MenuButtonItem;

            if (mbi != null)
            {
                Profile profile = ItemContainer.GetItem<Profile>(mbi.Tag, ItemContainer.ProfileDesignation);

                if (profile != null)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    using (FormEditProfile formEditProfile = new FormEditProfile())
                    {
                        formEditProfile.Text = Utils.GetResourceString("Profile.ProfileEdit");
                        formEditProfile.Profile = profile;

                        DialogResult dr = formEditProfile.ShowDialog();
                        Cursor.Current = Cursors.WaitCursor;

                        if (dr == DialogResult.OK)
                        {
                            formEditProfile.Profile.Save();

                            mbi.Parent.Text = profile.User.Alias;

                            // The edited object is assigned to CurrentProfile again only when it
                            // is already the current profile.
                            if (profile == ProjectController.Instance.CurrentProfile)
                                ProjectController.Instance.CurrentProfile = profile;

                            MenuController.Instance.Update();
                        }
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
        }               
    }
}
