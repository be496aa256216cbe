/*
 * Edits a grid cell that holds a file or folder path by opening a dialog when the cell's editor is
 * activated. The constructor registers the editor with the target cell and prepares either a
 * folder dialog or a file dialog, filling in the defaults it was given. On activation the dialog
 * starts from the cell's current path. The chosen path is then written to the cell and to the
 * editor text, or, for files with ShowText off, loaded as an image. The remaining overrides
 * convert between the cell value and the text box.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using System.Drawing.Design;
using Xceed.Editors;
using Xceed.UI;
using Pelvirel.Valvestar.Core;
using System.IO;
using Pelvirel.Valvestar.Core.Utility;
using System.Drawing;

namespace Pelvirel.Valvestar.UI
{
    public class PathEditor : CellEditorManager
    {
        /// <summary>
        /// Only one of the two dialogs is created for each instance, chosen by the constructor's
        /// FolderBrowser flag, and OnActivateControl picks its branch by which one is non-null.
        /// </summary>
        public OpenFileDialog fileDialog;
        public FolderBrowserDialog folderDialog;
        Cell cell;
        /// <summary>
        /// When false, a chosen file is shown as an image instead of a path, and a chosen folder is
        /// not stored at all.
        /// </summary>
        public Boolean ShowText = true;


        public PathEditor(Cell targetCell, string defaultPath, string title, string defaultExt, string filter, Boolean FolderBrowser)
            : base(new WinTextBox(), true, true)
        {
            cell = targetCell;
            cell.CellEditorManager = this;

            // The dialog opens from this handler each time the cell's editor control is activated.
            ActivatingControl += new CellEditorEventHandler(OnActivateControl);

            if (FolderBrowser)
            {
                folderDialog = new FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = true;
                if (!string.IsNullOrEmpty(defaultPath))
                    folderDialog.SelectedPath = defaultPath;
            }
            else
            {
                fileDialog = new OpenFileDialog();
                if (!string.IsNullOrEmpty(defaultPath))
                {
                    // The attributes decide whether defaultPath is a folder or a file. Any
                    // failure, such as a path that does not exist, is swallowed, so the dialog
                    // simply opens without a starting location.
                    try
                    {
                        FileAttributes attr = File.GetAttributes(defaultPath);
                        if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                        {
                            fileDialog.InitialDirectory = defaultPath;
                        }
                        else
                        {
                            fileDialog.FileName = Path.GetFileName(defaultPath);
                            fileDialog.InitialDirectory = Path.GetDirectoryName(defaultPath);
                        }
                    }
                    catch (Exception) { }
                }

                // Title, extension and filter are applied only when non-empty, so the dialog keeps
                // its own defaults otherwise.
                if(title != "")
                    fileDialog.Title = title;
                if(defaultExt != "")
                    fileDialog.DefaultExt = defaultExt;
                if (filter != "")
                {
                    fileDialog.Filter = filter;
                    fileDialog.FilterIndex = 0;
                }
                fileDialog.CheckFileExists = true;
                fileDialog.CheckPathExists = true;
                fileDialog.ValidateNames = true;
            }
        }

        void OnActivateControl(object pathControl, CellEditorEventArgs e)
        {
            if (fileDialog != null)
            {
                // The cell's current path overrides the constructor defaults, so the dialog
                // reopens at the last chosen file.
                if (cell.Value != null && cell.Value.ToString() != "")
                {
                    fileDialog.FileName = Utils.GetSafeFilePath(Path.GetFileName(cell.Value.ToString()));
                    fileDialog.InitialDirectory = Utils.GetSafeFolderPath(Path.GetDirectoryName(cell.Value.ToString()));
                }

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (ShowText)
                    {
                        cell.Value = fileDialog.FileName;
                        e.Control.Text = fileDialog.FileName;
                    } 
                    else
                    {
                        // An ImageViewer gets the file's raw bytes and decodes them itself. Other
                        // cells get an Image loaded directly, and the old background image is
                        // disposed before it is replaced.
                        if (cell.CellViewer != null && cell.CellViewer is ImageViewer)
                        {
                            ImageViewer viewer = (ImageViewer)cell.CellViewer;
                            viewer.ImageBytes = File.ReadAllBytes(fileDialog.FileName);
                        }
                        else
                        {
                            Image newImage = Image.FromFile(fileDialog.FileName);
                            if(cell.BackgroundImage != null)
                            {
                                cell.BackgroundImage.Dispose();
                            }
                            cell.BackgroundImage = newImage;
                        }
                    }
                }
            }
            else if (folderDialog != null)
            {
                if (cell.Value != null && cell.Value.ToString() != "")
                {
                    // Appending a backslash makes GetDirectoryName return the folder itself:
                    // "C:\Data" becomes "C:\Data\", which yields "C:\Data".
                    folderDialog.SelectedPath = Path.GetDirectoryName(cell.Value.ToString() + @"\");
                }

                if (folderDialog.ShowDialog() == DialogResult.OK && ShowText)
                {
                    cell.Value = folderDialog.SelectedPath;
                    e.Control.Text = folderDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The dialogs are released only on explicit disposal, before the base editor is torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (fileDialog != null)
                    fileDialog.Dispose();
                if (folderDialog != null)
                    folderDialog.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void SetControlValueCore(System.Windows.Forms.Control control, Xceed.Grid.Cell cell)
        {

            // Null, DBNull and the cell's configured NullValue all show as an empty text box.
            if (cell.Value != null && cell.Value != DBNull.Value && cell.Value != cell.NullValue)
            {
                ((WinTextBox)control).TextBoxArea.Text = (string)Convert.ChangeType(cell.Value, typeof(string));
            }
            else
            {
                ((WinTextBox)control).TextBoxArea.Text = "";
            }
        }
        /// <summary>
        /// The editor control is built only when editing begins, not when the editor is assigned.
        /// </summary>
        protected override CreateControlMode CreateControlMode
        {
            get
            {
                return CreateControlMode.CreateControlOnBeginEdit;
            }
        }
        protected override Control CreateControl()
        {
            // We must clone the control in order to support multi-threaded scenarios.
            return ThemedControl.CloneControl(this.TemplateControl);
        }
        /// <summary>
        /// Convert.ChangeType throws if the text cannot be converted to the cell's data type; for a
        /// string type the text passes through unchanged.
        /// </summary>
        protected override object GetControlValueCore(Control control, Cell cell, Type returnDataType)
        {
            // Convert the Text property of the TextBox to the data type used by the Cell.Value property.
            return Convert.ChangeType(control.Text, returnDataType);
        }
    }
}
