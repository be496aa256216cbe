/*
 * Asks the user for a save path when the target file already exists, showing a SaveFileDialog on
 * the thread of the open form named "FormMain". ShowSaveDialog builds the dialog, passes it
 * through Invoke to ShowDialog, and reads the outcome back from the shared static DialogResultOK,
 * so the reset before Invoke and the read after it must stay in that order.
 */
using System.IO;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Core
{
    public sealed class ReportSaveDialogController
    {
        #region Singleton stuff
        private static readonly ReportSaveDialogController _instance;
        private ReportSaveDialogController() { }

        static ReportSaveDialogController()
        {
            _instance = new ReportSaveDialogController();
            DialogResultOK = false;
        }

        private static ReportSaveDialogController Instance
        {
            get { return _instance; }
        }
        #endregion


        /// <summary>
        /// Carries the dialog outcome from ShowDialog back to ShowSaveDialog across the Invoke
        /// call; it stays false when no usable main form is found.
        /// </summary>
        public static bool DialogResultOK;
        private delegate void ShowDialogDelegate(SaveFileDialog fileDialog);
        private static void ShowDialog(SaveFileDialog fileDialog)
        {
            Form СonMainWindow = Application.OpenForms["FormMain"];

            if (СonMainWindow != null && !СonMainWindow.IsDisposed)
            {
                DialogResultOK = fileDialog.ShowDialog(СonMainWindow) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Показ диалога сохранения
        /// </summary>
        /// <returns>True - пользователь нажал ОK, False - отмена операции</returns>
        public static bool ShowSaveDialog(string defaultExt, string resourseNameForFilter, ref string fileName, bool overwritePrompt)
        {
            bool result = true;

            // When the file does not exist yet, no dialog is shown and the method returns true
            // with fileName unchanged.
            if (File.Exists(fileName))
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.CheckPathExists = true;
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.OverwritePrompt = overwritePrompt;
                    saveFileDialog.DefaultExt = defaultExt;
                    saveFileDialog.Filter = Utils.GetResourceString(resourseNameForFilter);
                    saveFileDialog.InitialDirectory = Utils.GetSafeFolderPath(Profile.CurrentProfile.Options.Paths.ProjectsPath);
                    saveFileDialog.FileName = Path.Combine(Utils.GetSafeFolderPath(Path.GetDirectoryName(fileName)),
                                                           Utils.GetSafeFilePath(Path.GetFileName(fileName)));

                    ShowDialogDelegate showDialogDelegate = ShowDialog;
                    // Reset so that a result left over from an earlier call cannot count as OK if
                    // the main form is missing or disposed.
                    DialogResultOK = false;

                    Form СonMainWindow = Application.OpenForms["FormMain"];

                    if (СonMainWindow != null && !СonMainWindow.IsDisposed)
                    {
                        // Invoke blocks until ShowDialog has run on the form's UI thread, so
                        // DialogResultOK is set before it is read below.
                        СonMainWindow.Invoke(showDialogDelegate, new object[] { saveFileDialog });
                    }

                    if (DialogResultOK)
                    {
                        fileName = saveFileDialog.FileName;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }

            return result;
        }
    }
}
