/*
 * Holds the serial number and date strings for a nameplate. The date passes through
 * Utils.ConvertAnyStringToGlobalDateTimeFormat both when stored and when read. The default
 * constructor starts with an empty serial number and a null date.
 */
using System;

namespace Pelvirel.Valvestar.Core.Valves
{
	[Serializable]
	public class AdditionalFieldsForNameplate
	{
		private string _serialNumberForNameplate;
		private string _dateForNameplate;

		public AdditionalFieldsForNameplate()
		{
			_serialNumberForNameplate = "";
			_dateForNameplate = null;
		}

		public AdditionalFieldsForNameplate(string sn, string date)
		{
			SerialNumberForNameplate = sn;
			DateForNameplate = date;
		}

		public string SerialNumberForNameplate
		{
			get { return _serialNumberForNameplate; }
			set { _serialNumberForNameplate = value; }
		}

		public string DateForNameplate
		{
			get { return Utils.ConvertAnyStringToGlobalDateTimeFormat(_dateForNameplate); }
			set { _dateForNameplate = Utils.ConvertAnyStringToGlobalDateTimeFormat(value); }
		}
	}
}
