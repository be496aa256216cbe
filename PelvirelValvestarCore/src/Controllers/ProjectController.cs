using System;
using Xceed.SmartUI.Controls.TreeView;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Profiles;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using Pelvirel.Valvestar.Core.Views;

namespace Pelvirel.Valvestar.Core.Controllers
{
	/// <summary>
	/// App wide information
	/// </summary>
	public sealed class ProjectController
	{
		#region Singleton functionality - Constructor

		private static readonly ProjectController _instance;

		private ProjectController()
		{
		}

		static ProjectController()
		{
			_instance = new ProjectController();
		}

		public static ProjectController Instance
		{
			get { return _instance; }
		}

		#endregion

		#region Events

		/// <summary>
		/// Called when a project was added or removed
		/// </summary>
		public event ProjectCollectionChangeEventHandler ProjectCollectionChanged;

		/// <summary>
		/// Called when a any item in the tree view was selected
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		/// Called when a project was modified
		/// </summary>
		public event ProjectChangeEventHandler ProjectChanged;

		/// <summary>
		/// Called when the language changes
		/// </summary>
		public event EventHandler LanguageChanged;

		/// <summary>
		/// Called when the current profile changes
		/// </summary>
		public event EventHandler CurrentProfileChanged;

		/// <summary>
		/// Called when a project tree item is selected
		/// </summary>
		public event EventHandler ProjectTreeItemSelected;

		#endregion
        
		#region Variables

		private GenericCollection<Project> _projects;
		private Project _currentProject;
		private object _selectedItem;

		#endregion

		#region Properties

		/// <summary>
		/// Access to Project Collection
		/// </summary>
		public GenericCollection<Project> Projects
		{
			// Created on first access, with the Inserted and Removed handlers hooked exactly once,
			// so every add and remove passes through InsertedProject and RemovedProject.
			get
			{
				if(_projects == null)
				{
					_projects = new GenericCollection<Project>();
					_projects.Inserted += InsertedProject;
					_projects.Removed += RemovedProject;
				}

				return _projects;
			}
		}

		/// <summary>
		/// Access to CurrentProject
		/// </summary>
		public Project CurrentProject
		{
			get { return _currentProject; }
			// Mirrored into the static Project.CurrentProject, which SizingController.Sizings and
			// AddSizing read.
			set { _currentProject = value; Project.CurrentProject = _currentProject; }
		}

		/// <summary>
		/// Access to CurrentProfile
		/// </summary>
		public Profile CurrentProfile
		{
			get { return Profile.CurrentProfile; }
			set
			{
				// The profile must be stored first, because SetNumberFormat reads
				// Profile.CurrentProfile. The menus and listeners then run with the new separators
				// already applied.
				Profile.CurrentProfile = value;
				SetNumberFormat();
				MenuController.Instance.Update();
				OnCurrentProfileChanged(value);
			}
		}

		/// <summary>
		/// Updates the thread's number format
		/// </summary>
		private static void SetNumberFormat()
		{
			// A copy is changed, because the thread's culture may be read-only. With decimal
			// separator "," and group separator ".", 1234.5 is shown as "1.234,5".
			var newFormat = (CultureInfo) Thread.CurrentThread.CurrentCulture.Clone();
			newFormat.NumberFormat.NumberDecimalSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberDecimalSeparator;
			newFormat.NumberFormat.NumberGroupSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberGroupSeparator;
			
			Thread.CurrentThread.CurrentCulture = newFormat;
			Thread.CurrentThread.CurrentUICulture = newFormat;
		}

		/// <summary>
		/// Access to MainForm
		/// </summary>
		public Form MainForm
		{
			get { return _mainForm; }
			set { _mainForm = value; }
		}

		/// <summary>
		/// Access to ProjectForm
		/// </summary>
		public Form ProjectForm
		{
			get { return _projectForm; }
			set { _projectForm = value; }
		}

		/// <summary>
		/// Access to SizingForm
		/// </summary>
		public Form SizingForm
		{
			get { return _sizingForm; }
			set { _sizingForm = value; }
		}

