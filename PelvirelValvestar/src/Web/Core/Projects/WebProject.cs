/*
 * Ties a project's data to its owner's profile id and stores it through WebProjectGateway. Load
 * rebuilds an instance from a stored row, Save serializes the project and inserts or updates by
 * the new-project flag, and Delete removes the row.
 */
using System;
using System.Web;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Web.DAL;

namespace Pelvirel.Valvestar.Web.Core.Projects {
	/// <summary>
	/// Represents a web app project.
	/// </summary>
	[Serializable]
	public class WebProject {

		string _OwnerProfileID;
		bool _NewProject;
		Pelvirel.Valvestar.Core.Projects.Project _ProjectData;

		public WebProject(string ownerProfileID) {
			// An empty owner id builds a bare Project and returns early, leaving the flag false
			// and the owner unset; Load relies on this and fills the fields itself.
			if (ownerProfileID.Length == 0) {
				_ProjectData = new Pelvirel.Valvestar.Core.Projects.Project();
				return;
			} else {
				_ProjectData = new Pelvirel.Valvestar.Core.Projects.Project(true);
			}
			_NewProject = true;
			this._OwnerProfileID = ownerProfileID;
		}

		public string Id {
			get {
				// Without project data the id is empty instead of failing.
				if (ProjectData == null) {
					return "";
				}
				return ProjectData.ProjectInfo.Id;
			}
			
		}

		public Pelvirel.Valvestar.Core.Projects.Project ProjectData {
			get {
				return _ProjectData;
			}
			set {
				_ProjectData = value;
			}
		}

		public bool NewProject {
			get {
				return _NewProject;
			}
		}

		/// <summary>
		/// Gets or sets owner's profile ID.
		/// </summary>
		public string OwnerProfileID {
			get {
				return _OwnerProfileID;
			}
			set {
				_OwnerProfileID = value;
			}
		}

		public static WebProject Load(string profileId, string ID) {
			using (WebProjectGateway loadedInfo = Pelvirel.Valvestar.Web.DAL.WebProjectGateway.FindBy(profileId, ID)) {
				// FindBy rejects an empty profile or project id; the project is read inside the
				// using block because disposal closes the gateway's stream.
				WebProject resultProject =
					new WebProject("") {
						_ProjectData = Pelvirel.Valvestar.Core.Projects.Project.Load(loadedInfo.ProjectData),
						_NewProject = false,
						_OwnerProfileID = loadedInfo.OwnerProfileId
					};

				return resultProject;
			}
		}

		public void Save() {
			using (Pelvirel.Valvestar.Web.DAL.WebProjectGateway saveProfile = new WebProjectGateway()) {
				System.IO.MemoryStream stream = new System.IO.MemoryStream();
				ProjectData.Save(stream);
				saveProfile.ProjectData = stream;
				saveProfile.Id = Id;
				saveProfile.OwnerProfileId = OwnerProfileID;

				// Clearing the flag after the first insert makes the next Save an update.
				if (_NewProject) {
					saveProfile.Insert();
					_NewProject = false;
				} else {
					saveProfile.Update();
				}
			}
			OnSaved();
		}

		public void Delete() {
			// A never-saved project has no row, so nothing is deleted.
			if (_NewProject) {
				return;
			}
			using (WebProjectGateway deleteProfile = WebProjectGateway.FindBy(OwnerProfileID, Id)) {
				deleteProfile.Delete();
			}
		}

		/// <summary>
		/// The empty delegate keeps Saved non-null without subscribers.
		/// </summary>
		public event EventHandler Saved = delegate { };

		protected void OnSaved() {
			Pelvirel.Valvestar.Core.Utils.SafeCall(Saved, this, EventArgs.Empty);
		}
	}
}
