/*
 * Builds and wires up the application's main MDI window. The constructor sets the painting styles,
 * builds the designer controls and hands the project tree, message list, menu bar and toolbars to
 * the ProjectController and MenuController singletons. It then binds each menu item to a handler
 * by storing a MenuCommand in the item's Tag, and steps through localization, controller setup,
 * the profile and language menus, designations and an optional update check. Splasher.Status is
 * updated between these stages. InitializeForms disposes and recreates the four edit windows kept
 * on ProjectController and parents them to this form. OnNotifyMessage reapplies the UI style
 * whenever the Windows theme changes.
 */
#region Usings

using System.Diagnostics;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.UI.Components;
using Xceed.SmartUI.Controls.ShortcutBar;
using Microsoft.Win32;
using System.Globalization;
using Pelvirel.Valvestar.Core.Reports;
using Pelvirel.Valvestar.Core.Valves;
using TD.SandBar;

#endregion

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Class with UI code for main Valvestar window
    /// </summary>
    public partial class FormMain : Form
    {
        #region ErrorHandlerFormProperty
        /// <summary>
        /// Static, so every FormMain instance shares one error handler window; it stays null until
        /// ErrorHandlerForm is first read.
        /// </summary>
        private static FormErrorHandler _errorHandlerForm;

        /// <summary>
        /// Creates the form lazily. The null test runs before and after taking the
        /// ErrorHandlerFormSync lock, so once the form exists, readers skip the lock entirely.
        /// </summary>
        private static FormErrorHandler ErrorHandlerForm
        {
            get
            {
                if (_errorHandlerForm.IsNull())
                {
                    lock (ErrorHandlerFormSync)
                    {
                        // Checked again inside the lock: another thread may have created the form
                        // while this one was waiting, and without this test a second form would
                        // replace the first.
                        if (_errorHandlerForm.IsNull())
                        {
                            _errorHandlerForm = new FormErrorHandler();
                        }
                    }
                }

                return _errorHandlerForm;
            }
        }
        #endregion

        #region Private vars
        /// <summary>
        /// Built in code rather than by the designer, and added to the Tools menu by the
        /// constructor; its child items come from LoadProfileMenuItems when profiles exist.
        /// </summary>
        private MenuButtonItem miProfiles;

        private static Project _project;

        private bool _closingProcReady = true;

        /// <summary>
        /// A field initializer, so it runs before the constructor body and is fixed for the
        /// lifetime of the form.
        /// </summary>
        private readonly bool _isOSVistaOrHigher = DetermineIsOSVistaOrHigher();
        #endregion

        #region Controls
        /// <summary>
        /// The fields from here down to updateProgressPanel are the form's controls; the
        /// constructor reads them only after InitializeComponent has run.
        /// </summary>
        private SandBarManager sandBarManager1;
        private ToolBarContainer leftSandBarDock;
        private ToolBarContainer rightSandBarDock;
        private ToolBarContainer bottomSandBarDock;
        private ToolBarContainer topSandBarDock;
        private DockingManagerExtender dockingManagerExtender1;
        private ListView listBoxMessages;
        private System.ComponentModel.IContainer components;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeViewProjects;
        private SaveFileDialog saveFileDialogProject;
        private ImageList imageListMenu;
        private MenuBarItem miFile;
        private MenuButtonItem miCreateProject;
        private MenuButtonItem miLoadProject;
        private MenuButtonItem miUnloadProject;
        private MenuButtonItem miSaveProject;
        private MenuButtonItem miSaveAsProject;
        private MenuButtonItem miImportExportProject;
        private MenuButtonItem miPageSetup;
        private MenuButtonItem miPrint;
        private MenuButtonItem miExit;
        private MenuBarItem miEdit;
        private MenuBarItem miMedium;
        private MenuBarItem miSizing;
        private MenuBarItem miValve;
        private MenuBarItem miDocumentation;
        private MenuBarItem miTools;
        private MenuBarItem miHelp;
        private MenuBarItem miView;
        private MenuButtonItem miCut;
        private MenuButtonItem miCopy;
        private MenuButtonItem miPaste;
        private MenuButtonItem miDelete;
        private MenuButtonItem miEditMedium;
        private MenuButtonItem miGasMixture;
        private MenuButtonItem miPropertiesOfWater;
        private MenuButtonItem miImportProjectMediums;
        private MenuButtonItem miAddNewSizing;
        private MenuButtonItem miAddValve;
        private MenuButtonItem miInletPipe;
        private MenuButtonItem miOutletPipe;
        private MenuButtonItem miChangesHistory;
        private MenuButtonItem miValveInfo;
        private MenuButtonItem miInspection;
        private MenuButtonItem miSelectionChart;
        private MenuButtonItem miCreateNewValve;
        private MenuButtonItem miCreateBlankValve;
        private MenuButtonItem miCreateFromExistingValve;
        private MenuButtonItem miNamePlate;
        private MenuButtonItem miFind;
        private MenuButtonItem miReport;
        private MenuButtonItem miProjectReport;
        private MenuButtonItem miCertificates;
        private MenuButtonItem miCoverPage;
        private MenuButtonItem miTypeDescription;
        private MenuButtonItem miFlyer;
        private MenuButtonItem miCataloguePage;
        private MenuButtonItem miConfigure;
        private MenuButtonItem miLanguage;
        private MenuButtonItem miComponents;
        private MenuButtonItem miEngineeringHandbook;
        private MenuButtonItem miWelcomeDialog;
        private MenuButtonItem miFeedback;
        private MenuButtonItem miInfoLetter;
        private MenuButtonItem miCheckForUpdates;
        private MenuButtonItem miProjectTree;
        private MenuButtonItem miMessagesView;
        private MenuButtonItem miHideAllWindows;
        private MenuButtonItem miUnhideAllWindows;
        private TD.SandBar.ToolBar tbValvestar;
        private TD.SandBar.ToolBar tbCommon;
        private ButtonItem biCreateProject;
        private ButtonItem biLoadProject;
        private ButtonItem biSaveProject;
        private ButtonItem biPrint;
        private MenuButtonItem miAbout;
        private MenuBar menuMain;
        private ButtonItem biAddNewSizing;
        private ButtonItem biAddValve;
        private ButtonItem biInspection;
        private ButtonItem biValveInfo;
        private ButtonItem biCut;
        private ButtonItem biCopy;
        private ButtonItem biPaste;
        private ButtonItem biDelete;
        private MenuButtonItem miUserManual;
        private ButtonItem buttonItem1;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
        private Xceed.SmartUI.Controls.StatusBar.DateTimePanel shortDatePanel;
        private Xceed.SmartUI.Controls.StatusBar.DateTimePanel shortTimePanel;
        private MenuButtonItem miTranslations;
        private MenuButtonItem miSaveAllProjects;
        private MenuButtonItem miUnloadAllProjects;
        private Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem checkedListBoxItem1;
        private MenuButtonItem miEditGases;
        private MenuButtonItem miEditLiquids;
        private ImageList imageListProjectTree;
        private MenuButtonItem miTranslation;
        private MenuButtonItem miDesignations;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoadProject;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSaveProject;
        private Xceed.SmartUI.Controls.StatusBar.SpringPanel springPanel1;
        private MenuButtonItem miStrings;
        private MenuButtonItem miFlangeGuide;
        private MenuButtonItem miAddInletPipe;
        private MenuButtonItem miEditInletPipe;
        private MenuButtonItem miDeleteInletPipe;
        private MenuButtonItem miAddOutletPipe;
        private MenuButtonItem miEditOutletPipe;
        private MenuButtonItem miDeleteOutletPipe;
        private MenuButtonItem miAddInletPipeAD2000A2;
        private MenuButtonItem miAddInletPipeIso;
        private MenuButtonItem miAddOutletPipeAD2000A2;
        private MenuButtonItem miAddOutletPipeISO;
        private MenuButtonItem miValveConstruction;
        private MenuButtonItem miValveUpdate;
        private MenuButtonItem miImportProjectFromValvestar6;
        private MenuButtonItem miOnePageReport;
        private Process processUpdate;
        private MenuButtonItem menuButtonItem1;
        private MenuButtonItem miExcelTemplate;
        private MenuButtonItem miSerialSetup;
        private MenuButtonItem miProductDatasheetReport;
        private MenuButtonItem miSparePartsReport;
        private MenuButtonItem miSort;
        private MenuButtonItem miSortByTag;
        private MenuButtonItem miSortByStandard;
        private MenuButtonItem miSortByFirstValve;
        /// <summary>
        /// Internal rather than private, so other types in this assembly can reach the status text
        /// and progress panels.
        /// </summary>
        internal Xceed.SmartUI.Controls.StatusBar.Panel statusPanel;
        internal Xceed.SmartUI.Controls.StatusBar.ProgressPanel updateProgressPanel;
        #endregion

        #region Public vars
        /// <summary>
        /// Main project edit window
        /// </summary>
        public FormProject ProjectForm;
        /// <summary>
        /// Sizing edit window
        /// </summary>
        public FormEditSizing SizingForm;
        #endregion

        /// <summary>
        /// Initialize main form
        /// </summary>
        public FormMain()
        {
            // Runs first, ahead of InitializeComponent, where the Xceed tree view, status bar and
            // panels are constructed.
            Utils.RegisterXceedComponents();

            //New UI. Set the form styles so that the form supports double buffering and the paint is done in the paint event.
            //From: http://msdn.microsoft.com/en-ru/library/system.windows.forms.controlstyles.aspx
            //http://www.syncfusion.com/FAQ/WindowsForms/FAQ_c441.aspx
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            // The EnableNotifyMessage style set just above is what makes OnNotifyMessage receive
            // window messages, and so what lets theme changes be detected; the two double buffer
            // styles only affect painting.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Called before any control exists and before the first Core.Utils.GetResourceString
            // call below.
            LoadCurrentLanguage();

            // Everything below depends on the controls built here; the panels, menu items and
            // toolbars are null before this call.
            InitializeComponent();
            
            // The date and time panels take their display formats from the global formats in
            // Core.Utils instead of the defaults set in the designer.
            shortDatePanel.Format = Core.Utils.GlobalShortDateFormat;
            shortTimePanel.Format = Core.Utils.GlobalShortTimeFormat;

            // The splash text is updated at each stage of startup using the resource keys
            // Splasher1 to Splasher4, so the user sees how far loading has got.
            Splasher.Status = Core.Utils.GetResourceString("Splasher1");

            // The controller receives the tree and message list before
            // ProjectController.Initialize runs further down, so both controls are already in
            // place when it starts.
            ProjectController.Instance.ProjectsTree = treeViewProjects;
            ProjectController.Instance.MessagesListBox = listBoxMessages;

            //New UI
            ProjectController.Instance.MessagesListBox.Columns.Clear();
            // The list gets one unnamed column with its header hidden, so it shows as a plain list
            // of message lines.
            ProjectController.Instance.MessagesListBox.Columns.Add("");
            ProjectController.Instance.MessagesListBox.HeaderStyle = ColumnHeaderStyle.None;
            // The very wide column keeps long message lines from being cut off at the visible edge
            // of the list.
            ProjectController.Instance.MessagesListBox.Columns[0].Width = 10000;

            // Set before InitializeForms, which makes the child edit windows MDI children of this
            // same form.
            ProjectController.Instance.MainForm = this;
            InitializeForms();

            // From here on, each menu item's Tag holds a MenuCommand wrapping the method that item
            // runs. miProfiles below holds an ItemContainer instead, so code reading Tag cannot
            // assume a MenuCommand.
            miCreateProject.Tag = new MenuCommand(CreateNewProject);
            miLoadProject.Tag = new MenuCommand(LoadProject);
            miUnloadProject.Tag = new MenuCommand(UnloadProject);
            miUnloadAllProjects.Tag = new MenuCommand(UnloadAllProjects);
            miSaveProject.Tag = new MenuCommand(SaveProject);
            miSaveAsProject.Tag = new MenuCommand(SaveAsProject);
            miSaveAllProjects.Tag = new MenuCommand(SaveAllProjects);
            miImportProjectFromValvestar6.Tag = new MenuCommand(ImportProjectFromValvestar6);
            miPageSetup.Tag = new MenuCommand(PageSetup);
            miPrint.Tag = new MenuCommand(Print);
            miExit.Tag = new MenuCommand(CloseApplication);
            miCut.Tag = new MenuCommand(CutItem);
            miCopy.Tag = new MenuCommand(CopyItem);
            miPaste.Tag = new MenuCommand(PasteItem);
            miDelete.Tag = new MenuCommand(DeleteItem);
            miProjectTree.Tag = new MenuCommand(ShowProjectTree);
            miMessagesView.Tag = new MenuCommand(ShowMessages);
            miHideAllWindows.Tag = new MenuCommand(HideAllWindows);
            miUnhideAllWindows.Tag = new MenuCommand(UnhideAllWindows);
            miEditGases.Tag = new MenuCommand(EditGases);
            miEditLiquids.Tag = new MenuCommand(EditLiquids);
            miPropertiesOfWater.Tag = new MenuCommand(PropertiesOfWater);
            miAddNewSizing.Tag = new MenuCommand(AddNewSizing);
            miAddValve.Tag = new MenuCommand(AddNewValve);
            miAddInletPipeAD2000A2.Tag = new MenuCommand(AddInletPipeAD2000A2);
            miAddInletPipeIso.Tag = new MenuCommand(AddInletPipeIso);
            miEditInletPipe.Tag = new MenuCommand(EditInletPipe);
            miDeleteInletPipe.Tag = new MenuCommand(DeleteInletPipe);
            miAddOutletPipeAD2000A2.Tag = new MenuCommand(AddOutletPipeAD2000A2);
            miAddOutletPipeISO.Tag = new MenuCommand(AddOutletPipeIso);
            miEditOutletPipe.Tag = new MenuCommand(EditOutletPipe);
            miDeleteOutletPipe.Tag = new MenuCommand(DeleteOutletPipe);
            miChangesHistory.Tag = new MenuCommand(ChangesHistory);
            miValveInfo.Tag = new MenuCommand(ValveInfo);
            miInspection.Tag = new MenuCommand(Inspection);
            miSelectionChart.Tag = new MenuCommand(SelectionChart);
            miCreateBlankValve.Tag = new MenuCommand(CreateBlankValve);
            miCreateFromExistingValve.Tag = new MenuCommand(CreateValve);
            miNamePlate.Tag = new MenuCommand(NamePlate);
            miFind.Tag = new MenuCommand(FindValve);
            miValveConstruction.Tag = new MenuCommand(ValveConstruction);
            miValveUpdate.Tag = new MenuCommand(ValveUpdateFromDb);
            miSerialSetup.Tag = new MenuCommand(SerialSetup);
            miReport.Tag = new MenuCommand(GenerateReport);
            miProjectReport.Tag = new MenuCommand(ReportSAPPL);
            miOnePageReport.Tag = new MenuCommand(OnePageReport);
            // These five report items all map to NotImplementedYet and are hidden a few lines
            // below, so users never see them.
            miCertificates.Tag = new MenuCommand(NotImplementedYet);
            miCoverPage.Tag = new MenuCommand(NotImplementedYet);
            miTypeDescription.Tag = new MenuCommand(NotImplementedYet);
            miFlyer.Tag = new MenuCommand(NotImplementedYet);
            miCataloguePage.Tag = new MenuCommand(NotImplementedYet);
            miConfigure.Tag = new MenuCommand(ConfigureReports);
            miExcelTemplate.Tag = new MenuCommand(ExcelTemplate);
            miProductDatasheetReport.Tag = new MenuCommand(ProductDatasheetReport);
            miSparePartsReport.Tag = new MenuCommand(SparePartsReport);
            miFlangeGuide.Tag = new MenuCommand(FlangeGuide);
            miTranslation.Tag = new MenuCommand(Translation);
            miDesignations.Tag = new MenuCommand(Designation);
            miStrings.Tag = new MenuCommand(StringsTranslation);
            miUserManual.Tag = new MenuCommand(UserManualMenuCommand);
            miEngineeringHandbook.Tag = new MenuCommand(EngineeringHandbook);
            miWelcomeDialog.Tag = new MenuCommand(Welcome);
            miFeedback.Tag = new MenuCommand(SendFeedback);
            miInfoLetter.Tag = new MenuCommand(SendInfoLetterRequest);
            miCheckForUpdates.Tag = new MenuCommand(CheckForUpdates);
            miAbout.Tag = new MenuCommand(About);

            //New UI
            //Turn off not implemented commands
            miCataloguePage.Visible = false;
            miFlyer.Visible = false;
            miTypeDescription.Visible = false;
            miCoverPage.Visible = false;
            miCertificates.Visible = false;
            // Set visible explicitly, unlike the five items above it.
            miExcelTemplate.Visible = true;

            //Save toolbars and menu
            MenuController.Instance.MainMenu = menuMain;
            // Both toolbars and the menu bar must be assigned before Localize and Update below,
            // which work on whatever MenuController holds at that moment.
            MenuController.Instance.CommonToolBar = tbCommon;
            MenuController.Instance.ValvestarToolBar = tbValvestar;

            menuMain.MdiButtonDisplay = MenuBar.MdiButtonDisplayMode.Button;

            //here we localize all ui elements and update toolbars to enable or disable commands, and so on
            MenuController.Instance.Localize();
            MenuController.Instance.Update();

            //enable sizing and project controllers
            ProjectController.Instance.Initialize();
            // Initialized after ProjectController, keeping the same order in which the two
            // controllers were given their controls.
            SizingController.Instance.Initialize();

            //loading profiles into menu
            Splasher.Status = Core.Utils.GetResourceString("Splasher2");

            // Profiles must be loaded before the Profiles count check below, which decides whether
            // the submenu is filled.
            ProjectController.Instance.LoadProfiles();

            miProfiles = new MenuButtonItem();
            // The text is set directly because MenuController.Localize has already run, before
            // this item existed.
            miProfiles.Text = Core.Utils.GetResourceString("Profile.MenuProfile");
            // The Tag stores the localization key, so a later localization pass can find this item
            // and translate its text again.
            miProfiles.Tag = new ItemContainer(ItemContainer.LocalizationKeyDesignation, (object)"Profile.MenuProfile");
            miProfiles.ImageIndex = 20;

            // The new item is added at the end of the Tools menu, after the items the designer
            // created.
            miTools.Items.Add(miProfiles);
            
            // With zero profiles, the Profiles item is still added but has no child items.
            if (ProjectController.Instance.Profiles.Count > 0)
            {
                LoadProfileMenuItems();
            }
            
            //loading translations into menu
            Splasher.Status = Core.Utils.GetResourceString("Splasher3");
            
            // Language items are loaded after the profile menu, under their own splash status.
            LoadLanguageItems();

            //loading designations
            Splasher.Status = Core.Utils.GetResourceString("Splasher4");
            
            // Designations are filled for the current culture's LCID, for example 1033 when the
            // culture is en-US.
            Designations.Fill(CultureInfo.CurrentCulture.LCID);

            // xceed UI style
            SetupUiStyleForLameControls();

            // Automatic update check
            if (IsItTimeToAutomaticUpdate())
            {
                // UpdateKinds.Automatic is passed for the automatic check, unlike the explicit menu
                // command.
                CheckForUpdates(UpdateKinds.Automatic);
            }
        }
       
        #region Private methods

        /// <summary>
        /// Creates and initializes new forms for editing
        /// </summary>
        private void InitializeForms()
        {
            // Any edit window that already exists is disposed before it is replaced, so calling
            // this method again rebuilds all four windows without leaving the old ones alive.
            if (ProjectController.Instance.ProjectForm.IsNotNull())
            {
                ProjectController.Instance.ProjectForm.Dispose();
            }

            if (ProjectController.Instance.SizingForm.IsNotNull())
            {
                ProjectController.Instance.SizingForm.Dispose();
            }

            if (ProjectController.Instance.EditValveForm.IsNotNull())
            {
                ProjectController.Instance.EditValveForm.Dispose();
            }

            if (ProjectController.Instance.ValveInfoForm.IsNotNull())
            {
                ProjectController.Instance.ValveInfoForm.Dispose();
            }

            // Fresh instances are stored back on the controller, which is the single place other
            // code uses to reach these windows.
            ProjectController.Instance.ProjectForm = new FormProject();
            ProjectController.Instance.SizingForm = new FormEditSizing();
            ProjectController.Instance.EditValveForm = new FormEditValve();
            ProjectController.Instance.ValveInfoForm = new FormValveInfo();

            // Each of the four windows is given this form as its MDI parent, so all of them open
            // inside the main window.
            ProjectController.Instance.ProjectForm.MdiParent = this;
            ProjectController.Instance.SizingForm.MdiParent = this;
            ProjectController.Instance.EditValveForm.MdiParent = this;
            ProjectController.Instance.ValveInfoForm.MdiParent = this;
        }

        /// <summary>
        /// This override is reached only because EnableNotifyMessage is set in the constructor;
        /// without that style no messages arrive here.
        /// </summary>
        protected override void OnNotifyMessage(Message m)
        {
            // Reapply the UI style to the controls when the system theme changes.
            const int WM_THEMECHANGED = 0x031A;

            // Any other message is ignored. WM_THEMECHANGED, the Windows message for a theme
            // change, is the only one that reapplies the Xceed UI style to the controls.
            if (WM_THEMECHANGED == m.Msg)
            {
                SetupUiStyleForLameControls();
            }
        }


        #endregion
    }
}
