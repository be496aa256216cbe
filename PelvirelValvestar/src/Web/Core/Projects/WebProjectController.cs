/*
 * Keeps the in-memory list of one owner profile's web projects: the constructor loads every
 * project found for the profile's Id, and adding or deleting updates the list and raises
 * ProjectCollectionChanged. Lookups scan the list linearly; the string indexer and
 * FindProjectWithName throw ArgumentException on a miss, FindProjectById returns null, and
 * GenerateDefaultNewProjectName uses that exception to stop its search.
 */
using System;
using System.Text;

using Pelvirel.Valvestar;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Web.Core;
using Pelvirel.Valvestar.Web.Core.Collections;
using Pelvirel.Valvestar.Web.Core.Profiles;


namespace Pelvirel.Valvestar.Web.Core.Projects
{
	/// <summary>
	/// Controls web projects for one user.
	/// </summary>
	public class WebProjectController
	{
		private WebProjectCollection
			_Projects;
		private WebUserProfile
			_OwnerProfile;

		/// <summary>
		/// Constructor.
		/// </summary>
		public WebProjectController(WebUserProfile ownerProfile)
		{
			_OwnerProfile = ownerProfile;

			_Projects = new WebProjectCollection();

			// _Projects must exist first, because the reload clears and fills it.
			ReloadAllProjects(_OwnerProfile.Id);
		}

		public WebUserProfile OwnerProfile
		{
			get {return _OwnerProfile;}
		}

		/// <summary>
		/// Reloads all projects from the web server.
		/// </summary>
		private void ReloadAllProjects(string profileId)
		{
			_Projects.Clear();

			// IDs are looked up by _OwnerProfile.Id while each Load gets the profileId argument;
			// the constructor passes that same Id.
			string[]
				ids = WebProjectOperationsUtility.FindAllProjectIDsByOwnerProfileID(_OwnerProfile.Id);

			foreach (string id in ids)
			{
				_Projects.Add( WebProject.Load(profileId, id) );
			}
		}

		public void AddNewProject(WebProject projectToAdd)
		{
			_Projects.Add(projectToAdd);

			OnProjectCollectionChanged();
		}

		public void DeleteProject(WebProject projectToDelete)
		{
			// The stored project is deleted before it leaves the list, so if Delete throws, the
			// list stays as it was and listeners are not notified.
			projectToDelete.Delete();

			_Projects.Remove(projectToDelete);

			OnProjectCollectionChanged();
		}

		public WebProject this[int index]
		{
			get {return _Projects[index];}
		}
		
		
		public WebProject this[string Id]
		{
			get
			{
				for(int i = 0; i < this.Count; i++)
				{
					if(this[i].Id == Id)
					{
						return this[i];
					}
				}

				throw new ArgumentException();
			}
		}
		
		public WebProject FindProjectWithName(string name)
		{
			for(int i = 0; i < this.Count; i++)
			{
				if(this[i].ProjectData.Name == name)
				{
					return this[i];
				}
			}

			throw new ArgumentException();
		}

		public WebProject FindProjectById(string id)
		{
			for(int i = 0; i < this.Count; i++)
			{
				if(this[i].Id.Equals(id))
				{
					return this[i];
				}
			}

			return null;
		}

		public int Count
		{
			get {return _Projects.Count;}
		}


		#region Project Events
			
		/// <summary>
		/// Starts with an empty handler, so the event is never null when raised.
		/// </summary>
		public event EventHandler ProjectCollectionChanged = delegate { };

		protected void OnProjectCollectionChanged()
		{
			Utils.SafeCall(ProjectCollectionChanged, this, EventArgs.Empty);
		}

		#endregion // Project Events	


		public string GenerateDefaultNewProjectName()
		{
			string
				baseName = Utils.GetResourceString("NewProjectDefaultNameBase");
			StringBuilder
				name = new StringBuilder(baseName);
			try
			{
				// Tries the base name, then "base 1", "base 2" and so on; a successful find means
				// the name is taken, and the first miss throws and returns the free name. With
				// base and base 1 taken, it returns base 2.
				for(int i=1; true; ++i)
				{
					FindProjectWithName(name.ToString());

					name.Length = 0;
					name.AppendFormat("{0} {1}", baseName, Convert.ToString(i));
				}
			}
			catch(ArgumentException)
			{
				return name.ToString();
			}
		}

		public Pelvirel.Valvestar.Core.Sizings.Sizing FindSizingWithID(string id)
		{
			Pelvirel.Valvestar.Core.Sizings.Sizing
				sizing = null;

			for(int i=0; i < Count; i++)
			{
				WebProject
					project = this[i];

				// Returns the first match in project order, or null if no project holds a sizing
				// with that id.
				sizing = WebProjectOperationsUtility.FindSizingWithID(project, id);

				if(sizing != null)
				{
					break;
				}
			}

			return sizing;
		}
	}



}
