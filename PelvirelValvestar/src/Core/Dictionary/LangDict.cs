/*
 * Holds the language ids offered by the application, stored as integer values of the Language
 * enum. A new instance stays empty until Load fills it; GetLangIds then hands the ids out, and
 * DefaultLang gives English without needing an instance.
 */
using System.Collections.Generic;
using System.Data.Common;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Dictionary
{
    public class LangDict
    {
        private List<int> _langs;

        public LangDict()
        {
            _langs = new List<int>();
        }

        /// <summary>
        /// Appends a fixed list of seventeen languages in this order without reading the
        /// connection, so each further call appends the whole list again as duplicates.
        /// </summary>
        public void Load(DbConnection conn)
        {
            _langs.Add((int)Language.English);
            _langs.Add((int)Language.German);
            _langs.Add((int)Language.French);
            _langs.Add((int)Language.Danish);
            _langs.Add((int)Language.Hungary);
            _langs.Add((int)Language.Italian);
            _langs.Add((int)Language.Dutch);
            _langs.Add((int)Language.Norwegian);
            _langs.Add((int)Language.Polish);
            _langs.Add((int)Language.Russian);
            _langs.Add((int)Language.Croatian);
            _langs.Add((int)Language.Swedish);
            _langs.Add((int)Language.Turkish);
            _langs.Add((int)Language.Slovenian);
            _langs.Add((int)Language.Portuguese);
            _langs.Add((int)Language.Spanish);
            _langs.Add((int)Language.Chinese);
        }

        public int[] GetLangIds()
        {
            // ToArray returns a new array, so callers cannot alter the stored list through it.
            return _langs.ToArray();
        }

        public static int DefaultLang
        {
            get
            {
                return (int)Language.English;
            }
        }
    }
}
