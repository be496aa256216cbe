/*
 * Exposes localized texts as static read-only properties. Each get calls Utils.GetResourceString
 * with a fixed key, so every read is a fresh lookup and nothing is cached here.
 */
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;
using Configuration = Pelvirel.Valvestar.Core.Profiles.Configuration;

namespace Pelvirel.Valvestar.Core.Strings
{
	/// <summary>
	/// Список текстов для локализации.
	/// Тексты берутся из ресурсов и доступны как свойства этого типа
	/// </summary>
	public static class VsStrings
	{
		/// <summary>
		/// The key string, not the property name, selects the resource. Here it is
		/// Sappl_ImportantNotes_Text, which differs from the property name.
		/// </summary>
		public static string SapplImportantNotes
		{
			get
			{
				return Utils.GetResourceString("Sappl_ImportantNotes_Text");
			}
		}

		public static string PleaseConfirmText
		{
			get
			{
				return Utils.GetResourceString("PleaseConfirm_Text");
			}
		}

		public static string SAPPLMustConfirmText
		{
			get
			{
				return Utils.GetResourceString("SAPPLMustConfirm_Text");
			}
		}

		public static string SapplNotes1Text
		{
			get
			{
				return Utils.GetResourceString("SAPPLNotes1_Text");
			}
		}

		public static string SapplNotes2Text
		{
			get
			{
				return Utils.GetResourceString("SAPPLNotes2_Text");
			}
		}

		public static string LiftRestrIncorrectAD200A2Template
		{
			get
			{
				return Utils.GetResourceString("LiftRestrIncorrectAD200A2_Template");
			}
		}
		
		public static string LiftRestrIncorrectISO4126Template
		{
			get
			{
				return Utils.GetResourceString("LiftRestrIncorrectAD200A2_Template");
			}
		}

		/// <summary>
		/// The 1 mm key carries an extra _1mm_ segment, which keeps it distinct from the plain
		/// lift-restriction key.
		/// </summary>
		public static string LiftRestrIncorrect1mmAD200A2Template
		{
			get
			{
				return Utils.GetResourceString("LiftRestrIncorrect_1mm_AD200A2_Template");
			}
		}

		public static string LiftRestrIncorrect1mmISO4126Template
		{
			get
			{
				return Utils.GetResourceString("LiftRestrIncorrect_1mm_AD200A2_Template");
			}
		}

		/// <summary>
		/// Menu captions use dot-separated keys that follow the menu path instead of the _Text or
		/// _Template suffixes used above.
		/// </summary>
		public static string MainMenu_Documentation_OnePageReport_XLSTemplates
		{
			get
			{
				return Utils.GetResourceString("MainMenu.Documentation.OnePageReport");
			}
		}

		public static string MainMenu_Documentation_ReportSAPPL
		{
			get
			{
				return Utils.GetResourceString("MainMenu.Documentation.ReportSAPPL");
			}
		}
	}
}
