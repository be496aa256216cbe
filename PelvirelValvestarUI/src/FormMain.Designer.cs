using System;

namespace Pelvirel.Valvestar.UI {
	public partial class FormMain : System.Windows.Forms.Form {
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelvirel.Valvestar.UI.FormMain));
			this.sandBarManager1 = new TD.SandBar.SandBarManager(this.components);
			this.bottomSandBarDock = new TD.SandBar.ToolBarContainer();
			this.leftSandBarDock = new TD.SandBar.ToolBarContainer();
			this.rightSandBarDock = new TD.SandBar.ToolBarContainer();
			this.topSandBarDock = new TD.SandBar.ToolBarContainer();
			this.menuMain = new TD.SandBar.MenuBar();
			this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
			this.miFile = new TD.SandBar.MenuBarItem();
			this.miCreateProject = new TD.SandBar.MenuButtonItem();
			this.miLoadProject = new TD.SandBar.MenuButtonItem();
			this.miUnloadProject = new TD.SandBar.MenuButtonItem();
			this.miUnloadAllProjects = new TD.SandBar.MenuButtonItem();
			this.miSaveProject = new TD.SandBar.MenuButtonItem();
			this.miSaveAsProject = new TD.SandBar.MenuButtonItem();
			this.miSaveAllProjects = new TD.SandBar.MenuButtonItem();
			this.miImportExportProject = new TD.SandBar.MenuButtonItem();
			this.miImportProjectFromValvestar6 = new TD.SandBar.MenuButtonItem();
			this.miPageSetup = new TD.SandBar.MenuButtonItem();
			this.miPrint = new TD.SandBar.MenuButtonItem();
			this.miExit = new TD.SandBar.MenuButtonItem();
			this.miEdit = new TD.SandBar.MenuBarItem();
			this.miCut = new TD.SandBar.MenuButtonItem();
			this.miCopy = new TD.SandBar.MenuButtonItem();
			this.miPaste = new TD.SandBar.MenuButtonItem();
			this.miDelete = new TD.SandBar.MenuButtonItem();
			this.miView = new TD.SandBar.MenuBarItem();
			this.miProjectTree = new TD.SandBar.MenuButtonItem();
			this.miMessagesView = new TD.SandBar.MenuButtonItem();
			this.miSort = new TD.SandBar.MenuButtonItem();
			this.miSortByTag = new TD.SandBar.MenuButtonItem();
			this.miSortByStandard = new TD.SandBar.MenuButtonItem();
			this.miSortByFirstValve = new TD.SandBar.MenuButtonItem();
			this.miHideAllWindows = new TD.SandBar.MenuButtonItem();
			this.miUnhideAllWindows = new TD.SandBar.MenuButtonItem();
			this.miMedium = new TD.SandBar.MenuBarItem();
			this.miEditMedium = new TD.SandBar.MenuButtonItem();
			this.miEditGases = new TD.SandBar.MenuButtonItem();
			this.miEditLiquids = new TD.SandBar.MenuButtonItem();
			this.miGasMixture = new TD.SandBar.MenuButtonItem();
			this.miPropertiesOfWater = new TD.SandBar.MenuButtonItem();
			this.miImportProjectMediums = new TD.SandBar.MenuButtonItem();
			this.miSizing = new TD.SandBar.MenuBarItem();
			this.miAddNewSizing = new TD.SandBar.MenuButtonItem();
			this.miAddValve = new TD.SandBar.MenuButtonItem();
			this.miInletPipe = new TD.SandBar.MenuButtonItem();
			this.miAddInletPipe = new TD.SandBar.MenuButtonItem();
			this.miAddInletPipeAD2000A2 = new TD.SandBar.MenuButtonItem();
			this.miAddInletPipeIso = new TD.SandBar.MenuButtonItem();
			this.miEditInletPipe = new TD.SandBar.MenuButtonItem();
			this.miDeleteInletPipe = new TD.SandBar.MenuButtonItem();
			this.miOutletPipe = new TD.SandBar.MenuButtonItem();
			this.miAddOutletPipe = new TD.SandBar.MenuButtonItem();
			this.miAddOutletPipeAD2000A2 = new TD.SandBar.MenuButtonItem();
			this.miAddOutletPipeISO = new TD.SandBar.MenuButtonItem();
			this.miEditOutletPipe = new TD.SandBar.MenuButtonItem();
			this.miDeleteOutletPipe = new TD.SandBar.MenuButtonItem();
			this.miChangesHistory = new TD.SandBar.MenuButtonItem();
			this.miValve = new TD.SandBar.MenuBarItem();
			this.miValveInfo = new TD.SandBar.MenuButtonItem();
			this.miInspection = new TD.SandBar.MenuButtonItem();
			this.miSelectionChart = new TD.SandBar.MenuButtonItem();
			this.miCreateNewValve = new TD.SandBar.MenuButtonItem();
			this.miCreateBlankValve = new TD.SandBar.MenuButtonItem();
			this.miCreateFromExistingValve = new TD.SandBar.MenuButtonItem();
			this.miNamePlate = new TD.SandBar.MenuButtonItem();
			this.miFind = new TD.SandBar.MenuButtonItem();
			this.miFlangeGuide = new TD.SandBar.MenuButtonItem();
			this.miValveConstruction = new TD.SandBar.MenuButtonItem();
			this.miSerialSetup = new TD.SandBar.MenuButtonItem();
			this.miDocumentation = new TD.SandBar.MenuBarItem();
			this.miReport = new TD.SandBar.MenuButtonItem();
			this.miProjectReport = new TD.SandBar.MenuButtonItem();
			this.miOnePageReport = new TD.SandBar.MenuButtonItem();
			this.miCertificates = new TD.SandBar.MenuButtonItem();
			this.miCoverPage = new TD.SandBar.MenuButtonItem();
			this.miTypeDescription = new TD.SandBar.MenuButtonItem();
			this.miFlyer = new TD.SandBar.MenuButtonItem();
			this.miCataloguePage = new TD.SandBar.MenuButtonItem();
			this.miConfigure = new TD.SandBar.MenuButtonItem();
			this.miExcelTemplate = new TD.SandBar.MenuButtonItem();
			this.miProductDatasheetReport = new TD.SandBar.MenuButtonItem();
			this.miSparePartsReport = new TD.SandBar.MenuButtonItem();
			this.miTools = new TD.SandBar.MenuBarItem();
			this.miLanguage = new TD.SandBar.MenuButtonItem();
			this.miComponents = new TD.SandBar.MenuButtonItem();
			this.miTranslations = new TD.SandBar.MenuButtonItem();
			this.miTranslation = new TD.SandBar.MenuButtonItem();
			this.miDesignations = new TD.SandBar.MenuButtonItem();
			this.miStrings = new TD.SandBar.MenuButtonItem();
			this.miHelp = new TD.SandBar.MenuBarItem();
			this.miUserManual = new TD.SandBar.MenuButtonItem();
			this.miEngineeringHandbook = new TD.SandBar.MenuButtonItem();
			this.miWelcomeDialog = new TD.SandBar.MenuButtonItem();
			this.miFeedback = new TD.SandBar.MenuButtonItem();
			this.miInfoLetter = new TD.SandBar.MenuButtonItem();
			this.miCheckForUpdates = new TD.SandBar.MenuButtonItem();
			this.miAbout = new TD.SandBar.MenuButtonItem();
			this.tbValvestar = new TD.SandBar.ToolBar();
			this.biAddNewSizing = new TD.SandBar.ButtonItem();
			this.biAddValve = new TD.SandBar.ButtonItem();
			this.biInspection = new TD.SandBar.ButtonItem();
			this.biValveInfo = new TD.SandBar.ButtonItem();
			this.buttonItem1 = new TD.SandBar.ButtonItem();
			this.tbCommon = new TD.SandBar.ToolBar();
			this.biCreateProject = new TD.SandBar.ButtonItem();
			this.biLoadProject = new TD.SandBar.ButtonItem();
			this.biSaveProject = new TD.SandBar.ButtonItem();
			this.biPrint = new TD.SandBar.ButtonItem();
			this.biCut = new TD.SandBar.ButtonItem();
			this.biCopy = new TD.SandBar.ButtonItem();
			this.biPaste = new TD.SandBar.ButtonItem();
			this.biDelete = new TD.SandBar.ButtonItem();
			this.miValveUpdate = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem1 = new TD.SandBar.MenuButtonItem();
			this.smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
			this.statusPanel = new Xceed.SmartUI.Controls.StatusBar.Panel();
			this.springPanel1 = new Xceed.SmartUI.Controls.StatusBar.SpringPanel();
			this.updateProgressPanel = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel();
			this.shortDatePanel = new Xceed.SmartUI.Controls.StatusBar.DateTimePanel();
			this.shortTimePanel = new Xceed.SmartUI.Controls.StatusBar.DateTimePanel();
			this.treeViewProjects = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imageListProjectTree = new System.Windows.Forms.ImageList(this.components);
			this.listBoxMessages = new System.Windows.Forms.ListView();
			this.checkedListBoxItem1 = new Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem();
			this.saveFileDialogProject = new System.Windows.Forms.SaveFileDialog();
			this.backgroundWorkerLoadProject = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorkerSaveProject = new System.ComponentModel.BackgroundWorker();
			this.processUpdate = new System.Diagnostics.Process();
			this.dockingManagerExtender1 = new Pelvirel.Valvestar.UI.Components.DockingManagerExtender(this.components);
			this.topSandBarDock.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeViewProjects)).BeginInit();
			this.SuspendLayout();
			// 
			// sandBarManager1
			// 
			this.sandBarManager1.OwnerForm = this;
			this.sandBarManager1.Renderer = new TD.SandBar.Office2002Renderer();
			// 
			// bottomSandBarDock
			// 
			this.dockingManagerExtender1.SetADockingEnable(this.bottomSandBarDock, false);
			this.dockingManagerExtender1.SetCloseButton(this.bottomSandBarDock, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.bottomSandBarDock, false);
			this.bottomSandBarDock.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockingManagerExtender1.SetDockingStyle(this.bottomSandBarDock, System.Windows.Forms.DockStyle.Left);
			this.dockingManagerExtender1.SetFullTitle(this.bottomSandBarDock, "bottomSandBarDock");
			this.bottomSandBarDock.Guid = new System.Guid("d463669f-3147-447c-89b3-7f242b696750");
			this.dockingManagerExtender1.SetIcon(this.bottomSandBarDock, null);
			this.bottomSandBarDock.Location = new System.Drawing.Point(0, 422);
			this.bottomSandBarDock.Manager = this.sandBarManager1;
			this.bottomSandBarDock.Name = "bottomSandBarDock";
			this.bottomSandBarDock.Size = new System.Drawing.Size(648, 0);
			this.dockingManagerExtender1.SetTabbedMode(this.bottomSandBarDock, true);
			this.bottomSandBarDock.TabIndex = 4;
			this.dockingManagerExtender1.SetTitle(this.bottomSandBarDock, "bottomSandBarDock");
			// 
			// leftSandBarDock
			// 
			this.dockingManagerExtender1.SetADockingEnable(this.leftSandBarDock, false);
			this.dockingManagerExtender1.SetCloseButton(this.leftSandBarDock, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.leftSandBarDock, false);
			this.leftSandBarDock.Dock = System.Windows.Forms.DockStyle.Left;
			this.dockingManagerExtender1.SetDockingStyle(this.leftSandBarDock, System.Windows.Forms.DockStyle.Left);
			this.dockingManagerExtender1.SetFullTitle(this.leftSandBarDock, "leftSandBarDock");
			this.leftSandBarDock.Guid = new System.Guid("00bd2986-bf51-4920-8414-7b98774bbd77");
			this.dockingManagerExtender1.SetIcon(this.leftSandBarDock, null);
			this.leftSandBarDock.Location = new System.Drawing.Point(0, 49);
			this.leftSandBarDock.Manager = this.sandBarManager1;
			this.leftSandBarDock.Margin = new System.Windows.Forms.Padding(0);
			this.leftSandBarDock.Name = "leftSandBarDock";
			this.leftSandBarDock.Size = new System.Drawing.Size(0, 373);
			this.dockingManagerExtender1.SetTabbedMode(this.leftSandBarDock, true);
			this.leftSandBarDock.TabIndex = 2;
			this.dockingManagerExtender1.SetTitle(this.leftSandBarDock, "leftSandBarDock");
			// 
			// rightSandBarDock
			// 
			this.dockingManagerExtender1.SetADockingEnable(this.rightSandBarDock, false);
			this.dockingManagerExtender1.SetCloseButton(this.rightSandBarDock, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.rightSandBarDock, false);
			this.rightSandBarDock.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockingManagerExtender1.SetDockingStyle(this.rightSandBarDock, System.Windows.Forms.DockStyle.Left);
			this.dockingManagerExtender1.SetFullTitle(this.rightSandBarDock, "rightSandBarDock");
			this.rightSandBarDock.Guid = new System.Guid("4a6cb703-e341-4cdb-b179-a3a00afb2ce8");
			this.dockingManagerExtender1.SetIcon(this.rightSandBarDock, null);
			this.rightSandBarDock.Location = new System.Drawing.Point(648, 49);
			this.rightSandBarDock.Manager = this.sandBarManager1;
			this.rightSandBarDock.Margin = new System.Windows.Forms.Padding(0);
			this.rightSandBarDock.Name = "rightSandBarDock";
			this.rightSandBarDock.Size = new System.Drawing.Size(0, 373);
			this.dockingManagerExtender1.SetTabbedMode(this.rightSandBarDock, true);
			this.rightSandBarDock.TabIndex = 3;
			this.dockingManagerExtender1.SetTitle(this.rightSandBarDock, "rightSandBarDock");
			// 
			// topSandBarDock
			// 
			this.dockingManagerExtender1.SetADockingEnable(this.topSandBarDock, false);
			this.dockingManagerExtender1.SetCloseButton(this.topSandBarDock, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.topSandBarDock, false);
			this.topSandBarDock.Controls.Add(this.menuMain);
			this.topSandBarDock.Controls.Add(this.tbValvestar);
			this.topSandBarDock.Controls.Add(this.tbCommon);
			this.topSandBarDock.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockingManagerExtender1.SetDockingStyle(this.topSandBarDock, System.Windows.Forms.DockStyle.Left);
			this.dockingManagerExtender1.SetFullTitle(this.topSandBarDock, "topSandBarDock");
			this.topSandBarDock.Guid = new System.Guid("2f2426b5-9c20-440a-8d7d-4b23900a522f");
			this.dockingManagerExtender1.SetIcon(this.topSandBarDock, null);
			this.topSandBarDock.Location = new System.Drawing.Point(0, 0);
			this.topSandBarDock.Manager = this.sandBarManager1;
			this.topSandBarDock.Margin = new System.Windows.Forms.Padding(0);
			this.topSandBarDock.Name = "topSandBarDock";
			this.topSandBarDock.Size = new System.Drawing.Size(648, 49);
			this.dockingManagerExtender1.SetTabbedMode(this.topSandBarDock, true);
			this.topSandBarDock.TabIndex = 5;
			this.dockingManagerExtender1.SetTitle(this.topSandBarDock, "topSandBarDock");
			// 
			// menuMain
			// 
			this.menuMain.AddRemoveButtonsVisible = false;
			this.dockingManagerExtender1.SetADockingEnable(this.menuMain, false);
			this.dockingManagerExtender1.SetCloseButton(this.menuMain, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.menuMain, false);
			this.dockingManagerExtender1.SetDockingStyle(this.menuMain, System.Windows.Forms.DockStyle.Left);
			this.dockingManagerExtender1.SetFullTitle(this.menuMain, "menuMain");
			this.menuMain.Guid = new System.Guid("5e6566cf-9df4-4965-8f38-5a1cf79bd162");
			this.dockingManagerExtender1.SetIcon(this.menuMain, null);
			this.menuMain.ImageList = this.imageListMenu;
			this.menuMain.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miFile,
            this.miEdit,
            this.miView,
            this.miMedium,
            this.miSizing,
            this.miValve,
            this.miDocumentation,
            this.miTools,
            this.miHelp});
			this.menuMain.Location = new System.Drawing.Point(2, 0);
			this.menuMain.Name = "menuMain";
			this.menuMain.OwnerForm = this;
			this.menuMain.ShowShortcutsInToolTips = true;
			this.menuMain.Size = new System.Drawing.Size(646, 23);
			this.dockingManagerExtender1.SetTabbedMode(this.menuMain, true);
			this.menuMain.TabIndex = 0;
			this.menuMain.Text = "Main Menu";
			this.dockingManagerExtender1.SetTitle(this.menuMain, "menuMain");
			// 
			// imageListMenu
			// 
			this.imageListMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenu.ImageStream")));
			this.imageListMenu.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListMenu.Images.SetKeyName(0, "");
			this.imageListMenu.Images.SetKeyName(1, "");
			this.imageListMenu.Images.SetKeyName(2, "saveproject.png");
			this.imageListMenu.Images.SetKeyName(3, "");
			this.imageListMenu.Images.SetKeyName(4, "");
			this.imageListMenu.Images.SetKeyName(5, "");
			this.imageListMenu.Images.SetKeyName(6, "");
			this.imageListMenu.Images.SetKeyName(7, "");
			this.imageListMenu.Images.SetKeyName(8, "");
			this.imageListMenu.Images.SetKeyName(9, "");
			this.imageListMenu.Images.SetKeyName(10, "");
			this.imageListMenu.Images.SetKeyName(11, "");
			this.imageListMenu.Images.SetKeyName(12, "");
			this.imageListMenu.Images.SetKeyName(13, "");
			this.imageListMenu.Images.SetKeyName(14, "");
			this.imageListMenu.Images.SetKeyName(15, "");
			this.imageListMenu.Images.SetKeyName(16, "");
			this.imageListMenu.Images.SetKeyName(17, "");
			this.imageListMenu.Images.SetKeyName(18, "");
			this.imageListMenu.Images.SetKeyName(19, "");
			this.imageListMenu.Images.SetKeyName(20, "");
			this.imageListMenu.Images.SetKeyName(21, "");
			this.imageListMenu.Images.SetKeyName(22, "");
			this.imageListMenu.Images.SetKeyName(23, "");
			this.imageListMenu.Images.SetKeyName(24, "");
			// 
			// miFile
			// 
			this.miFile.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miCreateProject,
            this.miLoadProject,
            this.miUnloadProject,
            this.miUnloadAllProjects,
            this.miSaveProject,
            this.miSaveAsProject,
            this.miSaveAllProjects,
            this.miImportExportProject,
            this.miPageSetup,
            this.miPrint,
            this.miExit});
			this.miFile.Tag = "miFile";
			this.miFile.Text = "&File";
			this.miFile.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			// 
			// miCreateProject
			// 
			this.miCreateProject.ImageIndex = 0;
			this.miCreateProject.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.miCreateProject.Tag = "miCreateProject";
			this.miCreateProject.Text = "&Create Project...";
			this.miCreateProject.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miLoadProject
			// 
			this.miLoadProject.ImageIndex = 1;
			this.miLoadProject.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.miLoadProject.Tag = "miLoadProject";
			this.miLoadProject.Text = "&Load Project...";
			this.miLoadProject.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miUnloadProject
			// 
			this.miUnloadProject.BeginGroup = true;
			this.miUnloadProject.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.miUnloadProject.Tag = "miUnloadProject";
			this.miUnloadProject.Text = "U&nload Project";
			this.miUnloadProject.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miUnloadAllProjects
			// 
			this.miUnloadAllProjects.Tag = "miUnloadAllProjects";
			this.miUnloadAllProjects.Text = "Unloa&d All Projects";
			this.miUnloadAllProjects.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miSaveProject
			// 
			this.miSaveProject.BeginGroup = true;
			this.miSaveProject.ImageIndex = 2;
			this.miSaveProject.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.miSaveProject.Tag = "miSaveProject";
			this.miSaveProject.Text = "&Save Project";
			this.miSaveProject.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miSaveAsProject
			// 
			this.miSaveAsProject.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
			this.miSaveAsProject.Tag = "miSaveAsProject";
			this.miSaveAsProject.Text = "Save Project &As...";
			this.miSaveAsProject.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miSaveAllProjects
			// 
			this.miSaveAllProjects.Tag = "miSaveAllProjects";
			this.miSaveAllProjects.Text = "Sa&ve All Projects";
			this.miSaveAllProjects.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miImportExportProject
			// 
			this.miImportExportProject.BeginGroup = true;
			this.miImportExportProject.Enabled = false;
			this.miImportExportProject.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miImportProjectFromValvestar6});
			this.miImportExportProject.Text = "&Import and Export";
			this.miImportExportProject.Visible = false;
			// 
			// miImportProjectFromValvestar6
			// 
			this.miImportProjectFromValvestar6.Tag = "miImportProjectFromValvestar6";
			this.miImportProjectFromValvestar6.Text = "&Import from ValveStar 6.0.x";
			this.miImportProjectFromValvestar6.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miPageSetup
			// 
			this.miPageSetup.BeginGroup = true;
			this.miPageSetup.Tag = "miPageSetup";
			this.miPageSetup.Text = "Page Set&up...";
			this.miPageSetup.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miPrint
			// 
			this.miPrint.ImageIndex = 4;
			this.miPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.miPrint.Tag = "miPrint";
			this.miPrint.Text = "&Print...";
			this.miPrint.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miExit
			// 
			this.miExit.BeginGroup = true;
			this.miExit.Tag = "miExit";
			this.miExit.Text = "E&xit";
			this.miExit.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miEdit
			// 
			this.miEdit.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miCut,
            this.miCopy,
            this.miPaste,
            this.miDelete});
			this.miEdit.Tag = "miEdit";
			this.miEdit.Text = "&Edit";
			this.miEdit.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			// 
			// miCut
			// 
			this.miCut.ImageIndex = 12;
			this.miCut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.miCut.Tag = "miCut";
			this.miCut.Text = "Cu&t";
			this.miCut.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miCopy
			// 
			this.miCopy.ImageIndex = 15;
			this.miCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.miCopy.Tag = "miCopy";
			this.miCopy.Text = "&Copy";
			this.miCopy.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miPaste
			// 
			this.miPaste.ImageIndex = 14;
			this.miPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.miPaste.Tag = "miPaste";
			this.miPaste.Text = "&Paste";
			this.miPaste.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miDelete
			// 
			this.miDelete.ImageIndex = 13;
			this.miDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.miDelete.Tag = "miDelete";
			this.miDelete.Text = "&Delete";
			this.miDelete.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miView
			// 
			this.miView.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miProjectTree,
            this.miMessagesView,
            this.miSort,
            this.miHideAllWindows,
            this.miUnhideAllWindows});
			this.miView.Tag = "miView";
			this.miView.Text = "&View";
			this.miView.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			// 
			// miProjectTree
			// 
			this.miProjectTree.Checked = true;
			this.miProjectTree.Tag = "miProjectTree";
			this.miProjectTree.Text = "&Project tree";
			this.miProjectTree.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miMessagesView
			// 
			this.miMessagesView.Checked = true;
			this.miMessagesView.Tag = "miMessagesView";
			this.miMessagesView.Text = "&Messages view";
			this.miMessagesView.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miSort
			// 
			this.miSort.BeginGroup = true;
			this.miSort.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miSortByTag,
            this.miSortByStandard,
            this.miSortByFirstValve});
			this.miSort.Tag = "miSort";
			this.miSort.Text = "Sort";
			this.miSort.Select += new System.EventHandler(this.miSort_Select);
			this.miSort.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			this.miSort.Activate += new System.EventHandler(this.miSort_Activate);
			// 
			// miSortByTag
			// 
			this.miSortByTag.Text = "Tag";
			this.miSortByTag.Activate += new System.EventHandler(this.miSortByTag_Activate);
			// 
			// miSortByStandard
			// 
			this.miSortByStandard.Text = "Standard";
			this.miSortByStandard.Activate += new System.EventHandler(this.miSortByStandard_Activate);
			// 
			// miSortByFirstValve
			// 
			this.miSortByFirstValve.Text = "First valve";
			this.miSortByFirstValve.Activate += new System.EventHandler(this.miSortByFirstValve_Activate);
			// 
			// miHideAllWindows
			// 
			this.miHideAllWindows.BeginGroup = true;
			this.miHideAllWindows.Tag = "miHideAllWindows";
			this.miHideAllWindows.Text = "&Hide all windows";
			this.miHideAllWindows.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miUnhideAllWindows
			// 
			this.miUnhideAllWindows.Tag = "miUnhideAllWindows";
			this.miUnhideAllWindows.Text = "&Unhide all windows";
			this.miUnhideAllWindows.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miMedium
			// 
			this.miMedium.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miEditMedium,
            this.miEditGases,
            this.miEditLiquids,
            this.miGasMixture,
            this.miPropertiesOfWater,
            this.miImportProjectMediums});
			this.miMedium.Tag = "miMedium";
			this.miMedium.Text = "&Medium";
			this.miMedium.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			// 
			// miEditMedium
			// 
			this.miEditMedium.Enabled = false;
			this.miEditMedium.ImageIndex = 24;
			this.miEditMedium.Tag = "miEditMedium";
			this.miEditMedium.Text = "Edit mediums";
			this.miEditMedium.Visible = false;
			// 
			// miEditGases
			// 
			this.miEditGases.Text = "Edit gases...";
			this.miEditGases.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miEditLiquids
			// 
			this.miEditLiquids.Text = "Edit liquids...";
			this.miEditLiquids.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miGasMixture
			// 
			this.miGasMixture.Enabled = false;
			this.miGasMixture.ImageIndex = 10;
			this.miGasMixture.Tag = "miGasMixture";
			this.miGasMixture.Text = "Gas mixture...";
			this.miGasMixture.Visible = false;
			this.miGasMixture.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miPropertiesOfWater
			// 
			this.miPropertiesOfWater.ImageIndex = 21;
			this.miPropertiesOfWater.Tag = "miPropertiesOfWater";
			this.miPropertiesOfWater.Text = "&Thermodynamical properties of water according to IAPWS – IF 97...";
			this.miPropertiesOfWater.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miImportProjectMediums
			// 
			this.miImportProjectMediums.Enabled = false;
			this.miImportProjectMediums.Tag = "miImportProjectMediums";
			this.miImportProjectMediums.Text = "&Import project mediums";
			this.miImportProjectMediums.Visible = false;
			this.miImportProjectMediums.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miSizing
			// 
			this.miSizing.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miAddNewSizing,
            this.miAddValve,
            this.miInletPipe,
            this.miOutletPipe,
            this.miChangesHistory});
			this.miSizing.Tag = "miSizing";
			this.miSizing.Text = "&Sizing";
			this.miSizing.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			// 
			// miAddNewSizing
			// 
			this.miAddNewSizing.ImageIndex = 3;
			this.miAddNewSizing.Tag = "miAddNewSizing";
			this.miAddNewSizing.Text = "Add new sizing...";
			this.miAddNewSizing.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miAddValve
			// 
			this.miAddValve.BeginGroup = true;
			this.miAddValve.ImageIndex = 5;
			this.miAddValve.Tag = "miAddValve";
			this.miAddValve.Text = "Add &valve...";
			this.miAddValve.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miInletPipe
			// 
			this.miInletPipe.BeginGroup = true;
			this.miInletPipe.ImageIndex = 8;
			this.miInletPipe.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miAddInletPipe,
            this.miEditInletPipe,
            this.miDeleteInletPipe});
			this.miInletPipe.Tag = "miAddInletPipe";
			this.miInletPipe.Text = "Inlet pipe";
			// 
			// miAddInletPipe
			// 
			this.miAddInletPipe.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miAddInletPipeAD2000A2,
            this.miAddInletPipeIso});
			this.miAddInletPipe.Text = "Add inlet pipe";
			// 
			// miAddInletPipeAD2000A2
			// 
			this.miAddInletPipeAD2000A2.Text = "Acc. AD2000:A2";
			this.miAddInletPipeAD2000A2.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miAddInletPipeIso
			// 
			this.miAddInletPipeIso.Text = "Acc. ISO 4126-9";
			this.miAddInletPipeIso.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miEditInletPipe
			// 
			this.miEditInletPipe.Text = "Edit inlet pipe...";
			this.miEditInletPipe.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miDeleteInletPipe
			// 
			this.miDeleteInletPipe.Text = "Delete inlet pipe";
			this.miDeleteInletPipe.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miOutletPipe
			// 
			this.miOutletPipe.ImageIndex = 9;
			this.miOutletPipe.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miAddOutletPipe,
            this.miEditOutletPipe,
            this.miDeleteOutletPipe});
			this.miOutletPipe.Tag = "miAddOutletPipe";
			this.miOutletPipe.Text = "Outlet pipe";
			// 
			// miAddOutletPipe
			// 
			this.miAddOutletPipe.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miAddOutletPipeAD2000A2,
            this.miAddOutletPipeISO});
			this.miAddOutletPipe.Text = "Add outlet pipe";
			// 
			// miAddOutletPipeAD2000A2
			// 
			this.miAddOutletPipeAD2000A2.Text = "Acc. AD2000:A2";
			this.miAddOutletPipeAD2000A2.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miAddOutletPipeISO
			// 
			this.miAddOutletPipeISO.Text = "Acc. ISO 4126-9";
			this.miAddOutletPipeISO.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miEditOutletPipe
			// 
			this.miEditOutletPipe.Text = "Edit outlet pipe...";
			this.miEditOutletPipe.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miDeleteOutletPipe
			// 
			this.miDeleteOutletPipe.Text = "Delete outlet pipe";
			this.miDeleteOutletPipe.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miChangesHistory
			// 
			this.miChangesHistory.BeginGroup = true;
			this.miChangesHistory.ImageIndex = 23;
			this.miChangesHistory.Tag = "miChangesHistory";
			this.miChangesHistory.Text = "Changes &history";
			this.miChangesHistory.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miValve
			// 
			this.miValve.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miValveInfo,
            this.miInspection,
            this.miSelectionChart,
            this.miCreateNewValve,
            this.miNamePlate,
            this.miFind,
            this.miFlangeGuide,
            this.miValveConstruction,
            this.miSerialSetup});
			this.miValve.Tag = "miValve";
			this.miValve.Text = "&Valve";
			this.miValve.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			// 
			// miValveInfo
			// 
			this.miValveInfo.ImageIndex = 7;
			this.miValveInfo.Tag = "miValveInfo";
			this.miValveInfo.Text = "&Valve info";
			this.miValveInfo.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miInspection
			// 
			this.miInspection.ImageIndex = 6;
			this.miInspection.Tag = "miInspection";
			this.miInspection.Text = "&Inspection";
			this.miInspection.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miSelectionChart
			// 
			this.miSelectionChart.ImageIndex = 22;
			this.miSelectionChart.Tag = "miSelectionChart";
			this.miSelectionChart.Text = "&Selection chart...";
			this.miSelectionChart.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miCreateNewValve
			// 
			this.miCreateNewValve.Enabled = false;
			this.miCreateNewValve.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miCreateBlankValve,
            this.miCreateFromExistingValve});
			this.miCreateNewValve.Text = "Create &new valve";
			this.miCreateNewValve.Visible = false;
			// 
			// miCreateBlankValve
			// 
			this.miCreateBlankValve.Tag = "miCreateBlankValve";
			this.miCreateBlankValve.Text = "&Blank...";
			this.miCreateBlankValve.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miCreateFromExistingValve
			// 
			this.miCreateFromExistingValve.Tag = "miCreateFromExistingValve";
			this.miCreateFromExistingValve.Text = "From &existing...";
			this.miCreateFromExistingValve.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miNamePlate
			// 
			this.miNamePlate.Enabled = false;
			this.miNamePlate.ImageIndex = 18;
			this.miNamePlate.Tag = "miNamePlate";
			this.miNamePlate.Text = "&Name plate";
			this.miNamePlate.Visible = false;
			this.miNamePlate.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miFind
			// 
			this.miFind.ImageIndex = 11;
			this.miFind.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.miFind.Tag = "miFind";
			this.miFind.Text = "Valve Finder...";
			this.miFind.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miFlangeGuide
			// 
			this.miFlangeGuide.ImageIndex = 17;
			this.miFlangeGuide.Tag = "miFlangeGuide";
			this.miFlangeGuide.Text = "&Flange guide...";
			this.miFlangeGuide.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miValveConstruction
			// 
			this.miValveConstruction.Text = "Valve construction";
			this.miValveConstruction.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miSerialSetup
			// 
			this.miSerialSetup.Tag = "miSerialSetup";
			this.miSerialSetup.Text = "Serial setup";
			this.miSerialSetup.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miDocumentation
			// 
			this.miDocumentation.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miReport,
            this.miProjectReport,
            this.miOnePageReport,
            this.miCertificates,
            this.miCoverPage,
            this.miTypeDescription,
            this.miFlyer,
            this.miCataloguePage,
            this.miConfigure,
            this.miExcelTemplate,
            this.miProductDatasheetReport,
            this.miSparePartsReport});
			this.miDocumentation.Tag = "miDocumentation";
			this.miDocumentation.Text = "&Documentation";
			this.miDocumentation.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			// 
			// miReport
			// 
			this.miReport.Tag = "miReport";
			this.miReport.Text = "Report";
			this.miReport.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miProjectReport
			// 
			this.miProjectReport.Tag = "miProjectReport";
			this.miProjectReport.Text = "Report-SAPPL";
			this.miProjectReport.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miOnePageReport
			// 
			this.miOnePageReport.Text = "One page report";
			this.miOnePageReport.Visible = false;
			this.miOnePageReport.Enabled = false;
			this.miOnePageReport.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miCertificates
			// 
			this.miCertificates.Tag = "miCertificates";
			this.miCertificates.Text = "Certificates";
			this.miCertificates.Visible = false;
			this.miCertificates.Enabled = false;
			this.miCertificates.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miCoverPage
			// 
			this.miCoverPage.Tag = "miCoverPage";
			this.miCoverPage.Text = "Cover page";
			this.miCoverPage.Visible = false;
			this.miCoverPage.Enabled = false;
			this.miCoverPage.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miTypeDescription
			// 
			this.miTypeDescription.BeginGroup = true;
			this.miTypeDescription.Tag = "miTypeDescription";
			this.miTypeDescription.Text = "Type description";
			this.miTypeDescription.Visible = false;
			this.miTypeDescription.Enabled = false;
			this.miTypeDescription.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miFlyer
			// 
			this.miFlyer.Tag = "miFlyer";
			this.miFlyer.Text = "Flyer";
			this.miFlyer.Enabled = false;
			this.miFlyer.Visible = false;
			this.miFlyer.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miCataloguePage
			// 
			this.miCataloguePage.Tag = "miCataloguePage";
			this.miCataloguePage.Text = "Catalogue Page";
			this.miCataloguePage.Enabled = false;
			this.miCataloguePage.Visible = false;
			this.miCataloguePage.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miConfigure
			// 
			this.miConfigure.BeginGroup = true;
			this.miConfigure.Tag = "miConfigure";
			this.miConfigure.Text = "Configure...";
			this.miConfigure.Visible = false;
			this.miConfigure.Enabled = false;
			this.miConfigure.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miExcelTemplate
			// 
			this.miExcelTemplate.Tag = "miExcelTemplate";
			this.miExcelTemplate.Text = "Excel template";
			this.miExcelTemplate.Visible = false;
			this.miExcelTemplate.Enabled = false;
			this.miExcelTemplate.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miProductDatasheetReport
			// 
			this.miProductDatasheetReport.Tag = "miProductDatasheetReport";
			this.miProductDatasheetReport.Text = "Product datasheet";
			this.miProductDatasheetReport.Visible = false;
			this.miProductDatasheetReport.Enabled = false;
			this.miProductDatasheetReport.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miSparePartsReport
			// 
			this.miSparePartsReport.Tag = "miSparePartsReport";
			this.miSparePartsReport.Text = "Spare parts";
			this.miSparePartsReport.Visible = false;
			this.miSparePartsReport.Enabled = false;
			this.miSparePartsReport.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miTools
			// 
			this.miTools.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miLanguage,
            this.miComponents,
            this.miTranslations});
			this.miTools.Tag = "miTools";
			this.miTools.Text = "&Tools";
			this.miTools.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			// 
			// miLanguage
			// 
			this.miLanguage.Text = "&Language";
			// 
			// miComponents
			// 
			this.miComponents.ImageIndex = 19;
			this.miComponents.Tag = "miComponents";
			this.miComponents.Text = "&Components...";
			this.miComponents.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miTranslations
			// 
			this.miTranslations.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miTranslation,
            this.miDesignations,
            this.miStrings});
			this.miTranslations.Text = "Translation";
			// 
			// miTranslation
			// 
			this.miTranslation.Text = "Names";
			this.miTranslation.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miDesignations
			// 
			this.miDesignations.Text = "Designations";
			this.miDesignations.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miStrings
			// 
			this.miStrings.Text = "Strings";
			this.miStrings.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miHelp
			// 
			this.miHelp.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.miUserManual,
            this.miEngineeringHandbook,
            this.miWelcomeDialog,
            this.miFeedback,
            this.miInfoLetter,
            this.miCheckForUpdates,
            this.miAbout});
			this.miHelp.Tag = "miHelp";
			this.miHelp.Text = "&Help";
			this.miHelp.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.MainMenu_BeforePopup);
			// 
			// miUserManual
			// 
			this.miUserManual.Tag = "miUserManual";
			this.miUserManual.Text = "User manual";
			this.miUserManual.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miEngineeringHandbook
			// 
			this.miEngineeringHandbook.Tag = "miEngineeringHandbook";
			this.miEngineeringHandbook.Text = "Engineering Handbook";
			this.miEngineeringHandbook.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miWelcomeDialog
			// 
			this.miWelcomeDialog.BeginGroup = true;
			this.miWelcomeDialog.Tag = "miWelcomeDialog";
			this.miWelcomeDialog.Text = "&Welcome Dialog...";
			this.miWelcomeDialog.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miFeedback
			// 
			this.miFeedback.BeginGroup = true;
			this.miFeedback.Tag = "miFeedback";
			this.miFeedback.Text = "&Send Feedback...";
			this.miFeedback.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miInfoLetter
			// 
			this.miInfoLetter.Tag = "miInfoLetter";
			this.miInfoLetter.Text = "Send info-letter request...";
			this.miInfoLetter.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miCheckForUpdates
			// 
			this.miCheckForUpdates.Tag = "miCheckForUpdates";
			this.miCheckForUpdates.Text = "Chec&k for Updates";
			this.miCheckForUpdates.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// miAbout
			// 
			this.miAbout.BeginGroup = true;
			this.miAbout.Tag = "miAbout";
			this.miAbout.Text = "&About VALVESTAR® ...";
			this.miAbout.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// tbValvestar
			// 
			this.tbValvestar.AddRemoveButtonsVisible = false;
			this.dockingManagerExtender1.SetADockingEnable(this.tbValvestar, false);
			this.tbValvestar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tbValvestar.Closable = false;
			this.dockingManagerExtender1.SetCloseButton(this.tbValvestar, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.tbValvestar, false);
			this.dockingManagerExtender1.SetDockingStyle(this.tbValvestar, System.Windows.Forms.DockStyle.Left);
			this.tbValvestar.DockLine = 1;
			this.tbValvestar.DrawActionsButton = false;
			this.dockingManagerExtender1.SetFullTitle(this.tbValvestar, "tbValvestar");
			this.tbValvestar.Guid = new System.Guid("911319a8-4d53-4003-9c81-a984e78d9bb6");
			this.dockingManagerExtender1.SetIcon(this.tbValvestar, null);
			this.tbValvestar.ImageList = this.imageListMenu;
			this.tbValvestar.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.biAddNewSizing,
            this.biAddValve,
            this.biInspection,
            this.biValveInfo,
            this.buttonItem1});
			this.tbValvestar.Location = new System.Drawing.Point(2, 23);
			this.tbValvestar.Name = "tbValvestar";
			this.tbValvestar.Renderer = new TD.SandBar.Office2002Renderer();
			this.tbValvestar.Size = new System.Drawing.Size(140, 26);
			this.dockingManagerExtender1.SetTabbedMode(this.tbValvestar, true);
			this.tbValvestar.TabIndex = 2;
			this.tbValvestar.Text = "toolBar2";
			this.dockingManagerExtender1.SetTitle(this.tbValvestar, "tbValvestar");
			// 
			// biAddNewSizing
			// 
			this.biAddNewSizing.BeginGroup = true;
			this.biAddNewSizing.BuddyMenu = this.miAddNewSizing;
			this.biAddNewSizing.IconSize = new System.Drawing.Size(24, 24);
			this.biAddNewSizing.ImageIndex = 3;
			this.biAddNewSizing.ToolTipText = "Add new sizing";
			// 
			// biAddValve
			// 
			this.biAddValve.BeginGroup = true;
			this.biAddValve.BuddyMenu = this.miAddValve;
			this.biAddValve.IconSize = new System.Drawing.Size(24, 24);
			this.biAddValve.ImageIndex = 5;
			this.biAddValve.ToolTipText = "Add new valve";
			// 
			// biInspection
			// 
			this.biInspection.BuddyMenu = this.miInspection;
			this.biInspection.IconSize = new System.Drawing.Size(24, 24);
			this.biInspection.ImageIndex = 6;
			this.biInspection.ToolTipText = "Inspection";
			// 
			// biValveInfo
			// 
			this.biValveInfo.BuddyMenu = this.miValveInfo;
			this.biValveInfo.IconSize = new System.Drawing.Size(24, 24);
			this.biValveInfo.ImageIndex = 7;
			this.biValveInfo.ToolTipText = "Show information about selected valve";
			// 
			// buttonItem1
			// 
			this.buttonItem1.BeginGroup = true;
			this.buttonItem1.BuddyMenu = this.miPropertiesOfWater;
			this.buttonItem1.IconSize = new System.Drawing.Size(24, 24);
			this.buttonItem1.ImageIndex = 21;
			this.buttonItem1.ToolTipText = "Calculate thermodynamical properties of water";
			// 
			// tbCommon
			// 
			this.tbCommon.AddRemoveButtonsVisible = false;
			this.dockingManagerExtender1.SetADockingEnable(this.tbCommon, false);
			this.tbCommon.Closable = false;
			this.dockingManagerExtender1.SetCloseButton(this.tbCommon, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.tbCommon, false);
			this.dockingManagerExtender1.SetDockingStyle(this.tbCommon, System.Windows.Forms.DockStyle.Left);
			this.tbCommon.DockLine = 1;
			this.tbCommon.DrawActionsButton = false;
			this.dockingManagerExtender1.SetFullTitle(this.tbCommon, "tbCommon");
			this.tbCommon.Guid = new System.Guid("ace6bc80-57c5-4bec-a750-1210fb8c8768");
			this.dockingManagerExtender1.SetIcon(this.tbCommon, null);
			this.tbCommon.ImageList = this.imageListMenu;
			this.tbCommon.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.biCreateProject,
            this.biLoadProject,
            this.biSaveProject,
            this.biPrint,
            this.biCut,
            this.biCopy,
            this.biPaste,
            this.biDelete});
			this.tbCommon.Location = new System.Drawing.Point(144, 23);
			this.tbCommon.Name = "tbCommon";
			this.tbCommon.Renderer = new TD.SandBar.Office2002Renderer();
			this.tbCommon.Size = new System.Drawing.Size(209, 26);
			this.dockingManagerExtender1.SetTabbedMode(this.tbCommon, true);
			this.tbCommon.TabIndex = 1;
			this.tbCommon.Text = "Standard";
			this.dockingManagerExtender1.SetTitle(this.tbCommon, "tbCommon");
			// 
			// biCreateProject
			// 
			this.biCreateProject.BuddyMenu = this.miCreateProject;
			this.biCreateProject.IconSize = new System.Drawing.Size(24, 24);
			this.biCreateProject.ImageIndex = 0;
			this.biCreateProject.ToolTipText = "Create new project";
			// 
			// biLoadProject
			// 
			this.biLoadProject.BuddyMenu = this.miLoadProject;
			this.biLoadProject.IconSize = new System.Drawing.Size(24, 24);
			this.biLoadProject.ImageIndex = 1;
			this.biLoadProject.ToolTipText = "Load existing project";
			// 
			// biSaveProject
			// 
			this.biSaveProject.BuddyMenu = this.miSaveProject;
			this.biSaveProject.IconSize = new System.Drawing.Size(24, 24);
			this.biSaveProject.ImageIndex = 2;
			this.biSaveProject.ToolTipText = "Save selected project";
			// 
			// biPrint
			// 
			this.biPrint.BeginGroup = true;
			this.biPrint.BuddyMenu = this.miPrint;
			this.biPrint.IconSize = new System.Drawing.Size(24, 24);
			this.biPrint.ImageIndex = 4;
			this.biPrint.ToolTipText = "Print selected item";
			// 
			// biCut
			// 
			this.biCut.BeginGroup = true;
			this.biCut.BuddyMenu = this.miCut;
			this.biCut.ImageIndex = 12;
			this.biCut.ToolTipText = "Cut selected item";
			// 
			// biCopy
			// 
			this.biCopy.BuddyMenu = this.miCopy;
			this.biCopy.ImageIndex = 15;
			this.biCopy.ToolTipText = "Copy selected item";
			// 
			// biPaste
			// 
			this.biPaste.BuddyMenu = this.miPaste;
			this.biPaste.ImageIndex = 14;
			this.biPaste.ToolTipText = "Paste";
			// 
			// biDelete
			// 
			this.biDelete.BuddyMenu = this.miDelete;
			this.biDelete.ImageIndex = 13;
			this.biDelete.ToolTipText = "Delete selected item";
			// 
			// miValveUpdate
			// 
			this.miValveUpdate.Text = "Valve update";
			this.miValveUpdate.Activate += new System.EventHandler(this.MainMenuItem_Activate);
			// 
			// smartStatusBar1
			// 
			this.dockingManagerExtender1.SetADockingEnable(this.smartStatusBar1, false);
			this.dockingManagerExtender1.SetCloseButton(this.smartStatusBar1, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.smartStatusBar1, false);
			this.dockingManagerExtender1.SetDockingStyle(this.smartStatusBar1, System.Windows.Forms.DockStyle.Left);
			this.dockingManagerExtender1.SetFullTitle(this.smartStatusBar1, "smartStatusBar1");
			this.dockingManagerExtender1.SetIcon(this.smartStatusBar1, null);
			this.smartStatusBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.statusPanel,
            this.springPanel1,
            this.updateProgressPanel,
            this.shortDatePanel,
            this.shortTimePanel});
			this.smartStatusBar1.Location = new System.Drawing.Point(0, 399);
			this.smartStatusBar1.Margin = new System.Windows.Forms.Padding(0);
			this.smartStatusBar1.Name = "smartStatusBar1";
			this.smartStatusBar1.Size = new System.Drawing.Size(648, 23);
			this.dockingManagerExtender1.SetTabbedMode(this.smartStatusBar1, true);
			this.smartStatusBar1.TabIndex = 19;
			this.smartStatusBar1.Text = "smartStatusBar1";
			this.dockingManagerExtender1.SetTitle(this.smartStatusBar1, "smartStatusBar1");
			this.smartStatusBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.StatusBar;
			// 
			// statusPanel
			// 
			this.statusPanel.Tag = null;
			// 
			// springPanel1
			// 
			this.springPanel1.Tag = null;
			// 
			// updateProgressPanel
			// 
			this.updateProgressPanel.AccessibleName = "updateProgressPanel";
			this.updateProgressPanel.BorderColor = System.Drawing.Color.Transparent;
			this.updateProgressPanel.Tag = null;
			// 
			// shortDatePanel
			// 
			this.shortDatePanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shortDatePanel.Format = "yyyy-MM-dd";
			this.shortDatePanel.OverFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.shortDatePanel.Tag = null;
			// 
			// shortTimePanel
			// 
			this.shortTimePanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shortTimePanel.Format = "HH:mm:ss";
			this.shortTimePanel.OverFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.shortTimePanel.Tag = null;
			// 
			// treeViewProjects
			// 
			this.dockingManagerExtender1.SetADockingEnable(this.treeViewProjects, true);
			this.treeViewProjects.AllowDrop = true;
			this.dockingManagerExtender1.SetCloseButton(this.treeViewProjects, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.treeViewProjects, false);
			this.dockingManagerExtender1.SetDockingStyle(this.treeViewProjects, System.Windows.Forms.DockStyle.Left);
			this.dockingManagerExtender1.SetFullTitle(this.treeViewProjects, "Projects");
			this.treeViewProjects.GainFocusOnMouseDown = false;
			this.dockingManagerExtender1.SetIcon(this.treeViewProjects, ((System.Drawing.Icon)(resources.GetObject("treeViewProjects.Icon"))));
			this.treeViewProjects.ItemsImageList = this.imageListProjectTree;
			this.treeViewProjects.Location = new System.Drawing.Point(4, 56);
			this.treeViewProjects.Margin = new System.Windows.Forms.Padding(0);
			this.treeViewProjects.Name = "treeViewProjects";
			this.treeViewProjects.Size = new System.Drawing.Size(270, 278);
			this.dockingManagerExtender1.SetTabbedMode(this.treeViewProjects, false);
			this.treeViewProjects.TabIndex = 16;
			this.treeViewProjects.Tag = "Projects";
			this.dockingManagerExtender1.SetTitle(this.treeViewProjects, "Projects");
			this.treeViewProjects.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Window;
			this.treeViewProjects.Click += new System.EventHandler(this.treeViewProjects_Click);
			this.treeViewProjects.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeViewProjects_KeyUp);
			// 
			// imageListProjectTree
			// 
			this.imageListProjectTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListProjectTree.ImageStream")));
			this.imageListProjectTree.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListProjectTree.Images.SetKeyName(0, "ProjectTreeItem.png");
			this.imageListProjectTree.Images.SetKeyName(1, "ProjectTreeItem-Attention.png");
			this.imageListProjectTree.Images.SetKeyName(2, "ProjectTreeItem-Error.png");
			this.imageListProjectTree.Images.SetKeyName(3, "NewSizing.png");
			this.imageListProjectTree.Images.SetKeyName(4, "NewSizing-Attention.png");
			this.imageListProjectTree.Images.SetKeyName(5, "NewSizing-Error.png");
			this.imageListProjectTree.Images.SetKeyName(6, "Valve.png");
			this.imageListProjectTree.Images.SetKeyName(7, "Valve-Attention.png");
			this.imageListProjectTree.Images.SetKeyName(8, "Valve-Error.png");
			// 
			// listBoxMessages
			// 
			this.dockingManagerExtender1.SetADockingEnable(this.listBoxMessages, true);
			this.dockingManagerExtender1.SetCloseButton(this.listBoxMessages, false);
			this.dockingManagerExtender1.SetCloseOnHide(this.listBoxMessages, false);
			this.dockingManagerExtender1.SetDockingStyle(this.listBoxMessages, System.Windows.Forms.DockStyle.Bottom);
			this.dockingManagerExtender1.SetFullTitle(this.listBoxMessages, "Messages");
			this.dockingManagerExtender1.SetIcon(this.listBoxMessages, ((System.Drawing.Icon)(resources.GetObject("listBoxMessages.Icon"))));
			this.listBoxMessages.Location = new System.Drawing.Point(128, 344);
			this.listBoxMessages.Margin = new System.Windows.Forms.Padding(0);
			this.listBoxMessages.Name = "listBoxMessages";
			this.listBoxMessages.Size = new System.Drawing.Size(424, 56);
			this.dockingManagerExtender1.SetTabbedMode(this.listBoxMessages, true);
			this.listBoxMessages.TabIndex = 15;
			this.listBoxMessages.Tag = "Messages";
			this.dockingManagerExtender1.SetTitle(this.listBoxMessages, "Messages");
			this.listBoxMessages.UseCompatibleStateImageBehavior = false;
			this.listBoxMessages.View = System.Windows.Forms.View.Details;
			// 
			// checkedListBoxItem1
			// 
			this.checkedListBoxItem1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.checkedListBoxItem1.OverFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.checkedListBoxItem1.Tag = null;
			this.checkedListBoxItem1.Text = "checkedListBoxItem1";
			// 
			// saveFileDialogProject
			// 
			this.saveFileDialogProject.DefaultExt = "xvsp";
			this.saveFileDialogProject.Filter = "Valvestar projects (*.xvsp)|*.xvsp|All files (*.*)|*.*";
			this.saveFileDialogProject.Title = "Save project";
			// 
			// backgroundWorkerLoadProject
			// 
			this.backgroundWorkerLoadProject.WorkerReportsProgress = true;
			this.backgroundWorkerLoadProject.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoadProject_DoWork);
			this.backgroundWorkerLoadProject.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerLoadProject_ProgressChanged);
			this.backgroundWorkerLoadProject.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoadProject_RunWorkerCompleted);
			// 
			// backgroundWorkerSaveProject
			// 
			this.backgroundWorkerSaveProject.WorkerReportsProgress = true;
			this.backgroundWorkerSaveProject.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSaveProject_DoWork);
			this.backgroundWorkerSaveProject.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerSaveProject_ProgressChanged);
			this.backgroundWorkerSaveProject.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSaveProject_RunWorkerCompleted);
			// 
			// processUpdate
			// 
			this.processUpdate.StartInfo.Domain = "";
			this.processUpdate.StartInfo.FileName = "Upgrade.exe";
			this.processUpdate.StartInfo.LoadUserProfile = false;
			this.processUpdate.StartInfo.Password = null;
			this.processUpdate.StartInfo.StandardErrorEncoding = null;
			this.processUpdate.StartInfo.StandardOutputEncoding = null;
			this.processUpdate.StartInfo.UserName = "";
			this.processUpdate.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
			this.processUpdate.SynchronizingObject = this;
			this.dockingManagerExtender1.AutomaticStatePersistence = true;
			this.dockingManagerExtender1.ContainerControl = this;
			this.dockingManagerExtender1.InnerControl = this.tbValvestar;
			this.dockingManagerExtender1.OuterControl = this.smartStatusBar1;
			this.dockingManagerExtender1.PlainTabBorder = false;
			this.dockingManagerExtender1.VisualStyle = Crownwood.Magic.Common.VisualStyle.Plain;
			// 
			// FormMain
			// 
			this.ClientSize = new System.Drawing.Size(648, 422);
			this.Controls.Add(this.smartStatusBar1);
			this.Controls.Add(this.listBoxMessages);
			this.Controls.Add(this.leftSandBarDock);
			this.Controls.Add(this.rightSandBarDock);
			this.Controls.Add(this.bottomSandBarDock);
			this.Controls.Add(this.treeViewProjects);
			this.Controls.Add(this.topSandBarDock);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Name = "FormMain";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closed += new System.EventHandler(this.FormMain_Closed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.MdiChildActivate += new System.EventHandler(this.FormMain_MdiChildActivate);
			this.topSandBarDock.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeViewProjects)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
