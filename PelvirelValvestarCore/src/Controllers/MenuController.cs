/*
 * Keeps one shared controller for the application's main menu bar and two toolbars, which the host
 * assigns through the MainMenu, CommonToolBar and ValvestarToolBar properties before any of the
 * other calls run. Command handles clicks from menu and toolbar buttons. It first commits pending
 * data-binding edits, then runs the MenuCommand stored in the clicked item's Tag. Update works out
 * the Enabled and Visible state of items at fixed index positions from the current project, the
 * current sizing, the item selected in the projects tree and the clipboard. It moves itself onto
 * the menu's UI thread when needed and reports any exception instead of throwing it. Localize sets
 * texts and tooltips from resource strings by the same index positions, then walks the whole menu
 * tree so that items whose Tag maps to a localization key get that text. MainMenuItemPopup and
 * ShowProjectContextMenu respond to drop-downs opening and to right-clicks, reusing top-level
 * drop-downs as tree context menus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TD.SandBar;
using ToolBar = TD.SandBar.ToolBar;

using Xceed.SmartUI.Controls.TreeView;

using DOMAIN = Pelvirel.Valvestar.Core;
using UI = Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.Core.Strings;

namespace Pelvirel.Valvestar.Core.Controllers
{
	///<summary>
	///  Represents the main menu controller.
	///</summary>
	public sealed class MenuController
	{
		/// <summary>
		/// Created eagerly by the static initializer, and the constructor is private, so Instance
		/// is the only object of this class. The menu and toolbar fields stay null until the host
		/// sets them, so Localize and ShowProjectContextMenu need them assigned first.
		/// </summary>
		private static readonly MenuController _instance=new MenuController();
		
		#region Constructors

		///<summary>
		///  User custom constructor of MenuController.
		///</summary>
		private MenuController()
		{
		}
		#endregion Constructors

		#region Public properties

		///<summary>
		/// Gets the singleton instance of the class MenuController.
		///</summary>
		public static MenuController Instance 
		{ get {return _instance;} }
		#endregion Public properties

		#region Public methods

		///<summary>
		///  Ends the current edit of the current project and the current sizing.
		///</summary>
		public static void EndEdit()
		{
			// The Contains check comes before the indexer because the WinForms BindingContext
			// indexer creates a new binding manager for a data source it has not seen. Checking
			// first only ends edits that bound controls really have open on the current project.
			if(Projects.Project.CurrentProject!=null&&ProjectController.Instance.MainForm.BindingContext.Contains(Projects.Project.CurrentProject))
				ProjectController.Instance.MainForm.BindingContext[Projects.Project.CurrentProject].EndCurrentEdit();
			// Same as the project step, for the current sizing. Committing both pushes values
			// still held in bound controls into the domain objects before anything reads them.
			if(Sizings.Sizing.CurrentSizing!=null&&ProjectController.Instance.MainForm.BindingContext.Contains(Sizings.Sizing.CurrentSizing))
				ProjectController.Instance.MainForm.BindingContext[Sizings.Sizing.CurrentSizing].EndCurrentEdit();

		}
		///<summary>
		///  Calls when a user select a commad on the main menu bar or on the main tool bar.
		///</summary>
		///<param name="sender">
		///  Sender of the Execute message, has type MenuButtonItem or MenuRadioItem
		///</param>
		///<param name="e">
		///  EventArgs
		///</param>
		public void Command(object sender, System.EventArgs e)
		{
			// Runs before the command so that a value typed into a still-focused bound control is
			// written back. Without this, Save or Report could act on stale data.
			EndEdit();
			// The hard cast requires the sender to be a MenuButtonItem or a type derived from it.
			// Any other sender throws InvalidCastException before a command runs.
			MenuButtonItem menu = (MenuButtonItem)sender;
			// Items whose Tag is not a MenuCommand give null here. For those the handler only
			// commits edits and returns.
			MenuCommand command = menu.Tag as MenuCommand;
			if(command == null)
				return; 
			command.Execute();
		}
		
		///<summary>
		/// Gets or sets the main menu
		///</summary>
		public MenuBar MainMenu
		{
			get {return _mainMenu;}
			set {_mainMenu = value;}
		}
		
		///<summary>
		/// Gets or sets the common tool bar
		///</summary>
		public ToolBar CommonToolBar
		{
			get {return _commonToolBar;}
			set {_commonToolBar = value;}
		}
		
		///<summary>
		/// Gets or sets the valvestar tool bar
		///</summary>
		public ToolBar ValvestarToolBar
		{
			// Backed by the _sizingToolBar field. Localize sets tooltips on items 0 to 4 of this
			// toolbar, so it must hold at least five items.
			get {return _sizingToolBar;}
			set {_sizingToolBar = value;}
		}		
		///<summary>
		///  Calls when a user required an update of the main menu UI.
		///</summary>
		public void Update()
		{
			// Public entry for refreshing menu state. An exception from UpdateInternal, such as an
			// index past the end of a menu's Items, is passed to Utils.SendInternalExceptionReport
			// and not rethrown. Items already set before the failure keep their new state.
			try
			{
				UpdateInternal();
			}
			catch(Exception ex)
			{
				Utils.SendInternalExceptionReport(Utils.GetExceptionReport(ex));
			}
		}

		///<summary>
		///  Calls when a user required an update of the main menu UI.
		///</summary>
		private void UpdateInternal()
		{
			// SandBar controls must be touched on the thread that created them. From any other
			// thread, the call is sent synchronously to that thread through Invoke.
			if(MainMenu.InvokeRequired)
			{
				// Invokes Update rather than UpdateInternal, so on the UI thread the work runs
				// inside the same try/catch and exceptions are reported there too.
				MainMenu.Invoke(new MethodInvoker(Update));
				// Stops the calling thread from going on to change menu items itself after the
				// invoked call has already done the work.
				return; 
			}
        	        	        
			//0. File
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[2]).Enabled = (DOMAIN.Projects.Project.CurrentProject != null);				// UnloadProject
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[3]).Enabled = ProjectController.Instance.Projects.Count > 0;					// UnloadAllProjects
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[4]).Enabled = (DOMAIN.Projects.Project.CurrentProject != null);				// SaveProject
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[5]).Enabled = (DOMAIN.Projects.Project.CurrentProject != null);				// SaveProjectAs
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[6]).Enabled = ProjectController.Instance.Projects.Count > 0;					// SaveAllProjects
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[8]).Visible = false;
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[9]).Visible = false;
			// Toolbar
			CommonToolBar.Items[3].Visible = false;
			

			//1. Edit	
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[0]).Enabled = (ProjectController.Instance.SelectedItem!=null				// Cut
				&& ProjectController.Instance.ProjectsTree.Focused);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[1]).Enabled = (ProjectController.Instance.SelectedItem!=null				// Copy
				&& ProjectController.Instance.ProjectsTree.Focused);
			// Paste is judged by formats named with the full type names of Project, Sizing and
			// Valve, and only while the projects tree has focus. The three checks below can only
			// turn Paste off after this assignment. Each of them applies to a Valve on the
			// clipboard and looks at the current sizing, not at the selected tree item.
			IDataObject data = Clipboard.GetDataObject() ?? new DataObject(); // Mono gives null for an empty clipboard
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[2]).Enabled = ((data.GetDataPresent(typeof(DOMAIN.Projects.Project).FullName)||
				data.GetDataPresent(typeof(DOMAIN.Sizings.Sizing).FullName)||
                data.GetDataPresent(typeof(DOMAIN.Valves.Valve).FullName)) 

                    && ProjectController.Instance.ProjectsTree.Focused);            // Paste
			// A Valve on the clipboard cannot be pasted while the current sizing's CapacityExceed
			// "percent" entry is above zero. For example, 12 disables Paste and -3 leaves it as
			// set above.
			if (data.GetDataPresent(typeof(DOMAIN.Valves.Valve).FullName) &&
				Sizings.Sizing.CurrentSizing != null && Sizings.Sizing.CurrentSizing.CalculationResult.
				CapacityExceed["percent"] > 0)			
				((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[2]).Enabled = false;
			
			// A Valve on the clipboard is also refused while the current sizing has a
			// MostCriticalStateItem, whatever its capacity result.
			if (data.GetDataPresent(typeof(DOMAIN.Valves.Valve).FullName) &&
				Sizings.Sizing.CurrentSizing != null && Sizings.Sizing.CurrentSizing.
				MostCriticalStateItem != null)				
				((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[2]).Enabled = false;			

			// Third rule: with exactly one valve already in the current sizing and MVIPossible
			// false, a pasted Valve is refused. A sizing with zero or two valves is not affected
			// by this check.
			if (data.GetDataPresent(typeof(DOMAIN.Valves.Valve).FullName) &&
				Sizings.Sizing.CurrentSizing != null && Sizings.Sizing.CurrentSizing.
				Valves.Count == 1 && !Sizings.Sizing.CurrentSizing.MVIPossible)				
				((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[2]).Enabled = false;	
			
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[3]).Enabled = (ProjectController.Instance.SelectedItem!=null				// Delete
				&& ProjectController.Instance.ProjectsTree.Focused);
			

			//4. Sizing
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[1]).Enabled = (DOMAIN.Sizings.Sizing.CurrentSizing != null
				&& DOMAIN.Sizings.Sizing.CurrentSizing.MostCriticalStateItem == null
				&& (DOMAIN.Sizings.Sizing.CurrentSizing.CalculationResult.
					CapacityExceed["percent"] < 0 ||
					DOMAIN.Sizings.Sizing.CurrentSizing.CalculationResult.
					CapacityExceed.IsNaN && DOMAIN.Sizings.Sizing.CurrentSizing.
					Valves.Count == 0));		    // AddNewValve

			// Add Valve, set just above, needs a current sizing with no MostCriticalStateItem, and
			// either "percent" below zero or CapacityExceed.IsNaN with no valves. Because && binds
			// tighter than ||, the NaN branch needs Valves.Count == 0. For example, percent -5
			// enables it, while IsNaN with two valves does not. This block then applies the same
			// one-valve/MVIPossible rule used for Paste.
			if (DOMAIN.Sizings.Sizing.CurrentSizing != null &&
				DOMAIN.Sizings.Sizing.CurrentSizing.Valves.Count == 1 &&
				!DOMAIN.Sizings.Sizing.CurrentSizing.MVIPossible)
				((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[1]).Enabled = false;	

			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[2].Items[0]).Enabled = (IsInletMenuAvailable());	// AddInletPipe
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[2].Items[1]).Enabled = (IsEditInletMenuAvailable());// EditInletPipe
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[2].Items[2]).Enabled = (IsDeleteInletMenuAvailable());// DeleteInletPipe
			
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[3].Items[0]).Enabled = (IsOutletMenuAvailable());// AddOutletPipe
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[3].Items[1]).Enabled = (ProjectController.Instance.SelectedItem!=null			// EditOutletPipe
				&& ProjectController.Instance.SelectedItem is DOMAIN.Sizings.Sizing && (((DOMAIN.Sizings.Sizing)ProjectController.Instance.SelectedItem).OutletLine != null));
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[3].Items[2]).Enabled = (ProjectController.Instance.SelectedItem!=null			// DeleteOutletPipe
				&& ProjectController.Instance.SelectedItem is DOMAIN.Sizings.Sizing && (((DOMAIN.Sizings.Sizing)ProjectController.Instance.SelectedItem).OutletLine != null));

			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[4]).Enabled = (DOMAIN.Sizings.Sizing.CurrentSizing != null);						// ChangesHistory


			//5. Valves
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[0]).Enabled = (ProjectController.Instance.SelectedItem!=null						// ValveInfo
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[1]).Enabled = (ProjectController.Instance.SelectedItem!=null						// Inspection
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[2]).Visible = false;
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[4]).Enabled = (ProjectController.Instance.SelectedItem!=null
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[7]).Enabled = (ProjectController.Instance.SelectedItem!=null						// ValveConstruction
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[8]).Enabled = (ProjectController.Instance.SelectedItem!=null);					// SerialSetup
			
			
			//6. Documentation
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[0]).Enabled = (ProjectController.Instance.SelectedItem!=null);		        // Report
			// Report first needs any selected item. A selected Project with zero sizings then
			// switches it back off, while a selected Sizing or Valve keeps it on.
			if (ProjectController.Instance.SelectedItem is DOMAIN.Projects.Project && ((DOMAIN.Projects.Project)ProjectController.Instance.SelectedItem).Sizings.Count == 0)
				((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[0]).Enabled = false;
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[1]).Enabled = (IsReportSAPPLEnabled());	    // SAPPL Report
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[2]).Enabled = (ProjectController.Instance.SelectedItem!=null				// OnePageReport
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[3]).Enabled = (ProjectController.Instance.SelectedItem!=null				// ValveCertificate
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[4]).Enabled = (ProjectController.Instance.SelectedItem!=null				// CoverPage
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[5]).Enabled = (ProjectController.Instance.SelectedItem!=null				// TypeDescription
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[6]).Enabled = (ProjectController.Instance.SelectedItem!=null				// Flyer
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[7]).Enabled = (ProjectController.Instance.SelectedItem!=null				// CataloguePage
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[8]).Visible = false;
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[9]).Enabled = (DOMAIN.Projects.Project.CurrentProject != null				// Excel Template
				&& DOMAIN.Projects.Project.CurrentProject.Sizings.Count > 0);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[10]).Enabled = (ProjectController.Instance.SelectedItem!=null				// ProductDataSheet
				&& ProjectController.Instance.SelectedItem is DOMAIN.Valves.Valve);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[11]).Enabled = (DOMAIN.Projects.Project.CurrentProject != null);				// SpareParts
			//7. Tools
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[7]).Items[1]).Visible = false;
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[7]).Items[2].Items[1]).Visible = (DOMAIN.Profiles.Profile.CurrentProfile.Options.Mode==DOMAIN.Mode.Superuser);	// EditDesignations
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[7]).Items[2].Items[2]).Visible = (DOMAIN.Profiles.Profile.CurrentProfile.Options.Mode==DOMAIN.Mode.Superuser);	// EditTranslations
		}
		/// <summary>
		/// Decides the SAPPL report item from the selected tree item only. It returns true for a
		/// Valve, for a Sizing holding at least one valve, and for a Project in which any sizing
		/// holds a valve. It returns false for null and for any other type.
		/// </summary>
		private static bool IsReportSAPPLEnabled()
		{
			object obj = ProjectController.Instance.SelectedItem;
			if (obj == null)
			{
				return false;
			}
			// A selected Valve needs no further check.
			if (obj is DOMAIN.Valves.Valve)
				return true;
			if (obj is DOMAIN.Sizings.Sizing)
			{
				DOMAIN.Sizings.Sizing _sizing = obj as DOMAIN.Sizings.Sizing;
				// A Sizing counts only with one or more valves. An empty sizing gives false.
				if (_sizing.Valves.Count > 0)
					return true;
				return false;
			}
			if (obj is DOMAIN.Projects.Project)
			{
				DOMAIN.Projects.Project _project = obj as DOMAIN.Projects.Project;
				if (_project.Sizings.Count < 1)
					return false;
				// Stops at the first sizing that has valves. For example, a project whose sizings
				// hold 0, 0 and 2 valves returns true on the third; with 0 and 0 it falls through
				// to false.
				foreach (DOMAIN.Sizings.Sizing _sizing in _project.Sizings)
				{
					if (_sizing.Valves.Count > 0)
						return true;
				}
				return false;
			}
			// Reached for a selected object that is none of the three domain types.
			return false;
		}

		/// <summary>
		/// Add Inlet Pipe needs a selected Sizing with no InletLine and exactly one valve. That
		/// valve must offer at least one possible inlet connection, and the sizing's MediumType
		/// must not be PRODUCT. The current sizing is not consulted.
		/// </summary>
		private static bool IsInletMenuAvailable()
		{
			DOMAIN.Sizings.Sizing sizing = ProjectController.Instance.SelectedItem as DOMAIN.Sizings.Sizing;
			if (sizing == null)
				return false;

			// Valves.Count == 1 is tested before Valves[0] is read, and && short-circuits, so an
			// empty sizing returns false without indexing.
			return sizing.InletLine == null && sizing.Valves.Count == 1 &&
				sizing.Valves[0].PossibleInletConnections.Count > 0 && sizing.MediumType != DOMAIN.MediumType.PRODUCT;
		}

		/// <summary>
		/// Edit Inlet Pipe needs a selected Sizing with exactly one valve, an existing InletLine,
		/// at least one possible inlet connection on that valve, and an InletConnection set on it.
		/// MediumType is not checked here.
		/// </summary>
		private static bool IsEditInletMenuAvailable()
		{
			bool isEditInletMenuAvailable = false;

			object selectedItem = ProjectController.Instance.SelectedItem;
			if (selectedItem != null && selectedItem is DOMAIN.Sizings.Sizing)
			{
				DOMAIN.Sizings.Sizing sizing = (DOMAIN.Sizings.Sizing)selectedItem;
				// Sizings with zero or several valves leave the result false, which also guards
				// the Valves[0] read.
				if (sizing.Valves.Count == 1)
				{
					DOMAIN.Valves.Valve valve = sizing.Valves[0];
					isEditInletMenuAvailable = sizing.InletLine != null &&
						valve.PossibleInletConnections.Count > 0 && valve.InletConnection != null;
				}
			}
			return isEditInletMenuAvailable;
		}

		/// <summary>
		/// Computes the same condition as IsEditInletMenuAvailable, so the Edit and Delete inlet
		/// items are enabled and disabled together.
		/// </summary>
		private static bool IsDeleteInletMenuAvailable()
		{
			bool isEditInletMenuAvailable = false;

			object selectedItem = ProjectController.Instance.SelectedItem;
			if (selectedItem != null && selectedItem is DOMAIN.Sizings.Sizing)
			{
				DOMAIN.Sizings.Sizing sizing = (DOMAIN.Sizings.Sizing)selectedItem;
				if (sizing.Valves.Count == 1)
				{
					DOMAIN.Valves.Valve valve = sizing.Valves[0];
					isEditInletMenuAvailable = sizing.InletLine != null &&
						valve.PossibleInletConnections.Count > 0 && valve.InletConnection != null;
				}
			}
			return isEditInletMenuAvailable;
		}

		/// <summary>
		/// Outlet counterpart of IsInletMenuAvailable. It needs a selected Sizing with no
		/// OutletLine, exactly one valve with at least one possible outlet connection, and
		/// MediumType other than PRODUCT. The Edit and Delete outlet items in UpdateInternal only
		/// test that OutletLine is set, with no valve count.
		/// </summary>
		private static bool IsOutletMenuAvailable()
		{
			bool isOutletMenuAvailable = false;
			object selectedItem = ProjectController.Instance.SelectedItem;
			if (selectedItem != null && selectedItem is DOMAIN.Sizings.Sizing)
			{
				DOMAIN.Sizings.Sizing sizing = (DOMAIN.Sizings.Sizing)selectedItem;
			    isOutletMenuAvailable = sizing.OutletLine == null && sizing.Valves.Count == 1 &&
					sizing.Valves[0].PossibleOutletConnections.Count > 0 && sizing.MediumType != DOMAIN.MediumType.PRODUCT;
			}
			return isOutletMenuAvailable;
		}




		///<summary>
		///  Calls when a drop-down menu of the main menu pops up.
		///</summary>
		///<param name="sender">
		///  Sender of the event
		///</param>
		///<param name="e">
		///  MenuPopupEventArgs
		///</param>
		public void MainMenuItemPopup(object sender, MenuPopupEventArgs e)
		{
			// Handles a drop-down opening by switching on the string form of its Tag. Each
			// MenuBarItem that raises this event therefore needs a non-null Tag, and tags other
			// than the two cases are ignored.
			if (sender != null && sender is MenuBarItem)
			{
				MenuBarItem item = (MenuBarItem)sender;
				switch (item.Tag.ToString())
				{
					// Check marks on the first two View items are read from the current visibility
					// of the projects tree and the messages list at each opening. They stay
					// correct even when those panes were shown or hidden some other way.
					case "miView"://View
						((ButtonItemBase)((MenuItemBase)item).Items[0]).Checked = ProjectController.Instance.ProjectsTree.Visible;
						((ButtonItemBase)((MenuItemBase)item).Items[1]).Checked = ProjectController.Instance.MessagesListBox.Visible;
						break;
					// The Sort submenu is relabelled on every opening so its texts and check mark
					// show the profile's current sort mode.
					case "miSort":
						LocalizeSortMenu(item);
						break;
				}
			}
		}

		///<summary>
		///  Calls when the user right clicks on the view.
		///</summary>
		///<param name="treeView">
		///  Tree view that the user right clicked
		///</param>
		///<param name="X">
		///  X position when user clicks
		///</param>
		///<param name="Y">
		///  Y position when user clicks
		///</param>
		public void ShowProjectContextMenu(SmartTreeView treeView, int X, int Y)
		{
			// Chooses which top-level drop-down serves as the tree's context menu from the Tag of
			// the node under the click point. Project uses menu 0, Sizing menu 4 and Valve menu 5.
			// Any other tag, a non-Node item or empty space falls back to menu 0.
			MenuBarItem contextMenu;

			Xceed.SmartUI.SmartItem item = treeView.GetItemAtPoint(new Point(X, Y));
			if (item != null && item is Node)
			{
				Node node = (Node)item;
				if (node.Tag is DOMAIN.Projects.Project)
					contextMenu = (MenuBarItem)MainMenu.Items[0];
				else if (node.Tag is DOMAIN.Sizings.Sizing)
					contextMenu = (MenuBarItem)MainMenu.Items[4];
				else if (node.Tag is DOMAIN.Valves.Valve)
					contextMenu = (MenuBarItem)MainMenu.Items[5];
				else 
					contextMenu = (MenuBarItem)MainMenu.Items[0];
			}
			else
				contextMenu = (MenuBarItem)MainMenu.Items[0];

			// The MenuBarItem passed here is the same object shown in the main menu. Enabled and
			// Visible states set by Update therefore also apply in the context menu.
			MainMenu.SetSandBarMenu(treeView, contextMenu);
		}

		///<summary>
		/// Localizates the Valvestar menu
		///</summary>
		public void Localize()
		{
			///File
			MainMenu.Items[0].Text = Utils.GetResourceString("MainMenu.File");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[0]).Text = Utils.GetResourceString("MainMenu.File.CreateProject");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[1]).Text = Utils.GetResourceString("MainMenu.File.LoadProject");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[2]).Text = Utils.GetResourceString("MainMenu.File.UnloadProject");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[3]).Text = Utils.GetResourceString("MainMenu.File.UnloadAllProjects");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[4]).Text = Utils.GetResourceString("MainMenu.File.SaveProject");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[5]).Text = Utils.GetResourceString("MainMenu.File.SaveProjectAs");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[6]).Text = Utils.GetResourceString("MainMenu.File.SaveAllProjects");

			((MenuButtonItem)((MenuBarItem)MainMenu.Items[0]).Items[10]).Text = Utils.GetResourceString("MainMenu.File.Exit");
			
			///Edit
			MainMenu.Items[1].Text = Utils.GetResourceString("MainMenu.Edit");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[0]).Text = Utils.GetResourceString("MainMenu.Edit.Cut");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[1]).Text = Utils.GetResourceString("MainMenu.Edit.Copy");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[2]).Text = Utils.GetResourceString("MainMenu.Edit.Paste");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[1]).Items[3]).Text = Utils.GetResourceString("MainMenu.Edit.Delete");
			
			///View
			MainMenu.Items[2].Text = Utils.GetResourceString("MainMenu.View");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[2]).Items[0]).Text = Utils.GetResourceString("MainMenu.View.ProjectsTree");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[2]).Items[1]).Text = Utils.GetResourceString("MainMenu.View.MessagesView");
			// The Sort submenu sits at View index 2 and is labelled and checked through
			// LocalizeSortMenu. Indexes skipped in this method, such as File 7 to 9, Medium 0 and
			// 3, Valve 2 to 4, Documentation 8 and Tools 1, get no text here. Only the recursive
			// pass at the end can set them, and only if their Tag maps to a key.
			LocalizeSortMenu(((MenuBarItem)MainMenu.Items[2]).Items[2]);
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[2]).Items[3]).Text = Utils.GetResourceString("MainMenu.View.HideAllWindows");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[2]).Items[4]).Text = Utils.GetResourceString("MainMenu.View.UnhideAllWindows");
			
			///Medium
			MainMenu.Items[3].Text = Utils.GetResourceString("MainMenu.Medium");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[3]).Items[1]).Text = Utils.GetResourceString("MainMenu.Medium.EditGases");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[3]).Items[2]).Text = Utils.GetResourceString("MainMenu.Medium.EditLiquids");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[3]).Items[4]).Text = Utils.GetResourceString("MainMenu.Medium.PropertiesOfWater");
			
			///Sizing
			MainMenu.Items[4].Text = Utils.GetResourceString("MainMenu.Sizing");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[0]).Text = Utils.GetResourceString("MainMenu.Sizing.AddNewSizing");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[1]).Text = Utils.GetResourceString("MainMenu.Sizing.AddValve");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[2]).Text = Utils.GetResourceString("MainMenu.Sizing.InletPipe");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[2].Items[0]).Text = Utils.GetResourceString("MainMenu.Sizing.AddInletPipe");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[2].Items[0].Items[0]).Text = Utils.GetResourceString("MainMenu.Sizing.AddInletPipeAD2000A2");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[2].Items[0].Items[1]).Text = Utils.GetResourceString("MainMenu.Sizing.AddInletPipeIso");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[2].Items[1]).Text = Utils.GetResourceString("MainMenu.Sizing.EditInletPipe");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[2].Items[2]).Text = Utils.GetResourceString("MainMenu.Sizing.DeleteInletPipe");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[3]).Text = Utils.GetResourceString("MainMenu.Sizing.OutletPipe");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[3].Items[0]).Text = Utils.GetResourceString("MainMenu.Sizing.AddOutletPipe");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[3].Items[0].Items[0]).Text = Utils.GetResourceString("MainMenu.Sizing.AddOutletPipeAD2000A2");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[3].Items[0].Items[1]).Text = Utils.GetResourceString("MainMenu.Sizing.AddOutletPipeIso");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[3].Items[1]).Text = Utils.GetResourceString("MainMenu.Sizing.EditOutletPipe");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[3].Items[2]).Text = Utils.GetResourceString("MainMenu.Sizing.DeleteOutletPipe");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[4]).Items[4]).Text = Utils.GetResourceString("MainMenu.Sizing.ChangesHistory");
			
			///Valve
			MainMenu.Items[5].Text = Utils.GetResourceString("MainMenu.Valve");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[0]).Text = Utils.GetResourceString("MainMenu.Valve.ValveInfo");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[1]).Text = Utils.GetResourceString("MainMenu.Valve.Inspection");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[5]).Text = Utils.GetResourceString("MainMenu.Valve.ValveFinder");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[6]).Text = Utils.GetResourceString("MainMenu.Valve.FlangeGuide");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[7]).Text = Utils.GetResourceString("MainMenu.Valve.ValveConstruction");
            ((MenuButtonItem)((MenuBarItem)MainMenu.Items[5]).Items[8]).Text = Utils.GetResourceString("MainMenu.Valve.SerialSetup");
			
			///Documentation
			MainMenu.Items[6].Text = Utils.GetResourceString("MainMenu.Documentation");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[0]).Text = Utils.GetResourceString("MainMenu.Documentation.Report");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[1]).Text = VsStrings.MainMenu_Documentation_ReportSAPPL;
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[2]).Text = VsStrings.MainMenu_Documentation_OnePageReport_XLSTemplates;
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[3]).Text = Utils.GetResourceString("MainMenu.Documentation.Certificates");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[4]).Text = Utils.GetResourceString("MainMenu.Documentation.CoverPage");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[5]).Text = Utils.GetResourceString("MainMenu.Documentation.TypeDescription");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[6]).Text = Utils.GetResourceString("MainMenu.Documentation.Flyer");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[7]).Text = Utils.GetResourceString("MainMenu.Documentation.CataloguePage");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[9]).Text = Utils.GetResourceString("MainMenu.Documentation.ExcelTemplate");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[10]).Text = Utils.GetResourceString("MainMenu.Documentation.ProductDatasheet");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[6]).Items[11]).Text = Utils.GetResourceString("MainMenu.Documentation.SpareParts");
			
			///Tools
			MainMenu.Items[7].Text = Utils.GetResourceString("MainMenu.Tools");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[7]).Items[0]).Text = Utils.GetResourceString("MainMenu.Tools.Language");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[7]).Items[2]).Text = Utils.GetResourceString("MainMenu.Tools.Translation");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[7]).Items[2].Items[0]).Text = Utils.GetResourceString("MainMenu.Tools.Translation.Names");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[7]).Items[2].Items[1]).Text = Utils.GetResourceString("MainMenu.Tools.Translation.Designations");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[7]).Items[2].Items[2]).Text = Utils.GetResourceString("MainMenu.Tools.Translation.Strings");
			
			///Help
			MainMenu.Items[8].Text = Utils.GetResourceString("MainMenu.Help");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[8]).Items[0]).Text = Utils.GetResourceString("MainMenu.Help.UserManual");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[8]).Items[1]).Text = Utils.GetResourceString("MainMenu.Help.Handbook");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[8]).Items[2]).Text = Utils.GetResourceString("MainMenu.Help.WelcomeDialog");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[8]).Items[3]).Text = Utils.GetResourceString("MainMenu.Help.SendFeedback");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[8]).Items[4]).Text = Utils.GetResourceString("MainMenu.Help.SendInfoletterRequest");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[8]).Items[5]).Text = Utils.GetResourceString("MainMenu.Help.CheckForUpdates");
			((MenuButtonItem)((MenuBarItem)MainMenu.Items[8]).Items[6]).Text = Utils.GetResourceString("MainMenu.Help.About");
			
			///Common Toolbar
			CommonToolBar.Items[0].ToolTipText = Utils.GetResourceString("CommonToolbar.CreateNewProject");
			// CommonToolBar index 3 gets no tooltip. It is the item UpdateInternal hides.
			CommonToolBar.Items[1].ToolTipText = Utils.GetResourceString("CommonToolbar.LoadProject"); 
			CommonToolBar.Items[2].ToolTipText = Utils.GetResourceString("CommonToolbar.SaveProject"); 
			CommonToolBar.Items[4].ToolTipText = Utils.GetResourceString("CommonToolbar.Cut"); 
			CommonToolBar.Items[5].ToolTipText = Utils.GetResourceString("CommonToolbar.Copy"); 
			CommonToolBar.Items[6].ToolTipText = Utils.GetResourceString("CommonToolbar.Paste"); 
			CommonToolBar.Items[7].ToolTipText = Utils.GetResourceString("CommonToolbar.Delete"); 
			
			///Valvestar Toolbar
			ValvestarToolBar.Items[0].ToolTipText = Utils.GetResourceString("ValvestarToolbar.AddNewSizing"); 
			// Tooltips go by position, so reordering toolbar items needs the same change in these
			// indexes.
			ValvestarToolBar.Items[1].ToolTipText = Utils.GetResourceString("ValvestarToolbar.AddNewValve"); 
			ValvestarToolBar.Items[2].ToolTipText = Utils.GetResourceString("ValvestarToolbar.Inspection"); 
			ValvestarToolBar.Items[3].ToolTipText = Utils.GetResourceString("ValvestarToolbar.ValveInfo"); 
			ValvestarToolBar.Items[4].ToolTipText = Utils.GetResourceString("ValvestarToolbar.PropertiesOfWater"); 
			
            // Runs last so any item whose Tag maps to a non-empty key gets that resource text,
            // replacing what the index-based lines above set, including the Sort labels.
            foreach (MenuItemBase itemMenu in MainMenu.Items)
                LocalizeMenu(itemMenu);
		}

        /// <summary>
        /// Depth-first walk. It sets an item's text when ItemContainer.GetLocalizationKey returns a
        /// non-empty key for its Tag, then recurses into each child. A null or empty key leaves the
        /// text unchanged, but the children are still visited.
        /// </summary>
        public static void LocalizeMenu(MenuItemBase menuItem)
        {
            string key = UI.ItemContainer.GetLocalizationKey(menuItem.Tag);
            if (!string.IsNullOrEmpty(key))
                menuItem.Text = Utils.GetResourceString(key); 

            foreach (MenuItemBase itemMenu in menuItem.Items)
                LocalizeMenu(itemMenu);
        }


		/// <summary>
		/// A null item is ignored. Otherwise the first three children must be MenuButtonItems for
		/// the tag, standard and first-valve sort families. Each label is the family's resource
		/// text, and the family matching the current mode gets an A-Z or Z-A suffix and a check
		/// mark.
		/// </summary>
		public static void LocalizeSortMenu(MenuItemBase mi)
		{
			if (mi != null)
			{
				mi.Text = Utils.GetResourceString("MainMenu.View.Sort");

				// The mode is read once from the current profile, so every label and check mark
				// below agrees on the same value.
				DOMAIN.Common.SortMode sortMode = DOMAIN.Profiles.Profile.CurrentProfile.Configuration.SortMode;

				string text = Utils.GetResourceString("MainMenu.View.Sort.Tag");
				// Four spaces separate the family name from the direction suffix. For example,
				// with TagDesc item 0 reads the Tag text, four spaces, then the ModeZA text, and
				// is checked, while items 1 and 2 show plain text and are unchecked.
				string strAZ = "    " + Utils.GetResourceString("MainMenu.View.Sort.ModeAZ");
				string strZA = "    " + Utils.GetResourceString("MainMenu.View.Sort.ModeZA");

				// Asc gets the A-Z suffix and Desc the Z-A suffix. A mode outside this family adds
				// nothing, and the same pattern repeats for the other two items.
				if ((Pelvirel.Valvestar.Core.Common.SortMode.TagAsc) == sortMode)
				{
					text += strAZ;
				}
				else if ((Pelvirel.Valvestar.Core.Common.SortMode.TagDesc) == sortMode)
				{
					text += strZA;
				}
				((MenuButtonItem)mi.Items[0]).Text = text;

				// Resets text to the standard family's base label before its suffix is chosen, so
				// no suffix from item 0 carries over.
				text = Utils.GetResourceString("MainMenu.View.Sort.Standard");
				if ((Pelvirel.Valvestar.Core.Common.SortMode.StandardAsc) == sortMode)
				{
					text += strAZ;
				}
				else if ((Pelvirel.Valvestar.Core.Common.SortMode.StandardDesc) == sortMode)
				{
					text += strZA;
				}
				((MenuButtonItem)mi.Items[1]).Text = text;

				// Same pattern for the first-valve family. A mode from any of the six listed
				// values checks exactly one of the three items.
				text = Utils.GetResourceString("MainMenu.View.Sort.FirstValve");
				if ((Pelvirel.Valvestar.Core.Common.SortMode.FirstValveAsc) == sortMode)
				{
					text += strAZ;
				}
				else if ((Pelvirel.Valvestar.Core.Common.SortMode.FirstValveDesc) == sortMode)
				{
					text += strZA;
				}
				((MenuButtonItem)mi.Items[2]).Text = text;
 
				((MenuButtonItem)mi.Items[0]).Checked = (Pelvirel.Valvestar.Core.Common.SortMode.TagAsc) == sortMode ||
					(Pelvirel.Valvestar.Core.Common.SortMode.TagDesc) == sortMode;

				((MenuButtonItem)mi.Items[1]).Checked = (Pelvirel.Valvestar.Core.Common.SortMode.StandardAsc) == sortMode ||
					(Pelvirel.Valvestar.Core.Common.SortMode.StandardDesc) == sortMode;

				((MenuButtonItem)mi.Items[2]).Checked = (Pelvirel.Valvestar.Core.Common.SortMode.FirstValveAsc) == sortMode ||
					(Pelvirel.Valvestar.Core.Common.SortMode.FirstValveDesc) == sortMode;
			}
		}
		#endregion Public methods
		#region Private fields
		///<summary>
		///  The main menu
		///</summary>
		private MenuBar _mainMenu;
		
		///<summary>
		///  The common tool bar
		///</summary>
		private ToolBar _commonToolBar;

		///<summary>
		///  The valvestar tool bar
		///</summary>
		private ToolBar _sizingToolBar;
		#endregion Private fields
	}
}