		/// <summary>
		/// Access to EditValveForm
		/// </summary>
		public Form EditValveForm
		{
			get { return _editValveForm; }
			set { _editValveForm = value; }
		}

		/// <summary>
		/// Access to ValveInfoForm
		/// </summary>
		public Form ValveInfoForm
		{
			get { return _valveInfoForm; }
			set { _valveInfoForm = value; }
		}

		/// <summary>
		/// Access to ProjectsTree
		/// </summary>
		public SmartTreeView ProjectsTree
		{
			get { return _projectsTree; }
			set { _projectsTree = value; }
		}

		/// <summary>
		/// Access to MessagesListBox
		/// </summary>
		public ListView MessagesListBox
		{
			get { return _messagesListBox; }
			set { _messagesListBox = value; }
		}
		#endregion
        
		#region Methods

		/// <summary>
		/// Selects a new item
		/// </summary>
		/// <remarks>
		/// This function takes care of updating the current sizing, if there is a selected sizing
		/// that points to a different project, the current project will be updated as well, so
		/// it is not necessary to manually update these values
		/// </remarks>
		public Object SelectedItem
		{
			get { return _selectedItem; }
			// The current project and sizing follow from the type of the item. A valve gives its
			// parent sizing and that sizing's project. A null item clears both. Any other type
			// leaves them as they were.
			set
			{
				_selectedItem = value;
				
				// ValveInfoForm must be assigned before any selection is made.
				this.ValveInfoForm.Hide();
				
				if(_selectedItem != null)
				{
					if (_selectedItem is Project)
					{
						this.CurrentProject = (Project)_selectedItem;
						SizingController.Instance.CurrentSizing = null;
					}
					else if (_selectedItem is Sizing)
					{
						SizingController.Instance.CurrentSizing = (Sizing)_selectedItem;
						this.CurrentProject = ((Sizing)_selectedItem).ParentProject;
					}
					else if (_selectedItem is Valves.Valve)
					{
						SizingController.Instance.CurrentSizing = ((Valves.Valve)_selectedItem).ParentSizing as Sizing;
						this.CurrentProject = ((Valves.Valve)_selectedItem).ParentSizing.ParentProject;
					}
				}
				else
				{
					this.CurrentProject = null;
					SizingController.Instance.CurrentSizing = null;
				}
				
				MenuController.Instance.Update();
				// _projectsTreeView is only created by Initialize, which must run before anything
				// is selected.
				_projectsTreeView.SelectItem(_selectedItem);
				OnSelectionChanged(_selectedItem);
			}
		}

		/// <summary>
		/// Initialize the controller data
		/// </summary>
		public void Initialize()
		{
			// Stops any running views
			CloseViews();

			// Initialize new Views
			_projectsTreeView = new ProjectsTreeView();
			_projectFormView = new ProjectFormView();
		}

		/// <summary>
		/// Deactivates every View
		/// </summary>
		public void CloseViews()
		{
			if(_projectsTreeView != null)
				_projectsTreeView.Close();

			if(_projectFormView != null)
				_projectFormView.Close();
		}

		/// <summary>
		/// Close a project
		/// </summary>
		/// <param name="project"></param>
		public void CloseProject(Project project)
		{
			// The current and selected references are cleared before removal. Removal raises
			// ProjectCollectionChanged with Deleted, and those listeners must not see the closed
			// project as current.
			if(project == this.CurrentProject)
				CurrentProject = null;
			if(project == this.SelectedItem)
				SelectedItem = null;

			this.Projects.Remove(project);
		}

		/// <summary>
		/// Change current language
		/// </summary>
		/// <param name="lcid"></param>
		public void SetCurrentLanguage(int lcid)
		{
			// new CultureInfo throws for an unknown lcid, and then the thread culture is left
			// unchanged.
			var language = new CultureInfo(lcid);

			Thread.CurrentThread.CurrentCulture = language;
			Thread.CurrentThread.CurrentUICulture = language;

			// The same object was already given to the thread, so assigning the profile's format
			// here still takes effect. Profile.CurrentProfile must be set before this call.
			language.NumberFormat = Profile.CurrentProfile.Options.NumberFormat;

			// Rebuilds any menus in the program
			OnLanguageChanged();
		}

