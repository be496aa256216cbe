// Stand-in for Xceed.Grid (Xceed's grid for Windows Forms), not the original library.
// This file: cell editing. CellEditorManager makes the in-place control from its template and
// moves the value in and out; GridComboBox and GridCheckBox are real ComboBox / CheckBox
// controls that serve both as editor and as viewer; CustomEditor hosts any control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace Xceed.Grid
{
    /// <summary>Makes the control that edits a cell, and moves the value between cell and control.</summary>
    public class CellEditorManager : Component
    {
        readonly Control templateControl;

        public CellEditorManager() : this(new Xceed.Editors.WinTextBox(), true, true) { }

        public CellEditorManager(Control templateControl, bool inPlace, bool handleActivationClick)
        {
            this.templateControl = templateControl;
        }

        public Control TemplateControl { get { return templateControl; } }

        public event CellEditorEventHandler ActivatingControl;

        protected virtual Editors.CreateControlMode CreateControlMode
        {
            get { return Editors.CreateControlMode.CreateControlOnBeginEdit; }
        }

        /// <summary>A fresh copy of the template control.</summary>
        protected virtual Control CreateControl()
        {
            return Xceed.UI.ThemedControl.CloneControl(templateControl);
        }

        protected virtual void SetControlValueCore(Control control, Cell cell)
        {
            string text = cell.GetEditText();
            Xceed.Editors.WinTextBox textBox = control as Xceed.Editors.WinTextBox;
            if (textBox != null)
                textBox.TextBoxArea.Text = text;
            else
                control.Text = text;
        }

        /// <summary>The control's text in the cell's value type; text that does not convert stays text.</summary>
        protected virtual object GetControlValueCore(Control control, Cell cell, Type returnDataType)
        {
            return ConvertText(control.Text, returnDataType);
        }

        internal static object ConvertText(string text, Type type)
        {
            if (type == null || type == typeof(string) || type == typeof(object))
                return text;
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (text.Trim().Length == 0 && underlying != typeof(string))
                return type.IsValueType && underlying == type ? (object)DBNull.Value : null;
            try { return Convert.ChangeType(text, underlying, CultureInfo.CurrentCulture); }
            catch (Exception) { return text; }
        }

        internal Control CreateEditorControl() { return CreateControl(); }
        internal void SetControlValue(Control control, Cell cell) { SetControlValueCore(control, cell); }
        internal object GetControlValue(Control control, Cell cell) { return GetControlValueCore(control, cell, cell.ValueType); }

        internal void RaiseActivatingControl(Control control)
        {
            if (ActivatingControl != null)
                ActivatingControl(this, new CellEditorEventArgs(control));
        }
    }

    public abstract partial class Cell
    {
        /// <summary>The text an editor starts with: the value as shown, empty for null.</summary>
        internal string GetEditText()
        {
            object v = Value;
            if (v == null || v is DBNull || (NullValue != null && Equals(v, NullValue)))
                return "";
            return GetDisplayText();
        }
    }
}

namespace Xceed.Grid.Editors
{
    public enum CreateControlMode { CreateControlOnBeginEdit, }

    /// <summary>An editor object assigned to Cell.CellEditor; the grid shows its Control in place.</summary>
    public interface CellEditor
    {
        Control Control { get; }
    }

    /// <summary>Maps a combo item to an image of the combo's ImageList.</summary>
    public class ImageMap
    {
        public ImageMap(object value, int imageIndex)
        {
            Value = value;
            ImageIndex = imageIndex;
        }
        internal object Value { get; private set; }
        internal int ImageIndex { get; private set; }
    }

    /// <summary>
    /// A ComboBox that edits a cell in place and draws the cell (with an image per item when
    /// ImageMaps are given). It keeps its selection, so callers read it back from the cell.
    /// </summary>
    public class GridComboBox : ComboBox, CellEditor, ICellViewer
    {
        readonly Collections.ImageMapList imageMaps = new Collections.ImageMapList();

        public GridComboBox()
        {
            // Its own binding context lets a data-bound list fill before the combo has a parent.
            BindingContext = new BindingContext();
        }

        CurrencyManager boundList;

        /// <summary>A reset of the bound list (e.g. AcceptChanges) keeps the selection on the list's position.</summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (boundList != null)
                boundList.ListChanged -= BoundList_ListChanged;
            boundList = DataSource != null && BindingContext != null ? BindingContext[DataSource] as CurrencyManager : null;
            if (boundList != null)
                boundList.ListChanged += BoundList_ListChanged;
        }

