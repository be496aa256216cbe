/*
 * Holds translated strings keyed by text id and language id. They are filled from the TEXTCONTENT
 * table by Load or from XML by ReadTranslationStrings, and written back to XML by the Write
 * methods. GetText falls back along the language list set by InitLangs and returns an empty string
 * when nothing matches. CopyTranslationTo merges one text's translations into another dictionary
 * and returns the id they end up under, which differs from the given id when the target holds a
 * conflicting text.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Pelvirel.Valvestar.Core.Dictionary
{
	[Serializable]
	public class TranslationDict : ICloneable
	{//словарь переводов для конкретного справочника
		[Serializable]
		internal struct TransKey // ключ
		{
			int _textID;
			int _langID;
			public TransKey(int textID, int langID)
			{
				_textID = textID;
				_langID = langID;
			}

			public int TextID
			{
				get { return _textID; }
			}
			public int LangID
			{
				get { return _langID; }
			}
		}
		[Serializable]
		internal class TransComparer : IEqualityComparer<TransKey>
		{
			#region IEqualityComparer<TransKey> Members

			public bool Equals(TransKey x, TransKey y)
			{
				return (x.TextID == y.TextID) && (x.LangID == y.LangID);
			}
			/// <summary>
			/// Language id goes in the upper bits and text id in the lower, e.g. LangID 2 and
			/// TextID 7 give (2 &lt;&lt; 16) + 7 = 131079.
			/// </summary>
			public int GetHashCode(TransKey obj)
			{
				return (obj.LangID << 16) + obj.TextID;
			}
			#endregion
		}
		/// <summary>
		/// Holds only non-empty strings: Load, SetText and ReadTranslationString skip or remove
		/// empty text.
		/// </summary>
		Dictionary<TransKey, string> _translations;
		/// <summary>
		/// Fallback languages, tried in array order by GetText; starts out as just the default
		/// language.
		/// </summary>
		int[] _langs;
		internal TranslationDict()
		{
			_langs = new int[] { LangDict.DefaultLang };
			_translations = new Dictionary<TransKey, string>(new TransComparer());
		}
		internal TranslationDict(TranslationDict dict)
		{
			// The language array reference is shared with the source, while the translation
			// entries are copied into a new dictionary, so a Clone result can change texts
			// independently.
			_langs = dict._langs;
			_translations = new Dictionary<TransKey, string>(dict._translations, new TransComparer());
		}

		internal void InitLangs(int[] langs)
		{
			_langs = langs;
		}

		internal void Load(DbConnection conn, List<int> textIds)
		{
			string dbQuery = "select \r\n" + "  tc.textid, tc.langid, tc.text\r\n" + "from\r\n" + "  TEXTCONTENT tc\r\n" + "where\r\n" + "  (tc.textid in ({0}))";

			if (textIds.Count > 0)
			{
				StringBuilder s = new StringBuilder(textIds.Count * 4);
				s.Append(' ');
				for (int i = 0; i < textIds.Count; i++)
				{
					s.Append(textIds[i]);
					s.Append(',');
				}
				// Overwrites the trailing comma, so ids 5 and 12 become " 5,12 "; with an empty
				// list no query runs at all.
				s[s.Length - 1] = ' ';

				using (DbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = String.Format(dbQuery, s.ToString());

					using (DbDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							int textID = (int)reader["textid"];
							int langID = (int)reader["langid"];
							// A database null is not a string, so it yields null here and the row
							// is skipped along with empty text; later rows for the same key
							// overwrite earlier ones.
							string translation = reader["text"] as string;
							if (translation != null && translation.Length > 0)
							{
								_translations[new TransKey(textID, langID)] = translation;
							}
						}
					}
				}
			}
		}
		public string GetText(int textID)
		{
			int lcid = CultureInfo.CurrentCulture.LCID;
			return GetText(textID, lcid);
		}

		/// <summary>
		/// Tries the exact language first, then each entry of _langs in order except lcid itself;
		/// e.g. with _langs {A, B} and no entry for C, asking for C tries A before B.
		/// </summary>
		public string GetText(int textID, int lcid)
		{
			string text = null;

			TransKey key = new TransKey(textID, lcid);
			if (!_translations.TryGetValue(key, out text))
			{
				for (int j = 0; j < _langs.Length; j++)
				{
					if (_langs[j] != lcid)
					{
						TransKey key2 = new TransKey(textID, _langs[j]);
						if (_translations.TryGetValue(key2, out text))
						{
							break;
						}
					}
				}
			}

			return (text == null) ? string.Empty : text;
		}

		public bool TryGetText(int textID, int lcid, out string text)
		{
			TransKey key = new TransKey(textID, lcid);
			return _translations.TryGetValue(key, out text);
		}

		public void SetText(int textID, int lcid, string text)
		{
			TransKey key = new TransKey(textID, lcid);
			// Null or empty text deletes the entry instead of storing it.
			if (text != null && text.Length > 0)
			{
				_translations[key] = text;
			}
			else
			{
				if (_translations.ContainsKey(key))
				{
					_translations.Remove(key);
				}
			}
		}

		public void SetText(int textID, string text)
		{
			int lcid = System.Globalization.CultureInfo.CurrentCulture.LCID;
			SetText(textID, lcid, text);
		}

		public void Remove(int textID)
		{
			// Keys are gathered first because removing from a Dictionary while enumerating its
			// keys throws.
			List<TransKey> textKeyList = new List<TransKey>();
			foreach (TransKey key in _translations.Keys)
			{
				if (textID == key.TextID)
				{
					textKeyList.Add(key);
				}
			}

			foreach (TransKey key in textKeyList)
			{
				_translations.Remove(key);
			}
		}

		/// <summary>
		/// Returns the smallest id from 60001 upward not used by any entry; ids 60001 and 60002 in
		/// use give 60003.
		/// </summary>
		public int GenerateTextID()
		{
			List<int> textIds = new List<int>();
			foreach (TransKey key in _translations.Keys)
			{
				if (!(textIds.Contains(key.TextID)))
				{
					textIds.Add(key.TextID);
				}
			}

			int textIdCounter = 60001;
			while (textIds.Contains(textIdCounter))
				textIdCounter++;

			return textIdCounter;
		}

		/// <summary>
		/// Copies every language of textID from this dictionary into dict and returns the id used
		/// there. If dict lacks textID, all are added under it; if each language dict holds for
		/// textID exists here with an equal string, only the missing languages are added; otherwise
		/// the whole set goes under a fresh id.
		/// </summary>
		internal int CopyTranslationTo(TranslationDict dict, int textID)
		{
			List<int> langsThisKey = new List<int>();

			foreach (TransKey key in _translations.Keys)
			{
				if (textID == key.TextID)
				{
					langsThisKey.Add(key.LangID);
				}
			}

			List<int> langsKey = new List<int>();
			int localTextId = 0;
			foreach (TransKey key in dict._translations.Keys)
			{
				if (textID == key.TextID)
				{
					langsKey.Add(key.LangID);
				}

				if (key.TextID > localTextId)
				{
					localTextId = key.TextID;
				}
			}

			if (langsKey.Count > 0)
			{
				bool bGenKey = false;
				foreach (int lcid in langsKey)
				{
					if (!(langsThisKey.Contains(lcid)))
					{
						bGenKey = true;
						break;
					}

					TransKey nativeKey = new TransKey(textID, lcid);

					string nativeString;
					if (_translations.TryGetValue(nativeKey, out nativeString))
					{
						string appendString;
						if (dict._translations.TryGetValue(nativeKey, out appendString))
						{
							if (!(String.Equals(nativeString, appendString)))
							{
								bGenKey = true;
								break;
							}
						}
						else
						{
							bGenKey = true;
							break;
						}
					}
					else
					{
						bGenKey = true;
						break;
					}
				}

				if (bGenKey)
				{
					// The fresh id is at least 60001 and above every id in dict, so the Add calls
					// below cannot hit an existing key; e.g. a largest id of 60005 gives 60006.
					int textID1 = 60001;
					if (textID1 <= localTextId) {
						textID1 = localTextId + 1;
                    }

					foreach (int lcid in langsThisKey)
					{
						TransKey appendKeyA = new TransKey(textID1, lcid);
						TransKey appendKeyB = new TransKey(textID, lcid);
						string appendString;
						if (_translations.TryGetValue(appendKeyB, out appendString))
						{
							dict._translations.Add(appendKeyA, appendString);
						}
					}

					return textID1;
				}
				else
				{
					// The languages dict already has match this one, so only those absent from
					// dict are added.
					foreach (int lcid in langsThisKey)
					{
						if (!(langsKey.Contains(lcid)))
						{
							TransKey nativeKey = new TransKey(textID, lcid);
							string nativeString;
							if (_translations.TryGetValue(nativeKey, out nativeString))
							{
								dict._translations.Add(nativeKey, nativeString);
							}
						}
					}
					return textID;
				}
			}
			else
			{
				foreach (int lcid in langsThisKey)
				{
					TransKey nativeKey = new TransKey(textID, lcid);
					string appendString;
					if (_translations.TryGetValue(nativeKey, out appendString))
					{
						dict._translations.Add(nativeKey, appendString);
					}
				}
				return textID;
			}
		}

		#region Xml
		/// <summary>
		/// Reads s child elements until the end tag at the starting depth; an empty element has no
		/// children, so it returns at once.
		/// </summary>
		internal void ReadTranslationStrings(XmlReader reader)
		{
			if (reader.IsEmptyElement)
				return;

			bool whileIter = true;
			int depth = reader.Depth;

			while (reader.Read())
			{
				switch (reader.NodeType)
				{
				case XmlNodeType.Element:
					if ("s" == reader.Name)
						ReadTranslationString(reader);
					break;
				case XmlNodeType.EndElement:
					if (depth == reader.Depth)
						whileIter = false;
					break;
				}
				if (!whileIter)
					return;
			}
		}

		/// <summary>
		/// Parses the id and lng attributes as invariant integers and stores the element text; a
		/// missing or zero attribute, or empty text, adds nothing.
		/// </summary>
		void ReadTranslationString(XmlReader reader)
		{
			int textID = 0;
			int langID = 0;

			if (reader.HasAttributes)
			{
				while (reader.MoveToNextAttribute())
				{
					switch (reader.Name)
					{
					case "id":
						textID = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
						break;
					case "lng":
						langID = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
						break;
					}
				}
			}

			if (textID != 0 && langID != 0)
			{
				string text = reader.ReadString();
				if (text != null && text.Length > 0)
				{
					_translations[new TransKey(textID, langID)] = text;
				}
			}
		}

		/// <summary>
		/// Emits the same translations/s/id/lng layout that ReadTranslationStrings reads back.
		/// </summary>
		internal void WriteTranslationStrings(XmlWriter writer)
		{
			writer.WriteStartElement("translations");
			foreach (KeyValuePair<TransKey, string> item in _translations)
			{
				writer.WriteStartElement("s");
				writer.WriteAttributeString("id", Convert.ToString(item.Key.TextID, NumberFormatInfo.InvariantInfo));
				writer.WriteAttributeString("lng", Convert.ToString(item.Key.LangID, NumberFormatInfo.InvariantInfo));
				writer.WriteString(item.Value);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes only entries whose text id is in textIds, in the same layout.
		/// </summary>
		internal void WriteTranslationStringsByTextId(XmlWriter writer, List<int> textIds)
		{
			writer.WriteStartElement("translations");
			foreach (KeyValuePair<TransKey, string> item in _translations)
			{
				if (textIds.Contains(item.Key.TextID))
				{
					writer.WriteStartElement("s");
					writer.WriteAttributeString("id", Convert.ToString(item.Key.TextID, NumberFormatInfo.InvariantInfo));
					writer.WriteAttributeString("lng", Convert.ToString(item.Key.LangID, NumberFormatInfo.InvariantInfo));
					writer.WriteString(item.Value);
					writer.WriteEndElement();
				}
			}
			writer.WriteEndElement();
		}
		#endregion

		internal void Clear()
		{
			_translations.Clear();
		}

		#region ICloneable Members

		public object Clone()
		{
			return new TranslationDict(this);
		}

		#endregion
	}
}
