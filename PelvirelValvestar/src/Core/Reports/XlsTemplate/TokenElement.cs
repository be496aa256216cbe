/*
 * One segment of a template token: its name and, when the segment had a bracketed index, that
 * number.
 */
namespace Pelvirel.Valvestar.Core.Reports.XlsTemplate
{
	public class TokenElement
	{
		private string _text;
		private int? _indexValue;

		public TokenElement(string text, string indexValue)
			: this(text, ConvertIndexValue(indexValue))
		{
		}

		public TokenElement(string tokenText, int? indexValue)
		{
			_text = tokenText;
			_indexValue = indexValue;
		}

		/// <summary>
		/// No index text, as for "Name", gives null; digits too large for an int, such as
		/// "99999999999", also give null.
		/// </summary>
		private static int? ConvertIndexValue(string indexValue)
		{
			int retVal;
			if (int.TryParse(indexValue, out retVal))
			{
				return retVal;
			}
			else
			{
				return null;
			}
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public int? IndexValue
		{
			get { return _indexValue; }
			set { _indexValue = value; }
		}
	}
}
