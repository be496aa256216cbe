using Pelvirel.Valvestar.Core;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace Pelvirel.Valvestar.Web.DAL {
	/// <summary>
	/// "Row data gateway" pattern implementation for Web projects.
	/// </summary>
	public class WebProjectGateway : RowDataGateway {

		#region Private constants

		private const string _ProjectsTableName = "Projects";
		private const string _IDColumnName = "ID";
		private const string _OwnerProfileIDColumnName = "OwnerProfileID";
		private const string _ProjectDataColumnName = "ProjectData";

		#endregion

		#region Private fields
		private string _ID;
		private string _OwnerProfileID;
		private Stream _ProjectData;
		#endregion


		/// <summary>
		/// Finds all data in the database with specified ProjectID.
		/// </summary>
		/// <param name="profileId">User's profile ID.</param>
		/// <param name="ID">Project Id.</param>
		/// <returns>New WebProjectGateway with data loaded from web persistent storage.</returns>
		public static WebProjectGateway FindBy(string profileId, string ID) {
			if (ID.Length == 0) {
				throw new ArgumentException();
			}
			if (profileId.Length == 0) {
				throw new ArgumentException();
			}
			WebProjectGateway projectToFillIn = new WebProjectGateway();
			SelectDataBy(profileId, ID, projectToFillIn);
			return projectToFillIn;
		}

		#region Overriden methods

		protected override void Dispose(bool disposing) {
			if (disposing) {
				_ProjectData.Close();
				
			}
			_ProjectData = null;
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// WebProjectGateway constructor.
		/// </summary>
		public WebProjectGateway() {
			InitalizeComponents();
		}

		private void InitalizeComponents() {
			_ProjectData = new MemoryStream();
		}

		private static void SelectDataBy(string profileId, string ID, 
			WebProjectGateway projectToFillIn) {

			StringBuilder selectProjectStringBuilder = new StringBuilder();

			selectProjectStringBuilder.AppendFormat(
					"SELECT {0}, {1} FROM {2} WHERE ({0} = @{0}) AND ({3} = @{3})",
					_OwnerProfileIDColumnName, _ProjectDataColumnName, _ProjectsTableName, _IDColumnName);

			// create a command object to acces to the database
			using (DbCommand findByProfileIdCommand =
				Utils.CreateWebUserCommand(selectProjectStringBuilder.ToString()))
			using (findByProfileIdCommand.Connection) {

				findByProfileIdCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _OwnerProfileIDColumnName, profileId));
				findByProfileIdCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _IDColumnName, ID));

				// open connection to database
				findByProfileIdCommand.Connection.Open();

				// execute SQL query and get reader to get the data
				using (DbDataReader reader = findByProfileIdCommand.ExecuteReader(CommandBehavior.SequentialAccess)) {
					if (!reader.Read()) { // read first record
						reader.Close();
						findByProfileIdCommand.Connection.Close();
					}
					projectToFillIn._ID = ID;
					projectToFillIn._OwnerProfileID = reader.GetString(0);

					projectToFillIn._ProjectData.Seek(0, SeekOrigin.Begin);
					BinaryWriter writer = new BinaryWriter(projectToFillIn._ProjectData);

					long startIndex = 0;
					const int bufferSize = 1024;
					byte[] buffer = new byte[bufferSize];

					long retval = reader.GetBytes(1, startIndex, buffer, 0, bufferSize);
					while (retval == bufferSize) {
						writer.Write(buffer);
						writer.Flush();
						startIndex += bufferSize;
						retval = reader.GetBytes(1, startIndex, buffer, 0, bufferSize);
					}

					writer.Write(buffer, 0, (int)retval);
					writer.Flush();
					reader.Close();
				}

				// close connection to database
				findByProfileIdCommand.Connection.Close();
			}
		}

		/// <summary>
		/// Gets and sets ID.
		/// </summary>
		public string Id {
			get {
				return _ID;
			}
			set {
				_ID = value;
			}
		}

		/// <summary>
		/// Gets and sets owner's profile id.
		/// </summary>
		public string OwnerProfileId {
			get {
				return _OwnerProfileID;
			}
			set {
				_OwnerProfileID = value;
			}
		}

		/// <summary>
		/// Gets and sets stream with project data.
		/// </summary>
		public Stream ProjectData {
			get {
				return _ProjectData;
			}
			set {
				_ProjectData = value;
			}
		}

		/// <summary>
		/// Inserts data in the underlying data store with the data
		/// that is contained in this WebProjectGateway instance.
		/// </summary>
		public override void Insert() {
			StringBuilder insertProjectCommandStringBuilder = new StringBuilder("INSERT INTO ");
			insertProjectCommandStringBuilder.AppendFormat(
				"{0} ({1}, {2}, {3}) Values(@{1}, @{2}, @{3})",
				_ProjectsTableName, _IDColumnName, _OwnerProfileIDColumnName, _ProjectDataColumnName);

			// create a command object to acces to the database
			using (DbCommand insertProjectCommand = 
				Utils.CreateWebUserCommand(insertProjectCommandStringBuilder.ToString()))
			using (insertProjectCommand.Connection) {

				insertProjectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@ID", this._ID));
				insertProjectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@OwnerProfileID", this._OwnerProfileID));

				_ProjectData.Seek(0, SeekOrigin.Begin);
				BinaryReader br = new BinaryReader(_ProjectData);
				insertProjectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@ProjectData", br.ReadBytes(Convert.ToInt32(_ProjectData.Length))));

				// open connection to database
				insertProjectCommand.Connection.Open();

				// execute SQL query
				insertProjectCommand.ExecuteNonQuery();

				// close connection to database
				insertProjectCommand.Connection.Close();
			}
		}

		/// <summary>
		/// Updates a record in the persistent data store (Web database file)
		/// </summary>
		public override void Update() {
			StringBuilder updateProjectCommandStringBuilder =
				new StringBuilder("UPDATE ");

			updateProjectCommandStringBuilder.AppendFormat(
					"{0} SET {2} = @{2} WHERE ({1} = @{1}) AND ({3} = @{3})",
					_ProjectsTableName, _OwnerProfileIDColumnName, _ProjectDataColumnName, _IDColumnName);

			// create a command object to acces to the database
			using (DbCommand updateProjectCommand =
				Utils.CreateWebUserCommand(updateProjectCommandStringBuilder.ToString()))
			using (updateProjectCommand.Connection) {

				_ProjectData.Seek(0, SeekOrigin.Begin);
				BinaryReader br = new BinaryReader(_ProjectData);
				updateProjectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@ProjectData", br.ReadBytes(Convert.ToInt32(_ProjectData.Length))));
				updateProjectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _OwnerProfileIDColumnName, this._OwnerProfileID));
				updateProjectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _IDColumnName, this._ID));

				// open connection to database
				updateProjectCommand.Connection.Open();

				// execute SQL query
				updateProjectCommand.ExecuteNonQuery();

				// close connection to database
				updateProjectCommand.Connection.Close();
			}
		}

		/// <summary>
		/// Deletes the record from the underlying data store.
		/// </summary>
		public override void Delete() {
			StringBuilder deleteCommandStringBuilder = new StringBuilder("DELETE FROM ");

			deleteCommandStringBuilder.AppendFormat(
				"{0} WHERE ({1} = @{1}) AND ({2} = @{2})",
				_ProjectsTableName, _IDColumnName, _OwnerProfileIDColumnName);

			// create a command object to acces to the database
			using (DbCommand deleteCommand =
				Utils.CreateWebUserCommand(deleteCommandStringBuilder.ToString()))
			using (deleteCommand.Connection) {

				deleteCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _IDColumnName, this._ID));
				deleteCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _OwnerProfileIDColumnName, this._OwnerProfileID));

				// open connection to database
				deleteCommand.Connection.Open();

				// execute SQL command
				deleteCommand.ExecuteNonQuery();

				// close connection to database
				deleteCommand.Connection.Close();
			}
		}

		public static string[] FindAllProjectIDsByOwnerProfileID(string ownerProfileID) {
			StringBuilder selectProjectIDsStringBuilder = new StringBuilder();
			selectProjectIDsStringBuilder.AppendFormat(
				"SELECT {0} FROM {1} WHERE {2} = @{2}",
				_IDColumnName, _ProjectsTableName, _OwnerProfileIDColumnName);

			// create a command object to acces to the database
			using (DbCommand findAllProjectIDsCommand =
				Utils.CreateWebUserCommand(selectProjectIDsStringBuilder.ToString()))
			using (findAllProjectIDsCommand.Connection) {

				findAllProjectIDsCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _OwnerProfileIDColumnName, ownerProfileID));

				// open connection to database
				findAllProjectIDsCommand.Connection.Open();

				// execute SQL query and get reader to get the data
				using (DbDataReader reader = findAllProjectIDsCommand.ExecuteReader(CommandBehavior.SequentialAccess)) {
					//next lines collect the projects ids

					List<string> ids = new List<string>();

					while (reader.Read()) {
						ids.Add(reader.GetString(0));
					}
					reader.Close();

					// close connection to database
					findAllProjectIDsCommand.Connection.Close();

					return ids.ToArray(); //returns results (ids)
				}
			}
		}
	}
}