        void BoundList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset && SelectedIndex < 0 && boundList.Position >= 0 && boundList.Position < Items.Count)
                SelectedIndex = boundList.Position;
        }

        public Control Control { get { return this; } }
        internal void RaiseSelectionChangeCommitted() { OnSelectionChangeCommitted(EventArgs.Empty); }
        public Collections.ImageMapList ImageMaps { get { return imageMaps; } }
        public ImageList ImageList { get; set; }

        /// <summary>The value the cell takes: SelectedValue when a ValueMember is set, else the item text.</summary>
        internal object CellValue
        {
            get
            {
                if (!string.IsNullOrEmpty(ValueMember) && DataSource != null && SelectedIndex >= 0)
                    return SelectedValue;
                return SelectedIndex >= 0 ? GetItemText(SelectedItem) : Text;
            }
        }

        /// <summary>The item that stands for a cell value: by ValueMember when bound, else by its text.</summary>
        internal int IndexOfValue(object value)
        {
            string text = value == null || value is DBNull ? "" : value.ToString();
            bool byValue = !string.IsNullOrEmpty(ValueMember) && DataSource != null;
            for (int i = 0; i < Items.Count; i++)
            {
                object item = Items[i];
                if (byValue)
                {
                    object itemValue = FilterItemOnProperty(item, ValueMember);
                    if (Equals(itemValue, value) || (itemValue != null && itemValue.ToString() == text))
                        return i;
                }
                else if (GetItemText(item) == text)
                    return i;
            }
            return -1;
        }

        /// <summary>Selects the item of a cell value (no change when it is already selected or absent).</summary>
        internal void SelectValue(object value)
        {
            int index = IndexOfValue(value);
            if (index >= 0 && index != SelectedIndex)
                SelectedIndex = index;
        }

        Image ImageFor(object item)
        {
            if (ImageList == null || item == null)
                return null;
            int index = imageMaps.ImageIndexOf(item);
            return index >= 0 && index < ImageList.Images.Count ? ImageList.Images[index] : null;
        }

        int ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode) { return ItemHeight + 6; }
        int ICellViewer.GetFittedWidth(Cell cell) { return TextRenderer.MeasureText(cell.GetDisplayText(), cell.Font).Width + 24; }

        bool ICellViewer.PaintCellValue(GridPaintEventArgs e, Cell cell)
        {
            int index = IndexOfValue(cell.Value);
            object item = index >= 0 ? Items[index] : null;
            string text = item != null ? GetItemText(item) : cell.GetDisplayText();
            Image image = ImageFor(item);
            Rectangle r = e.DisplayRectangle;
            int x = r.X + 2;
            if (image != null)
            {
                int size = Math.Min(image.Height, r.Height - 2);
                e.Graphics.DrawImage(image, new Rectangle(x, r.Y + (r.Height - size) / 2, size, size));
                x += size + 3;
            }
            Rectangle textBounds = new Rectangle(x, r.Y, Math.Max(0, r.Right - x - 2), r.Height);
            GridControl.DrawAlignedText(e.Graphics, text, cell.Font, e.TextColor.IsEmpty ? cell.ForeColor : e.TextColor, textBounds,
                image != null ? HorizontalAlignment.Left : cell.HorizontalAlignment, cell.VerticalAlignment, false);
            return true;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawMode == DrawMode.Normal || e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }
            e.DrawBackground();
            object item = Items[e.Index];
            Image image = ImageFor(item);
            int x = e.Bounds.X + 1;
            if (image != null)
            {
                e.Graphics.DrawImage(image, new Rectangle(x, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height));
                x += e.Bounds.Height + 2;
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height),
                e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }

    /// <summary>A CheckBox that edits a cell in place and draws a check box in the cell.</summary>
    public class GridCheckBox : CheckBox, CellEditor, ICellViewer
    {
        public GridCheckBox() { }

        public Control Control { get { return this; } }

        int ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode) { return 17; }
        int ICellViewer.GetFittedWidth(Cell cell) { return 17; }

        bool ICellViewer.PaintCellValue(GridPaintEventArgs e, Cell cell)
        {
            bool isChecked;
            if (cell.Value is bool)
                isChecked = (bool)cell.Value;
            else
            {
                GridCheckBox editor = cell.CellEditor as GridCheckBox;
                isChecked = editor != null ? editor.Checked : Checked;
            }
            ButtonState state = (isChecked ? ButtonState.Checked : ButtonState.Normal) | (FlatStyle == FlatStyle.Flat ? ButtonState.Flat : 0);
            if (cell.IsReadOnly && !AutoCheck)
                state |= ButtonState.Inactive;
            DrawCheck(e.Graphics, e.DisplayRectangle, cell.HorizontalAlignment, state);
            return true;
        }

        /// <summary>Draws a 13-pixel check box in a cell rectangle, placed by the cell's alignment.</summary>
        internal static void DrawCheck(Graphics g, Rectangle r, HorizontalAlignment alignment, ButtonState state)
        {
            const int size = 13;
            int x;
            switch (alignment)
            {
                case HorizontalAlignment.Right: x = r.Right - size - 3; break;
                case HorizontalAlignment.Center: x = r.X + (r.Width - size) / 2; break;
                default: x = r.X + 3; break;
            }
            ControlPaint.DrawCheckBox(g, x, r.Y + (r.Height - size) / 2, size, size, state);
        }
    }

    /// <summary>
    /// Edits a cell with any control (for example a whole grid). The control keeps its parent:
    /// that parent is shown in a drop-down under the cell while editing, and the value moves
    /// through the named property of the control.
    /// </summary>
    public class CustomEditor : CellEditor
    {
        public CustomEditor(Control control, string valuePropertyName, bool inPlace)
        {
            Control = control;
            ValuePropertyName = valuePropertyName;
        }

        public Control Control { get; set; }
        internal string ValuePropertyName { get; private set; }

        PropertyInfo ValueProperty
        {
            get { return Control == null || string.IsNullOrEmpty(ValuePropertyName) ? null : Control.GetType().GetProperty(ValuePropertyName); }
        }

        internal void SetValue(object value)
        {
            PropertyInfo property = ValueProperty;
            if (property != null && property.CanWrite)
                property.SetValue(Control, value, null);
        }

        internal object GetValue(object fallback)
        {
            PropertyInfo property = ValueProperty;
            return property != null ? property.GetValue(Control, null) : fallback;
        }

        /// <summary>What is shown in the drop-down: the control's own parent when it has one.</summary>
        internal Control ShownControl { get { return Control == null ? null : Control.Parent ?? Control; } }
    }
}
