using System;
using System.Globalization;
using System.Threading;
using Pelvirel.Valvestar.Core;
using System.Security;

namespace Pelvirel.Valvestar.Web.Core {
	/// <summary>
	/// Static class has a set of utility method for managing language resources.
	/// </summary>
	public sealed class LanguageUtility {

		private LanguageUtility() {
		}

		/// <summary>
		/// Changes <see cref="CultureInfo"/> in the UI thread.
		/// All non-ui threads will use the language from the ui thread.
		/// </summary>
		/// <param name="desiredLanguage">Desired language.</param>
		public static void SetCurrentLanguage(Language desiredLanguage) {
			CultureInfo newCulture = new CultureInfo(Convert.ToInt32(desiredLanguage));
			Thread.CurrentThread.CurrentCulture = newCulture;
			Thread.CurrentThread.CurrentUICulture = newCulture;
		}

		/// <summary>
		/// Returns the display string of the language passed.
		/// If such a language is not supported return "Error!" string.
		/// </summary>
		/// <param name="language">Language.</param>
		/// <returns></returns>
		public static string GetLanguageDisplayName(Language language) {
			int key = (int)language;
			Array languages = GetLanguages();
			int lcid;
			foreach (object item in languages) {
				lcid = Convert.ToInt32(item);
				if (lcid == key) {
					if ((int)Language.Portuguese == lcid) {
						lcid = 1046;
					}
					CultureInfo info = new CultureInfo(lcid);
					char[] chars = info.NativeName.ToCharArray();
					chars[0] = Char.ToUpper(chars[0], info);
					String displayName = new String(chars);
					return displayName;
				}
			}
			return "Error!";
		}

		/// <summary>
		/// Retrieves array of languages in the locale comparer sorted order.
		/// </summary>
		/// <returns></returns>
		public static Array GetLanguages() {
			Array array = Enum.GetValues(typeof(Language));
			Array.Sort(array, new LanguageComparer());
			return array;
		}
	}
}