		/// <summary>
		/// Orders the projects by name
		/// </summary>
		public void Sort()
		{
			if(_projectsTreeView != null)
				_projectsTreeView.ReSortProjects();
		}
        
		/// <summary>
		/// Reloads the profiles from the drive
		/// </summary>
		public void LoadProfiles()
		{
			// Cleared first, so a reload never keeps profiles whose files were removed or parked.
			// GetFiles throws if the profiles folder does not exist.
			Profiles.Clear();

			var files = Directory.GetFiles(Paths.ProfilesPath);

			foreach (string file in files)
			{
				// Files already parked are skipped, so they are not loaded again or renamed twice.
				if(Path.GetExtension(file).Equals(".inactive"))
					continue;
				
				// A file whose path contains this identifier is neither loaded nor parked.
				if(file.Contains("2f8fb032-7799-43c2-b463-389a6ecb0277"))
					continue;

				Profile profile = null;

				// Any exception from Load counts as an invalid profile, in the same way as a null
				// result.
				try
				{
					profile = Profile.Load(file);
				}
				catch
				{
					profile = null;
				}

				// Valid profile?
				if(profile != null)		
					Profiles.Add(profile);

				else // Invalid, deactivate it
				{
					// File.Move fails if the target exists, so an older parked copy is deleted
					// first. Rename errors are swallowed; the file then stays as it is and is
					// tried again on the next load.
					try
					{
						if(File.Exists(file))
						{
							var newName = file + ".inactive";

							if(File.Exists(newName))
								File.Delete(newName);

							File.Move(file, newName);
						}
					}
					catch{}
				}
			}
		}

		/// <summary>
		/// Not implemented
		/// </summary>
		public void AddError()
		{

		}
		
		/// <summary>
		/// Closes all forms displayed
		/// </summary>
		public void CloseAllForms()
		{
			CloseSizingForms();
			CloseProjectForms();
		}

		/// <summary>
		/// Deactivate any open sizing form
		/// </summary>
		public void CloseSizingForms()
		{
			// Forms are hidden, not disposed, so they can be shown again later. Every form
			// property must be assigned before this is called.
			this.SizingForm.Hide();
			CloseValveForms();
		}

		public void CloseValveForms()
		{
			this.ValveInfoForm.Hide();
			this.EditValveForm.Hide();
		}
        
		/// <summary>
		/// Deactivate any open project form
		/// </summary>
		public void CloseProjectForms()
		{
			this.ProjectForm.Hide();
		}
        
		public void HideAllForms()
		{
			HideSizingForms();
			HideProjectForms();
		}


		/// <summary>
		/// Deactivate any open sizing form
		/// </summary>
		public void HideSizingForms()
		{
			this.SizingForm.Hide();
			HideValveForms();
		}

		/// <summary>
		/// Deactivate any open valve form
		/// </summary>
		public void HideValveForms()
		{
			ValveInfoForm.Hide();
			EditValveForm.Hide();
		}
		
		/// <summary>
		/// Deactivate any open project form
		/// </summary>
		public void HideProjectForms()
		{
			this.ProjectForm.Hide();
		}
		#endregion

		#region Private Variables
		
		private Form _mainForm;
		private Form _projectForm;
		private Form _sizingForm;
		private Form _valveInfoForm;
		private Form _editValveForm;
		private SmartTreeView _projectsTree;
		private ListView _messagesListBox;
		private GenericCollection<Profile> _profiles;
		private PrinterSettings _currentPrinterSettings = null;
		private PageSettings _currentPageSettings = null;


		private ProjectsTreeView _projectsTreeView; // Tree view controller
		private ProjectFormView _projectFormView; // Project form controller

		#endregion

		#region Public properties

		/// <summary>
		/// Access to the profile collection
		/// </summary>
		public GenericCollection<Profile> Profiles
		{
			get
			{
				if(_profiles == null)
				{
					_profiles = new GenericCollection<Profile>();
					_profiles.Inserted += InsertedProfile;
				}

				return _profiles;
			}
		}

