/*
 * Records one history entry: version number, user name, date and comment. Date is normalised to
 * the global date-time format when stored and again when read. ShortDate offers the same date in
 * short form and is excluded from XML serialization. Create stamps a new entry with the current
 * profile's user and the current local time.
 */
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Core.Sizings.History
{
	/// <summary>
	/// Eintrag in der Historie
	/// </summary>
	[System.Serializable]
	public sealed class HistoryItem
	{
		private int _version;
		private string _userName;
		private string _date;
		private string _comment;

		public int Version
		{
			get { return _version; }
			set { _version = value; }
		}

		public string UserName
		{
			get { return _userName; }
			set { _userName = value; }
		}

		public string Date
		{
			// Normalising on both get and set keeps the output in the global format, even for a
			// _date restored without passing through the setter.
			get { return Utils.ConvertAnyStringToGlobalDateTimeFormat(_date); }
			set { _date = Utils.ConvertAnyStringToGlobalDateTimeFormat(value); }
		}

		[Skip]
		[XmlIgnore]
		public string ShortDate
		{
			get { return Utils.ConvertAnyStringToGlobalShortDateFormat(_date); }
		}

		public string Comment
		{
			get { return _comment; }
			set { _comment = value; }
		}

		/// <summary>
		/// Version and Comment are left at their defaults (0 and null) for the caller to fill in.
		/// Profile.CurrentProfile and its User must be set.
		/// </summary>
		public static HistoryItem Create()
		{
			return new HistoryItem
			{
				UserName = Profile.CurrentProfile.User.Name,
				Date = DateTime.Now.ToString(Utils.GlobalDateTimeFormat)
			};
		}
	}
}
