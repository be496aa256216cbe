using System;
using System.Security.Cryptography;
using System.Web.Security;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Web.DAL;
using Pelvirel.Valvestar.Core.Collections;

namespace Pelvirel.Valvestar.Web.Core.Profiles {
	/// <summary>
	/// Static class utility for operations with users
	/// such as authentication, retrieval of profile, registration, etc.
	/// </summary>
	public static class WebUserOperationsUtility {

		/// <summary>
		/// Authenthicates user with login and password.
		/// </summary>
		/// <param name="login">User login.</param>
		/// <param name="password">User password.</param>
		/// <returns>True if the user with such login and password is authenticated.</returns>
		public static bool AuthenticateUser(string login, string password) {
			WebUserProfile profile;
			try {
				profile = WebUserProfile.Load(login);
			} catch (Exception) {
				return false;
			}
			if (profile.PasswordHash == FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5")) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Registers a new user if one with the same login has not been registered before.
		/// </summary>
		/// <param name="login">Login of the user to be registered.</param>
		/// <param name="password">Password of the user to be registered.</param>
		/// <exception cref="ApplicationException">An error occured on registration.</exception>
		public static void RegisterNewUser(string login, string password) {
			try {
				//try to load profile with this login. If loaded then such a user 
				//has been already registered.
				WebUserProfile.Load(login);
			} catch (Exception) {
				//if the above line of code threw an exception - continue.
				try {
					WebUserProfile newUser = new WebUserProfile(login, password);
					newUser.ProfileData.Reset();
					newUser.ProfileData.ProfileInfo.Id = Guid.NewGuid().ToString();
					newUser.ProfileData.User.Alias = login;
					newUser.ProfileData.User.Name = login;
					newUser.Save();
				} catch (Exception ex) {
					throw new ApplicationException(
						Pelvirel.Valvestar.Core.Utils.GetResourceString("WebUserOperationUtility.RegistrationInformationSavingError"),
						ex);
				}
				return;
			}
			throw new ApplicationException(
				Pelvirel.Valvestar.Core.Utils.GetResourceString("WebUserOperationUtility.UserWithThisLoginAlreadyRegistered"));
		}

		public static Language GetDefaultUILanguageByLogin(string login) {
			WebUserProfile profile = WebUserProfile.Load(login);
			return profile.DefaultUILanguage;
		}

		public static string GetUserLoginByProfileId(string id) {
			WebUserProfileGateway profile = WebUserProfileGateway.FindById(id);
			return profile.Login;
		}
	}
}