		/// <summary>
		/// Access to Current printer settings
		/// </summary>
		public PrinterSettings CurrentPrinterSettings
		{
			get
			{
				// Created on first read, so callers never get null unless null is assigned through
				// the setter.
				if (_currentPrinterSettings == null)
					_currentPrinterSettings = new PrinterSettings();

				return _currentPrinterSettings;
			}

			set { _currentPrinterSettings = value; }
		}

		/// <summary>
		/// Access to Current page settings
		/// </summary>
		public PageSettings CurrentPageSettings
		{
			get
			{
				if (_currentPageSettings == null)
					_currentPageSettings = new PageSettings();

				return _currentPageSettings;
			}
			set { _currentPageSettings = value; }
		}
		#endregion

		#region Event handlers - private

		/// <summary>
		/// Fire the ProjectChanged event
		/// </summary>
		/// <param name="project"></param>
		private void OnProjectChanged(Project project)
		{
			if (ProjectChanged != null)
				ProjectChanged(this, new ProjectEventArgs(project, Action.Changed));
		}

		/// <summary>
		/// Fires the 'selection has changed event'
		/// </summary>
		/// <param name="sender"></param>
		private void OnSelectionChanged(object sender)
		{
			// The selected item is passed as the sender, not the controller.
			if (SelectionChanged != null)
				SelectionChanged(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Fires the 'project tree item has been selected'
		/// </summary>
		/// <param name="sender"></param>
		/// <remarks>
		/// This must be called ONLY by the 'Double click' event in the project tree
		/// </remarks>
		public void OnProjectTreeItemSelected(object sender)
		{
			// The tree item is passed as the sender. ProjectBaseView only reacts when it is a
			// Project.
			if (ProjectTreeItemSelected != null)
				ProjectTreeItemSelected(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Fires the 'language has changed' event
		/// </summary>
		private void OnLanguageChanged()
		{
			if(LanguageChanged != null)
				LanguageChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Fires the CurrentProfileChanged event
		/// </summary>
		/// <param name="profile"></param>
		private void OnCurrentProfileChanged(Profile profile)
		{
			// The new profile is passed as the sender.
			if(CurrentProfileChanged != null)
				CurrentProfileChanged(profile, EventArgs.Empty);
		}

		/// <summary>
		/// Project changed event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void project_Changed(object sender, EventArgs e)
		{
			Project project = sender as Project;
			OnProjectChanged(project);
		}

		#endregion

		#region Other methods

		/// <summary>
		/// Determines if any project is dirty (unsaved)
		/// </summary>
		/// <returns></returns>
		public bool CanClose()
		{
			// Returns false as soon as one project is dirty. With no projects open it returns
			// true.
			foreach(Project p in Projects)
			{
				if(p.IsDirty())
					return false;
			}

			return true;
		}

		#endregion

		#region Collection methods

		/// <summary>
		/// Handles a project added to the collection
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		private void InsertedProject(int index, object value)
		{
			// Values that are not a Project are ignored and raise no event.
			var project = value as Project;

			if (project == null)
				return;

			// All sizings from the project must be registered to detect any changes
			if (project.Sizings.Count > 0)
				foreach (Sizing sizing in project.Sizings)
					SizingController.Instance.RegisterSizing(sizing);

			project.Changed += project_Changed;

			if(ProjectCollectionChanged != null)
				ProjectCollectionChanged(this, new ProjectEventArgs(project, Action.Added));
		}

		private void InsertedProfile(int index, object value)
		{

		}

		/// <summary>
		/// Handles a project removed from the collection
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		private void RemovedProject(int index, object value)
		{
			var project = value as Project;

			if (project == null)
				return;

			// Unhooked, so a closed project no longer raises ProjectChanged.
			project.Changed -= project_Changed;

			if(ProjectCollectionChanged != null)
				ProjectCollectionChanged(this, new ProjectEventArgs(project, Action.Deleted));
		}

		#endregion
	}
}
