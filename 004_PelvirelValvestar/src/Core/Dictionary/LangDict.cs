using System.Collections.Generic;
using System.Data.Common;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Dictionary
{
    /// <summary>
    /// The list of supported interface language ids, in display order.
    /// </summary>
    public class LangDict
    {
        private List<int> _langs;

        public LangDict()
        {
            _langs = new List<int>();
        }

        /// <summary>
        /// The ids are fixed and the connection is not read. Calling Load twice adds duplicates.
        /// </summary>
        public void Load(DbConnection conn)
        {
            _langs.Add((int)Language.English);
            _langs.Add(0x407);
            _langs.Add(0x40c);
            _langs.Add(0x406);
            _langs.Add(0x40e);
            _langs.Add(0x410);
            _langs.Add(0x413);
            _langs.Add(0x414);
            _langs.Add(0x415);
            _langs.Add(0x419);
            _langs.Add(0x41a);
            _langs.Add(0x41d);
            _langs.Add(0x41f);
            _langs.Add(0x424);
            _langs.Add(0x816);
            _langs.Add(0xc0a);
            _langs.Add(0x804);
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the list.
        /// </summary>
        public int[] GetLangIds()
        {
            return _langs.ToArray();
        }

        public static int DefaultLang
        {
            get
            {
                // Must stay equal to the first id that Load adds.
                return (int)Language.English;
            }
        }
    }
}
