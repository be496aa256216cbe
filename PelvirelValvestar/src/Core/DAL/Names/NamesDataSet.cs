using System;
using Pelvirel.Valvestar.Core.Dictionary;

namespace Pelvirel.Valvestar.Core.DAL.Names
{
	public partial class NamesDataSet
	{
		public partial class TEXTCONTENTDataTable
		{
			/// <summary>
			/// The text in the language, else in the default language, else in any language;
			/// an empty string when the id has no text.
			/// </summary>
			public string GetLocalizedText(int lcid, int textId)
			{
				TEXTCONTENTRow row = FindByTEXTIDLANGID(textId, lcid) ?? FindByTEXTIDLANGID(textId, LangDict.DefaultLang);
				if (row == null)
					foreach (TEXTCONTENTRow item in this)
						if (item.TEXTID == textId)
						{
							row = item;
							break;
						}
				return row == null || row.IsTEXTNull() ? String.Empty : row.TEXT;
			}
		}
	}
}
