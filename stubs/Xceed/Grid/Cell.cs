// Stand-in for Xceed.Grid (Xceed's grid for Windows Forms), not the original library.
// This file: the cells. A cell holds its value, formats it for display, names its editor and
// viewer, and raises the edit, value, mouse and paint events with itself as sender.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
    public abstract partial class Cell : VisualGridElement
    {
        internal CellRow parentRow;
        internal Cell template;
        internal Column autoColumn;
        internal string validationError = "";
        object value;
        CellEditor cellEditor;
        CellEditorManager cellEditorManager;
        bool cellEditorManagerSet;
        ICellViewer cellViewer;

        /// <summary>
        /// In this stub it is only stored and nothing is drawn from it, unlike Xceed Grid, which
        /// uses it to place the cell's background image.
        /// </summary>
        public ContentAlignment BackgroundImageAlignment { get; set; }
        public object NullValue { get; set; }

        public event EventHandler EditEntered;
        public event EditLeftEventHandler EditLeft;
        public event LeavingEditEventHandler LeavingEdit;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event MouseEventHandler MouseUp;
        public event GridPaintEventHandler Paint;
        public event CellValidationErrorEventHandler ValidationError;

        protected Cell()
        {
            BackgroundImageAlignment = ContentAlignment.MiddleCenter;
        }

        public CellRow ParentRow { get { return parentRow; } }

        public override GridControl GridControl { get { return parentRow != null ? parentRow.GridControl : null; } }

        /// <summary>The column this cell stands under: by field name, else by position.</summary>
        internal Column ParentColumn
        {
            get
            {
                GridControl grid = GridControl;
                if (grid == null || parentRow == null)
                    return null;
                if (!string.IsNullOrEmpty(fieldName))
                {
                    Column byName = grid.Columns[fieldName];
                    if (byName != null)
                        return byName;
                }
                int position = parentRow.Cells.IndexOf(this);
                return position >= 0 && position < grid.Columns.Count ? grid.Columns[position] : null;
            }
        }

        internal string FieldName
        {
            get
            {
                if (!string.IsNullOrEmpty(fieldName))
                    return fieldName;
                Column column = ParentColumn;
                return column != null ? column.fieldName : null;
            }
        }

        public object Value
        {
            get { return value; }
            set { SetValue(value, true); }
        }

        /// <summary>Sets the value; a change raises ValueChanged and, for a bound cell, writes the source.</summary>
        internal void SetValue(object newValue, bool writeToSource)
        {
            if (Equals(value, newValue))
                return;
            object oldValue = value;
            value = newValue;
            if (writeToSource && !WriteToSource(newValue))
            {
                value = oldValue;
                return;
            }
            SyncEditor();
            OnChanged(parentRow != null && parentRow.DependsOnContent);
            OnValueChanged();
        }

        internal virtual bool WriteToSource(object newValue) { return true; }

        internal virtual void OnValueChanged()
        {
            ValueRow row = parentRow as ValueRow;
            if (row != null)
                row.RaiseCellValueChanged(this);
        }

        /// <summary>Keeps a combo or check box editor showing the cell's value.</summary>
        void SyncEditor()
        {
            GridComboBox combo = cellEditor as GridComboBox;
            if (combo != null)
            {
                combo.SelectValue(value);
                return;
            }
            GridCheckBox check = cellEditor as GridCheckBox;
            if (check != null && value is bool && check.Checked != (bool)value)
                check.Checked = (bool)value;
        }

        public CellEditor CellEditor
        {
            get { return cellEditor; }
            set
            {
                cellEditor = value;
                SyncEditor();
                OnChanged(false);
            }
        }

        /// <summary>A cell's default editor is a text box; each cell gets its own manager on first use.</summary>
        public CellEditorManager CellEditorManager
        {
            get
            {
                if (cellEditorManager == null)
                    cellEditorManager = new CellEditorManager(new Xceed.Editors.WinTextBox(), true, true);
                return cellEditorManager;
            }
            set { cellEditorManager = value; cellEditorManagerSet = value != null; }
        }

        public ICellViewer CellViewer
        {
            get { return cellViewer; }
            set { cellViewer = value; OnChanged(false); }
        }

        /// <summary>The control that edits the cell now, or null when it is not being edited.</summary>
        public Control CellEditorControl
        {
            get
            {
                GridControl grid = GridControl;
                return grid != null && grid.EditingCell == this ? grid.EditorControl : null;
            }
        }

        public bool IsBeingEdited
        {
            get { GridControl grid = GridControl; return grid != null && grid.EditingCell == this; }
        }

        public void EnterEdit()
        {
            GridControl grid = GridControl;
            if (grid != null)
                grid.BeginEdit(this, false);
        }

        public void LeaveEdit(bool commit)
        {
            GridControl grid = GridControl;
            if (grid != null && grid.EditingCell == this)
                grid.EndEdit(commit, false);
        }

        public void ResetBackColor()
        {
            backColor = Color.Empty;
            OnChanged(false);
        }

        /// <summary>Turns a point inside the cell into grid client coordinates.</summary>
        public Point ClientPointToGrid(Point point)
        {
            GridControl grid = GridControl;
            if (grid == null)
                return point;
            Rectangle bounds = grid.GetCellBounds(this);
            return new Point(bounds.X + point.X, bounds.Y + point.Y);
        }

        internal override Color InheritedBackColor
        {
            get
            {
                if (parentRow != null)
                {
                    if (!parentRow.backColor.IsEmpty)
                        return parentRow.backColor;
                    Column column = ParentColumn;
                    if (column != null && !column.backColor.IsEmpty && !(this is ColumnManagerCell))
                        return column.backColor;
                    return parentRow.BackColor;
                }
                return base.InheritedBackColor;
            }
        }

        internal override Color InheritedForeColor
        {
            get
            {
                if (parentRow != null)
                {
                    if (!parentRow.foreColor.IsEmpty)
                        return parentRow.foreColor;
                    Column column = ParentColumn;
                    if (column != null && !column.foreColor.IsEmpty)
                        return column.foreColor;
                    return parentRow.ForeColor;
                }
                return base.InheritedForeColor;
            }
        }

        internal override Font InheritedFont
        {
            get
            {
                if (parentRow != null)
                {
                    if (parentRow.font != null)
                        return parentRow.font;
                    Column column = ParentColumn;
                    if (column != null && column.font != null)
                        return column.font;
                    return parentRow.Font;
                }
                return base.InheritedFont;
            }
        }

        internal override HorizontalAlignment InheritedHorizontalAlignment
        {
            get
            {
                if (parentRow != null && parentRow.horizontalAlignment.HasValue)
                    return parentRow.horizontalAlignment.Value;
                Column column = ParentColumn;
                if (column != null && column.horizontalAlignment.HasValue)
                    return column.horizontalAlignment.Value;
                return base.InheritedHorizontalAlignment;
            }
        }

        internal override VerticalAlignment InheritedVerticalAlignment
        {
            get
            {
                if (parentRow != null && parentRow.verticalAlignment.HasValue)
                    return parentRow.verticalAlignment.Value;
                Column column = ParentColumn;
                if (column != null && column.verticalAlignment.HasValue)
                    return column.verticalAlignment.Value;
                return base.InheritedVerticalAlignment;
            }
        }

        internal override string InheritedFormatSpecifier
        {
            get { Column column = ParentColumn; return column != null ? column.FormatSpecifier : ""; }
        }

        internal override string InheritedNullText
        {
            get { Column column = ParentColumn; return column != null ? column.NullText : ""; }
        }

        internal override bool InheritedWordWrap
        {
            get { Column column = ParentColumn; return column != null && column.WordWrap; }
        }

        /// <summary>Read-only at cell, row, column or grid level.</summary>
        internal bool IsReadOnly
        {
            get
            {
                if (ReadOnly || !CanBeCurrent)
                    return true;
                if (parentRow != null && (parentRow.ReadOnly || !parentRow.CanBeCurrent))
                    return true;
                Column column = ParentColumn;
                if (column != null && column.ReadOnly)
                    return true;
                GridControl grid = GridControl;
                return grid != null && grid.ReadOnly;
            }
        }

        /// <summary>The value as shown: NullText for null, FormatSpecifier for numbers and dates.</summary>
        internal virtual string GetDisplayText()
        {
            if (value == null || value is DBNull || (NullValue != null && Equals(value, NullValue)))
                return NullText ?? "";
            string format = FormatSpecifier;
            IFormattable formattable = value as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(format))
            {
                try { return formattable.ToString(format, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal Type ValueType
        {
            get
            {
                if (value != null && !(value is DBNull))
                    return value.GetType();
                Type bound = BoundType;
                if (bound != null)
                    return bound;
                if (dataType != null)
                    return dataType;
                Column column = ParentColumn;
                return column != null && column.dataType != null ? column.dataType : typeof(string);
            }
        }

        internal virtual Type BoundType { get { return null; } }

        /// <summary>A yes/no cell with neither editor nor editor manager of the code's own: shown and edited as a check box.</summary>
        internal bool IsPlainBoolean
        {
            get { return cellEditor == null && cellViewer == null && !cellEditorManagerSet && !(this is ColumnManagerCell) && ValueType == typeof(bool); }
        }

        /// <summary>A cell given a field name is the caller's own and goes under that column.</summary>
        internal override void OnInitialized()
        {
            autoColumn = null;
            if (parentRow != null)
                parentRow.SyncCells();
        }

        internal bool HasPaintHandler { get { return Paint != null; } }
        internal bool HasMouseUp { get { return MouseUp != null; } }

        internal void RaisePaint(GridPaintEventArgs e) { if (Paint != null) Paint(this, e); }
        internal void RaiseEditEntered() { if (EditEntered != null) EditEntered(this, EventArgs.Empty); }
        internal void RaiseEditLeft(bool commited) { if (EditLeft != null) EditLeft(this, new EditLeftEventArgs(commited)); }
        internal void RaiseLeavingEdit(LeavingEditEventArgs e) { if (LeavingEdit != null) LeavingEdit(this, e); }
        internal void RaiseMouseEnter() { if (MouseEnter != null) MouseEnter(this, EventArgs.Empty); }
        internal void RaiseMouseLeave() { if (MouseLeave != null) MouseLeave(this, EventArgs.Empty); }
        internal void RaiseMouseUp(MouseEventArgs e) { if (MouseUp != null) MouseUp(this, e); }

        /// <summary>Marks the cell with a validation message ("" clears it) and raises ValidationError.</summary>
        internal void SetValidationError(string message)
        {
            message = message ?? "";
            bool changed = validationError != message;
            validationError = message;
            if (message.Length > 0 && ValidationError != null)
                ValidationError(this, new CellValidationErrorEventArgs(message));
            if (changed)
                OnChanged(false);
        }

        /// <summary>A copy for a new data row: settings, editor, viewer and event handlers go with it.</summary>
        internal Cell CloneForRow()
        {
            Cell copy = (Cell)MemberwiseClone();
            copy.parentRow = null;
            copy.template = template ?? this;
            copy.validationError = "";
            copy.value = null;
            return copy;
        }
    }

    public class ValueCell : Cell
    {
        public ValueCell() { }

        /// <summary>
        /// These three are only stored in this stub and have no effect. In Xceed Grid, AllowDrop
        /// lets the cell take drag-and-drop, BackgroundImageStyle places the background image, and
        /// CellEditorDisplayConditions decides when the editor shows while the cell is not being
        /// edited.
        /// </summary>
        public bool AllowDrop { get; set; }
        public ImageStyle BackgroundImageStyle { get; set; }
        public CellEditorDisplayConditions CellEditorDisplayConditions { get; set; }

        public event EventHandler ValueChanged;

        internal override void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
            base.OnValueChanged();
        }
    }

    /// <summary>A cell of a data row: its value comes from, and goes back to, the bound item.</summary>
    public class DataCell : Cell
    {
        public DataCell() { }

        internal override bool WriteToSource(object newValue)
        {
            DataRow row = parentRow as DataRow;
            if (row == null || row.filling || row.SourceObject == null || GridControl == null)
                return true;
            return GridControl.WriteCellToSource(row, this, newValue);
        }

        internal override Type BoundType
        {
            get
            {
                DataRow row = parentRow as DataRow;
                if (row == null || row.SourceObject == null || GridControl == null)
                    return null;
                System.ComponentModel.PropertyDescriptor property = GridControl.FindProperty(FieldName);
                return property != null ? property.PropertyType : null;
            }
        }
    }

    /// <summary>A caption cell of the column manager row: shows its column's Title.</summary>
    public class ColumnManagerCell : Cell
    {
        public ColumnManagerCell() { }

        internal override string GetDisplayText()
        {
            if (Value != null && !(Value is DBNull))
                return Value.ToString();
            Column column = ParentColumn;
            return column != null ? column.Title ?? "" : "";
        }
    }

    // Types the project names only in `using` aliases or `is` tests.
    public class RowSelectorCell : Cell { }
    public class StateIndicatorCell : Cell { }
    public class DataCellStateIndicatorCell : StateIndicatorCell { }
}
