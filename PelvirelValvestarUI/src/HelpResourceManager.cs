/*
 * Resolves help content for the UI: an embedded resource table maps keys to help topic strings,
 * and a culture-specific compiled help file is picked from the Help folder beside the executable.
 * The static constructor sets up the resource table and the folder before any member runs.
 * HelpFileCheck must run before HelpFilePath is read, because it sets the file name that the path
 * combines.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.IO;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
    public class HelpResourceManager
    {
        #region Properties...

        private static string _helpFileName;
        private static string _helpPath;
        public static string HelpFilePath { get { return Path.Combine(_helpPath, helpFileName); } }
        
        private static string helpFileName
        {
            get{ return _helpFileName; }
            // For example, with culture de-DE, HelpFileCheck passes "de-DE.chm"; if Help\de-DE.chm
            // does not exist, the name falls back to en-GB.chm, which is not itself checked.
            set { _helpFileName = File.Exists(Path.Combine(_helpPath, value)) ? value : "en-GB.chm"; }
        }

        #endregion Properties...

        private readonly static ResourceManager _resourceManager = null;

        #region Methods...


        static HelpResourceManager()
        {
            _resourceManager = new ResourceManager("Pelvirel.Valvestar.UI.Help.helpTopics", Assembly.GetExecutingAssembly());
            _helpPath = Application.StartupPath + @"\Help";
        }

        public static string GetHelpResourceString(string key)
        {
            string value = _resourceManager.GetString(key);
            // A missing key yields null, which ShowContextHelp takes as "no topic here" and moves
            // on to the parent control.
            if (value == null)
            {
                return null;
            }
            // Resolve escaped newline, carriage return and tab characters     
            // from the string read from the resource file.    
            value = value.Replace("\\n", "\n");
            value = value.Replace("\\r", "\r");
            value = value.Replace("\\t", "\t");    
            return value;
        }

        private static string getCurrentLanguageName()
        {
            return Thread.CurrentThread.CurrentCulture.Name;
        }

        public static void HelpFileCheck()
        {
            helpFileName = getCurrentLanguageName() + ".chm";            
        }

        #endregion Methods...
        
    }
}
