using System;
using System.Web.Security;
using System.Web;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Web.DAL;

namespace Pelvirel.Valvestar.Web.Core.Profiles {
	/// <summary>
	/// Represents a user profile in web.
	/// Can authenticate and deauthenticate users.
	/// </summary>
	[Serializable]
	public class WebUserProfile {
		
		/// <summary>
		/// The login key holds the login string written by Save, while the profile key holds the
		/// instance cached by Load.
		/// </summary>
		public const string CurrentWebUserLoginSessionKey = "CurrentWebUserLoginSessionKey";
		public const string CurrentWebUserProfileSessionKey = "CurrentWebUserProfileSessionKey";

		/// <summary>
		/// Login.
		/// </summary>
		private string _Login;
		/// <summary>
		/// Password hash.
		/// </summary>
		private string _PasswordHash;
		private Language _DefaultUILanguage;
		/// <summary>
		/// Marks profile as new if the profile instance was initialized by constructor.
		/// Loaded WebUserProfile does not satisfy this condition.
		/// </summary>
		/// <remarks>
		/// If true add new profile data to WebUserProfilesTable table (DataSet),
		/// otherwise update the existing data.
		/// </remarks>
		private bool _NewUserProfile;

		/// <summary>
		/// User profile.
		/// </summary>
		private Pelvirel.Valvestar.Core.Profiles.Profile _ProfileData;

		/// <summary>
		/// Registers a user with the login and password specified.
		/// </summary>
		/// <param name="login">Login.</param>
		/// <param name="password">New Password.</param>
		public WebUserProfile(string login, string password) {
			_NewUserProfile = true;
			Login = login;
			Password = password;
			_ProfileData = Profile.Default;
			DefaultUILanguage = Language.English;
		}

		/// <summary>
		/// Null when there is no HTTP context, no session, nothing cached, or the cached value is
		/// not a WebUserProfile.
		/// </summary>
		public static WebUserProfile Current {
			get {
				if (HttpContext.Current == null) {
					return null;
				}
				if (HttpContext.Current.Session == null) {
					return null;
				}
				if (HttpContext.Current.Session[WebUserProfile.CurrentWebUserProfileSessionKey] == null) {
					return null;
				}
				WebUserProfile result = HttpContext.Current.Session[WebUserProfile.CurrentWebUserProfileSessionKey] as WebUserProfile;
				return result;
			}
		}

		/// <summary>
		/// Only the language and profile data go back to defaults; login and password hash are
		/// kept.
		/// </summary>
		public void Reset() {
			DefaultUILanguage = Language.English;
			ProfileData.Reset();
		}

		/// <summary>
		/// Gets user profile data.
		/// </summary>
		public Profile ProfileData {
			get {
				return _ProfileData;
			}
		}

		/// <summary>
		/// Gets new user profile state.
		/// </summary>
		public bool NewUserProfile {
			get {
				return _NewUserProfile;
			}
		}

		/// <summary>
		/// Gets and sets user's login to be displayed in UI.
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
		/// Gets and sets default UI language used to display UI and other resource components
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
		/// Sets user's password.
		/// </summary>
		public string Password {
			set {
				// Write-only: just the MD5 hash of the value is stored, never the plain password.
				_PasswordHash = FormsAuthentication.HashPasswordForStoringInConfigFile(value, "MD5");
			}
		}

		/// <summary>
		/// Gets user's password hash string. Generally this string is stored in web db and
		/// is checked on user authentication.
		/// </summary>
		public string PasswordHash {
			get {
				// Trailing spaces are dropped here, but Save writes the untrimmed field.
				return _PasswordHash.TrimEnd(' ');
			}
		}

		public string Id {
			get {
				return ProfileData.ProfileInfo.Id;
			}
		}

		/// <summary>
		/// Creates WebUserProfile from data store.
		/// </summary>
		/// <param name="login">User's login.</param>
		/// <returns>Deserialized WebUserProfle.</returns>
		public static WebUserProfile Load(string login) {
			//rational use of cache; First check if the session is valid.
			if (HttpContext.Current != null) {
				if (HttpContext.Current.Session != null) {
					// Reads the session up to four times, swallowing any exception. A cached
					// profile for another login is cleared so the data store is read instead.
					for (int numTry = 0; numTry < 4; ) {
						try {
							numTry++;
							WebUserProfile user = HttpContext.Current.Session[WebUserProfile.CurrentWebUserProfileSessionKey] as WebUserProfile;
							if (user != null) {
								if (!user._Login.Equals(login)) {
									HttpContext.Current.Session[WebUserProfile.CurrentWebUserProfileSessionKey] = null;
								} else {
									return user;
								}
							}
						} catch {

						}
					}
				}
			}

			// The finally block disposes this gateway whether or not the profile loads.
			WebUserProfileGateway storedUser = WebUserProfileGateway.FindByLogin(login);
			WebUserProfile result;
			try {
				// The empty password only satisfies the constructor; the stored hash overwrites it
				// below. Clearing the new flag makes a later Save update rather than insert.
				result = new WebUserProfile(login, "");
				result._ProfileData = Profile.Load(storedUser.ProfileData);
				if (result._ProfileData == null) {
					throw new ApplicationException("Profile.Load() failed");
				}
				result._PasswordHash = storedUser.PasswordHash;
				result._DefaultUILanguage = storedUser.DefaultUILanguage;
				result._NewUserProfile = false;
				if (HttpContext.Current != null) {
					if (HttpContext.Current.Session != null) {
						HttpContext.Current.Session[CurrentWebUserProfileSessionKey] = result;
					}
				}

				return result;
			} finally {
				if (storedUser != null) {
					storedUser.Dispose();
				}
			}
		}

		public void Save() {
			// Login must be set and non-empty before saving.
			if (Login.Length == 0) {
				throw new InvalidOperationException(Pelvirel.Valvestar.Core.Utils.GetResourceString("WebUserProfile.CannotSaveProfileWithEmptyLogin"));
			}
			using (WebUserProfileGateway saveUser = new WebUserProfileGateway()) {
				saveUser.Id = ProfileData.ProfileInfo.Id;
				saveUser.Login = Login;
				saveUser.PasswordHash = _PasswordHash;
				saveUser.DefaultUILanguage = DefaultUILanguage;

				System.IO.MemoryStream stream = new System.IO.MemoryStream();
				ProfileData.Save(stream);
				saveUser.ProfileData = stream;
				// Insert happens once; clearing the flag routes every later Save to Update.
				if (_NewUserProfile) {
					saveUser.Insert();
					_NewUserProfile = false;
				} else {
					saveUser.Update();
				}
				// Needs a live HTTP context with a session; outside a request this line throws.
				HttpContext.Current.Session[CurrentWebUserLoginSessionKey] = Login;
			}
		}
		
		public void Delete() {
			// A profile that was never saved has no stored row, so there is nothing to delete.
			if (_NewUserProfile) {
				return;
			}
			using (WebUserProfileGateway toBeDeleted = WebUserProfileGateway.FindByLogin(Login)) {
				toBeDeleted.Delete();
				HttpContext.Current.Session[CurrentWebUserLoginSessionKey] = null;
				HttpContext.Current.Session[CurrentWebUserProfileSessionKey] = null;
			}
		}

		
	}
}
