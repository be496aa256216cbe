using System.Collections.Generic;

namespace Pelvirel.Valvestar.Core.Dictionary
{
    /// <summary>
    /// Provides the main dictionary class.
    /// </summary>
    public static class VsDictionary
    {
        /// <summary>
        /// Both dictionaries are loaded on first access and then kept for the life of the process;
        /// later reads return the same instance.
        /// </summary>
        private static LangDict _langDict;
        private static PipeComponentDict _pipeCompDict;

        /// <summary>
        /// Gets the <see cref="LangDict"/>.
        /// </summary>
        /// <value>The <see cref="LangDict"/>.</value>
        public static LangDict Languages
        {
            get
            {
                if (_langDict == null)
                {
                    _langDict = new LangDict();
                    _langDict.Load(null);
                }

                return (_langDict);
            }
        }

        /// <summary>
        /// Gets the <see cref="PipeComponentDict"/>.
        /// </summary>
        /// <value>The <see cref="PipeComponentDict"/>.</value>
        public static PipeComponentDict PipeComponents
        {
            get
            {
                if (_pipeCompDict == null)
                {
                    // Languages is resolved first because the pipe component dictionary is built
                    // with its language ids. The result is held in a local and stored in the field
                    // only after Load returns, so an exception while loading leaves the field null
                    // and the next access tries again.
                    PipeComponentDict pipeComponentDictTemp = new PipeComponentDict(Languages.GetLangIds());

                    // open database connection
                    using (System.Data.Common.DbConnection conn = Pelvirel.Valvestar.Core.Utils.GetApplicationDbProviderFactory().CreateConnection())
                    {
                        conn.ConnectionString = Utils.ApplicationDatabaseConnectionString;

                        conn.Open();

                        // reqad all pipe components into dictionary
                        pipeComponentDictTemp.Load(conn);

                        // close database connection
                        conn.Close();
                    }

                    _pipeCompDict = pipeComponentDictTemp;
                }

                return (_pipeCompDict);
            }
        }


    }
}
