using Pelvirel.Valvestar.Core;
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace Pelvirel.Valvestar.Web.DAL {
	/// <summary>
	/// "Row data gateway" pattern implementation for Web User Profiles.
	/// </summary>
	public class WebUserProfileGateway : RowDataGateway {

		#region Private constants

		private static readonly String _UserProfilesTableName = "UserProfiles";
		private static readonly String _IDColumnName = "ID";
		private static readonly String _LoginColumnName = "Login";
		private static readonly String _PasswordHashColumnName = "PasswordHash";
		private static readonly String _ProfileDataColumnName = "ProfileData";
		private static readonly String _DefaultUILanguageColumnName = "DefaultUILanguage";

		#endregion

		#region Private fields
		private string _Login;
		private string _PasswordHash;
		private Language _DefaultUILanguage;
		private string _ID;
		private Stream _ProfileData;

		#endregion
		/// <summary>
		/// Finds all data in the database with specified login - selects PasswordHash,
		/// Profile data, Default language.
		/// </summary>
		/// <param name="login">Login of the user.</param>
		/// <returns></returns>
		public static WebUserProfileGateway FindByLogin(string login) {
			if (login.Length == 0) {
				throw new ArgumentException(
					Utils.GetResourceString("WebUserProfileGateway.LoginCantBeEmpty"),
					"login");
			}
			WebUserProfileGateway profileToFillIn = new WebUserProfileGateway();
			SelectDataByLogin(login, profileToFillIn);
			return profileToFillIn;
		}

		/// <summary>
		/// Finds all data in the database with specified id - selects PasswordHash,
		/// Profile data, Default language, Login.
		/// </summary>
		/// <param name="id">Profile id of the user.</param>
		/// <returns></returns>
		public static WebUserProfileGateway FindById(String id) {
			if (id.Length == 0) {
				throw new ArgumentException("Id cannot be empty", "login");
			}
			WebUserProfileGateway profileToFillIn = new WebUserProfileGateway();
			SelectDataById(id, profileToFillIn);
			return profileToFillIn;
		}

		#region Overriden methods

		protected override void Dispose(bool disposing) {
			if (disposing) {
				_ProfileData.Close();
				
			}
			_ProfileData = null;
			base.Dispose(disposing);
		}

		#endregion

		public WebUserProfileGateway() {
			InitalizeComponents();
		}

		private void InitalizeComponents() {
			_ProfileData = new MemoryStream();
		}

		private static void SelectDataByLogin(string login, WebUserProfileGateway profileToFillIn) {
			//creating SQL Select command
			StringBuilder selectProfileCommandBuilder = new StringBuilder();

			selectProfileCommandBuilder.AppendFormat(
					"SELECT {0}, {1}, {2}, {3} FROM {4} WHERE {5} = @{5}",
					_IDColumnName, _PasswordHashColumnName, _ProfileDataColumnName, _DefaultUILanguageColumnName,
					_UserProfilesTableName, _LoginColumnName);

			// create a command object to acces to the database
			using (DbCommand selectProfileCommand =
				Utils.CreateWebUserCommand(selectProfileCommandBuilder.ToString()))
			using (selectProfileCommand.Connection) {

				selectProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _LoginColumnName, login));

				// open connection to database
				selectProfileCommand.Connection.Open();

				// execute SQL Select command and read the data
				using (DbDataReader reader = selectProfileCommand.ExecuteReader(CommandBehavior.SequentialAccess | CommandBehavior.CloseConnection)) {
					//read the data
					if (!reader.Read()) {
						throw new ApplicationException("");
					}
					profileToFillIn._ID = reader.GetString(0);
					profileToFillIn._Login = login;
					profileToFillIn._PasswordHash = reader.GetString(1);

					//reading binary data field - profile data stream
					profileToFillIn._ProfileData.Seek(0, SeekOrigin.Begin);
					BinaryWriter writer = new BinaryWriter(profileToFillIn._ProfileData);

					long startIndex = 0;
					const int bufferSize = 1024;
					byte[] buffer = new byte[bufferSize];
					//read the binary column starting from startIndex 
					long retval = reader.GetBytes(2, startIndex, buffer, 0, bufferSize);
					//while buffer has been filled in read the rest of the stream
					while (retval == bufferSize) {
						//write buffer to stream object
						writer.Write(buffer);
						writer.Flush();
						//set new starting index
						startIndex += bufferSize;
						//read more data
						retval = reader.GetBytes(2, startIndex, buffer, 0, bufferSize);
					}
					//write remaining data to the stream
					writer.Write(buffer, 0, (int)retval);
					writer.Flush();

					//read the language column
					profileToFillIn._DefaultUILanguage = (Language)reader.GetInt32(3);

					// close the reader
					reader.Close();
				}

				selectProfileCommand.Connection.Close();
			}
		}

		private static void SelectDataById(string id, WebUserProfileGateway profileToFillIn) {
			//creating SQL Select command
			StringBuilder selectProfileCommandBuilder = new StringBuilder();

			selectProfileCommandBuilder.AppendFormat(
					"SELECT {0}, {1}, {2}, {3} FROM {4} WHERE {5} = @{5}",
					_LoginColumnName, _PasswordHashColumnName, _ProfileDataColumnName, _DefaultUILanguageColumnName,
					_UserProfilesTableName, _IDColumnName);

			// create a command object to acces to the database
			using (DbCommand selectProfileCommand =
				Utils.CreateWebUserCommand(selectProfileCommandBuilder.ToString()))
			using (selectProfileCommand.Connection) {

				selectProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _IDColumnName, id));

				// open connection to database
				selectProfileCommand.Connection.Open();

				// execute SQL Select command and read the data
				using (DbDataReader reader = selectProfileCommand.ExecuteReader(CommandBehavior.SequentialAccess | CommandBehavior.CloseConnection)) {
					//read the data
					if (!reader.Read()) {
						throw new ApplicationException("");
					}
					profileToFillIn._ID = id;
					profileToFillIn._Login = reader.GetString(0);
					profileToFillIn._PasswordHash = reader.GetString(1);

					//reading binary data field - profile data stream
					profileToFillIn._ProfileData.Seek(0, SeekOrigin.Begin);
					BinaryWriter writer = new BinaryWriter(profileToFillIn._ProfileData);

					long startIndex = 0;
					const int bufferSize = 1024;
					byte[] buffer = new byte[bufferSize];
					//read the binary column starting from startIndex 
					long retval = reader.GetBytes(2, startIndex, buffer, 0, bufferSize);
					//while buffer has been filled in read the rest of the stream
					while (retval == bufferSize) {
						//write buffer to stream object
						writer.Write(buffer);
						writer.Flush();
						//set new starting index
						startIndex += bufferSize;
						//read more data
						retval = reader.GetBytes(2, startIndex, buffer, 0, bufferSize);
					}
					//write remaining data to the stream
					writer.Write(buffer, 0, (int)retval);
					writer.Flush();

					//read the language column
					profileToFillIn._DefaultUILanguage = (Language)reader.GetInt32(3);

					// close the reader
					reader.Close();
				}

				selectProfileCommand.Connection.Close();
			}
		}


		/// <summary>
		/// Gets and sets user's password hash string.
		/// Generally this hash string is computed and assigneded in
		/// WebUserProfile class.
		/// </summary>
		public string PasswordHash {
			get {
				return _PasswordHash;
			}
			set {
				_PasswordHash = value;
			}
		}

		/// <summary>
		/// Gets and sets ID.
		/// </summary>
		/// <remarks>
		/// ID is usually equal to ProfileInfo.ID property of User Profile class.
		/// </remarks>
		public string Id {
			get {
				return _ID;
			}
			set {
				_ID = value;
			}
		}

		/// <summary>
		/// Gets default UI language used to display UI and other resource components
		/// of the Valvestar Web.
		/// </summary>
		public Language DefaultUILanguage {
			get {
				return _DefaultUILanguage;
			}
			set {
				_DefaultUILanguage = value;
			}
		}

		/// <summary>
		/// Gets and sets profile data as stream.
		/// </summary>
		/// <remarks>
		/// Returned stream object is initialized on constructuion,
		/// so you can SAFELY write in it.
		/// </remarks>
		public Stream ProfileData {
			get {
				return _ProfileData;
			}
			set {
				_ProfileData = value;
			}
		}

		/// <summary>
		/// Gets and sets user's login.
		/// </summary>
		public string Login {
			get {
				return _Login;
			}
			set {
				_Login = value;
			}
		}

		/// <summary>
		/// Inserts data in the underlying data store with the data
		/// that is contained in this WebUserProfileGateway instance.
		/// </summary>
		public override void Insert() {
			StringBuilder insertProfileCommandStringBuilder = new StringBuilder("INSERT INTO ");
			insertProfileCommandStringBuilder.AppendFormat(
				"{0} ({1}, {2}, {3}, {4}, {5}) Values(@{1}, @{2}, @{3}, @{4}, @{5})",
				_UserProfilesTableName, _IDColumnName, _LoginColumnName, _PasswordHashColumnName, _ProfileDataColumnName, _DefaultUILanguageColumnName);


			// create a command object to acces to the database
			using (DbCommand insertProfileCommand =
				Utils.CreateWebUserCommand(insertProfileCommandStringBuilder.ToString()))
			using (insertProfileCommand.Connection) {

				insertProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _IDColumnName, this._ID));
				insertProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _LoginColumnName, this._Login));
				insertProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _PasswordHashColumnName, this._PasswordHash));
				

				_ProfileData.Seek(0, SeekOrigin.Begin);
				BinaryReader br = new BinaryReader(_ProfileData);
				insertProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _ProfileDataColumnName, br.ReadBytes(Convert.ToInt32(_ProfileData.Length))));
				insertProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _DefaultUILanguageColumnName, _DefaultUILanguage));

				// open connection to database
				insertProfileCommand.Connection.Open();

				// execute SQL query
				insertProfileCommand.ExecuteNonQuery();

				// close connection to database
				insertProfileCommand.Connection.Close();
			}
		}

		/// <summary>
		/// Updates a record in the persistent data store (Web database file)
		/// </summary>
		public override void Update() {
			StringBuilder updateProfileCommandStringBuilder =
				new StringBuilder("UPDATE ");

			updateProfileCommandStringBuilder.AppendFormat(
				"{0} SET {1} = @{1}, {2} = @{2}, {3} = @{3}, {4} = @{4} WHERE {5} = @{5}",
				_UserProfilesTableName, _LoginColumnName, _PasswordHashColumnName, _ProfileDataColumnName, _DefaultUILanguageColumnName,
				_IDColumnName);

			// create a command object to acces to the database
			using (DbCommand updateProfileCommand =
				Utils.CreateWebUserCommand(updateProfileCommandStringBuilder.ToString()))
			using (updateProfileCommand.Connection) {

				updateProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _LoginColumnName, this._Login));
				updateProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _PasswordHashColumnName, this._PasswordHash));

				_ProfileData.Seek(0, SeekOrigin.Begin);
				BinaryReader br = new BinaryReader(_ProfileData);
				updateProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _ProfileDataColumnName, br.ReadBytes(Convert.ToInt32(_ProfileData.Length))));
				updateProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _DefaultUILanguageColumnName, _DefaultUILanguage));
				updateProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _IDColumnName, this._ID));

				// open connection to database
				updateProfileCommand.Connection.Open();

				// execute SQL query
				updateProfileCommand.ExecuteNonQuery();

				// close connection to database
				updateProfileCommand.Connection.Close();
			}
		}

		public override void Delete() {
			StringBuilder deleteProfileCommandStringBuilder = new StringBuilder("DELETE FROM ");

			deleteProfileCommandStringBuilder.AppendFormat(
				"{0} WHERE {1} = @{1}",
				_UserProfilesTableName, _IDColumnName);
			
			// create a command object to acces to the database
			using (DbCommand deleteProfileCommand =
				Utils.CreateWebUserCommand(deleteProfileCommandStringBuilder.ToString()))
			using (deleteProfileCommand.Connection) {
				deleteProfileCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@" + _IDColumnName, this._ID));

				// open connection to database
				deleteProfileCommand.Connection.Open();

				// execute SQL query
				deleteProfileCommand.ExecuteNonQuery();

				// close connection to database
				deleteProfileCommand.Connection.Close();
			}
		}
	}
}
