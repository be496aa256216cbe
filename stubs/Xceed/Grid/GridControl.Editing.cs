// Stand-in for Xceed.Grid (Xceed's grid for Windows Forms), not the original library.
// This file: in-place editing, one editor control at a time. The editor is the cell's
// CellEditor (GridComboBox, GridCheckBox, CustomEditor) or a control made by its
// CellEditorManager (a WinTextBox by default). Events: DataRow.BeginningEdit, Cell.EditEntered,
// CellEditorManager.ActivatingControl, Cell.LeavingEdit (NewValue, Cancel), Cell.EditLeft.
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
    public partial class GridControl
    {
        Cell editingCell;
        Control editorControl;
        CellEditorManager editorManager;
        Form customEditorHost;
        string initialEditText;
        bool endingEdit;

        /// <summary>Raised after a cell's edited value was committed (the validation provider listens).</summary>
        internal static event Action<Cell> CellCommitted;

        internal Cell EditingCell { get { return editingCell; } }
        internal Control EditorControl { get { return editorControl; } }

        /// <summary>Opens the cell's editor; false when the cell is read-only or the edit was refused.</summary>
        internal bool BeginEdit(Cell cell, bool byMouse)
        {
            if (cell == editingCell)
                return true;
            if (editingCell != null && !EndEdit(true, false))
                return false;
            if (cell.GridControl != this || cell.IsReadOnly || !cell.Visible)
                return false;
            DataRow dataRow = cell.ParentRow as DataRow;
            if (dataRow != null && !dataRow.RaiseBeginningEdit())
                return false;
            if (currentCell != cell)
            {
                currentCell = cell;
                SetCurrentRow(cell.ParentRow);
            }
            EnsureVisible(cell.ParentRow);
            if (GetCellBounds(cell).IsEmpty)
                return false;

            if (cell.IsPlainBoolean)
            {
                if (byMouse)
                    ToggleBoolean(cell);
                return false;
            }

            CellEditor editor = cell.CellEditor;
            CustomEditor custom = editor as CustomEditor;
            Control control;
            editorManager = null;
            if (editor != null)
            {
                control = editor.Control;
                if (control == null)
                    return false;
                initialEditText = null;
            }
            else
            {
                editorManager = cell.CellEditorManager;
                control = editorManager.CreateEditorControl();
                if (control == null)
                    return false;
                editorManager.SetControlValue(control, cell);
                initialEditText = control.Text;
            }
            if (custom != null)
                custom.SetValue(cell.Value);

            editingCell = cell;
            editorControl = control;
            if (custom != null)
                ShowCustomEditor(custom, cell);
            else
            {
                PlaceEditor();
                if (control.Parent != this)
                    Controls.Add(control);
                control.Visible = true;
                control.BringToFront();
                control.Leave += EditorControl_Leave;
                Xceed.Editors.WinTextBox textBox = control as Xceed.Editors.WinTextBox;
                if (textBox != null)
                {
                    textBox.TextBoxArea.Focus();
                    textBox.TextBoxArea.SelectAll();
                }
                else
                    control.Focus();
            }
            GridCheckBox check = control as GridCheckBox;
            if (check != null)
            {
                if (cell.Value is bool && check.Checked != (bool)cell.Value)
                    check.Checked = (bool)cell.Value;
                check.CheckedChanged += CheckBox_CheckedChanged;
            }
            GridComboBox combo = control as GridComboBox;
            if (combo != null)
                combo.SelectionChangeCommitted += ComboBox_SelectionChangeCommitted;

            Invalidate();
            cell.RaiseEditEntered();
            if (editorManager != null)
                editorManager.RaiseActivatingControl(control);
            if (editingCell == cell)
            {
                if (check != null && byMouse && check.AutoCheck)
                    check.Checked = !check.Checked;
                if (combo != null && byMouse && combo.IsHandleCreated)
                    BeginInvoke((MethodInvoker)delegate { if (editorControl == combo) combo.DroppedDown = true; });
            }
            return true;
        }

        /// <summary>A click on a yes/no cell turns it over, through EditEntered, LeavingEdit and EditLeft.</summary>
        void ToggleBoolean(Cell cell)
        {
            bool newValue = !(cell.Value is bool && (bool)cell.Value);
            using (GridCheckBox check = new GridCheckBox())
            {
                check.Checked = newValue;
                cell.RaiseEditEntered();
                LeavingEditEventArgs e = new LeavingEditEventArgs(check, newValue);
                cell.RaiseLeavingEdit(e);
                if (!e.Cancel)
                {
                    cell.Value = e.NewValue;
                    if (CellCommitted != null)
                        CellCommitted(cell);
                }
                cell.RaiseEditLeft(!e.Cancel);
            }
        }

        /// <summary>Puts the editor control over its cell.</summary>
        void PlaceEditor()
        {
            if (editingCell == null || editorControl == null || customEditorHost != null)
                return;
            Rectangle bounds = GetCellBounds(editingCell);
            if (bounds.IsEmpty)
                return;
            if (editorControl is GridCheckBox)
            {
                int size = Math.Min(bounds.Height, 17);
                int x = editingCell.HorizontalAlignment == HorizontalAlignment.Center ? bounds.X + (bounds.Width - size) / 2
                    : editingCell.HorizontalAlignment == HorizontalAlignment.Right ? bounds.Right - size - 2 : bounds.X + 2;
                editorControl.Bounds = new Rectangle(x, bounds.Y + (bounds.Height - size) / 2, size, size);
                editorControl.BackColor = editingCell.BackColor;
            }
            else if (editorControl is ComboBox)
            {
                editorControl.Bounds = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                editorControl.Top = bounds.Y + Math.Max(0, (bounds.Height - editorControl.Height) / 2);
            }
            else
                editorControl.Bounds = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        /// <summary>A custom editor's control stays with its parent; that parent is shown under the cell.</summary>
        void ShowCustomEditor(CustomEditor custom, Cell cell)
        {
            Control shown = custom.ShownControl;
            Rectangle bounds = GetCellBounds(cell);
            Form host = new Form();
            host.FormBorderStyle = FormBorderStyle.None;
            host.ShowInTaskbar = false;
            host.StartPosition = FormStartPosition.Manual;
            host.ClientSize = new Size(Math.Max(shown.Width, bounds.Width), Math.Max(shown.Height, 20));
            host.Location = PointToScreen(new Point(bounds.X, bounds.Bottom));
            shown.Location = Point.Empty;
            host.Controls.Add(shown);
            shown.Visible = true;
            host.Deactivate += delegate { if (customEditorHost == host) BeginInvoke((MethodInvoker)delegate { if (customEditorHost == host) EndEdit(true, false); }); };
            customEditorHost = host;
            Form owner = FindForm();
            if (owner != null)
                host.Show(owner);
            else
                host.Show();
            custom.Control.Focus();
        }

        void EditorControl_Leave(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            if (!IsHandleCreated)
            {
                if (editorControl == control)
                    EndEdit(true, false);
                return;
            }
            BeginInvoke((MethodInvoker)delegate
            {
                if (editorControl == control && !control.ContainsFocus)
                    EndEdit(true, false);
            });
        }

        void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            GridCheckBox check = (GridCheckBox)sender;
            if (editorControl == check && editingCell != null)
                editingCell.Value = check.Checked;
        }

        void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            GridComboBox combo = (GridComboBox)sender;
            if (editorControl == combo && editingCell != null)
                editingCell.Value = combo.CellValue;
        }

        /// <summary>
        /// Closes the editor. With commit the new value goes through LeavingEdit (whose handlers may
        /// change it or cancel) into the cell. A cancel on Enter keeps the editor open; a cancel when
        /// focus moves away drops the typed value. Returns false only when the editor stays open.
        /// </summary>
        internal bool EndEdit(bool commit, bool byKey)
        {
            if (editingCell == null || endingEdit)
                return true;
            endingEdit = true;
            Cell cell = editingCell;
            Control control = editorControl;
            bool committed = false;
            try
            {
                if (commit)
                {
                    object newValue;
                    bool changed;
                    CustomEditor custom = cell.CellEditor as CustomEditor;
                    if (custom != null)
                    {
                        newValue = custom.GetValue(cell.Value);
                        changed = true;
                    }
                    else if (control is GridComboBox)
                    {
                        newValue = ((GridComboBox)control).CellValue;
                        changed = !Equals(newValue, cell.Value);
                        // A pick made with the keyboard is committed here, as a pick with the mouse is when made.
                        if (changed)
                            ((GridComboBox)control).RaiseSelectionChangeCommitted();
                    }
                    else if (control is GridCheckBox)
                    {
                        newValue = ((GridCheckBox)control).Checked;
                        changed = !Equals(newValue, cell.Value);
                    }
                    else
                    {
                        newValue = editorManager.GetControlValue(control, cell);
                        changed = control.Text != initialEditText;
                        Type valueType = cell.ValueType;
                        if (changed && newValue is string && valueType != null && valueType != typeof(string) && valueType != typeof(object))
                        {
                            // Text that is not a value of the cell's type is refused, as the grid refuses it.
                            cell.SetValidationError(string.Format(System.Globalization.CultureInfo.CurrentCulture, "'{0}' is not a valid {1}.", newValue, valueType.Name));
                            if (byKey)
                                return false;
                            changed = false;
                        }
                    }

                    committed = true;
                    if (changed)
                    {
                        LeavingEditEventArgs e = new LeavingEditEventArgs(control, newValue);
                        cell.RaiseLeavingEdit(e);
                        if (e.Cancel)
                        {
                            if (byKey)
                                return false;
                            committed = false;
                        }
                        else
                        {
                            cell.Value = e.NewValue;
                            if (CellCommitted != null)
                                CellCommitted(cell);
                        }
                    }
                }

                bool hadFocus = control != null && control.ContainsFocus;
                editingCell = null;
                editorControl = null;
                control.Leave -= EditorControl_Leave;
                if (control is GridCheckBox)
                    ((GridCheckBox)control).CheckedChanged -= CheckBox_CheckedChanged;
                if (control is GridComboBox)
                    ((GridComboBox)control).SelectionChangeCommitted -= ComboBox_SelectionChangeCommitted;
                if (customEditorHost != null)
                {
                    Form host = customEditorHost;
                    customEditorHost = null;
                    CustomEditor custom = cell.CellEditor as CustomEditor;
                    Control shown = custom != null ? custom.ShownControl : null;
                    if (shown != null && shown.Parent == host)
                        host.Controls.Remove(shown);
                    host.Close();
                    host.Dispose();
                }
                else if (control.Parent == this)
                {
                    Controls.Remove(control);
                    if (editorManager != null)
                        control.Dispose();
                }
                editorManager = null;
                if (hadFocus && CanFocus)
                    Focus();
                Invalidate();
                cell.RaiseEditLeft(committed);
                return true;
            }
            finally
            {
                endingEdit = false;
            }
        }
    }
}
