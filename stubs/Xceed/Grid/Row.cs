// Stand-in for Xceed.Grid (Xceed's grid for Windows Forms), not the original library.
// This file: the rows. Rows have a real pixel height, hold their cells in column order and
// raise the row events (BeginningEdit, DoubleClick, CellValueChanged, HeightChanged).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid
{
    public abstract class Row : VisualGridElement, ISupportInitialize
    {
        internal GridControl grid;
        internal Collections.RowList ownerList;
        int height = -1;
        int minHeight;
        int maxHeight;
        RowSelector rowSelector;

        protected Row()
        {
            AutoHeightMode = AutoHeightMode.None;
        }

        public override GridControl GridControl { get { return grid; } }

        public AutoHeightMode AutoHeightMode { get; set; }
        public bool Indented { get; set; }
        public bool ShowTreeLine { get; set; }

        public RowSelector RowSelector
        {
            get { return rowSelector ?? (rowSelector = new RowSelector(this)); }
        }

        internal bool ShowsRowSelector { get { return rowSelector == null || rowSelector.Visible; } }

        public int MinHeight
        {
            get { return minHeight; }
            set { minHeight = value; OnChanged(true); }
        }

        public int MaxHeight
        {
            get { return maxHeight; }
            set { maxHeight = value; OnChanged(true); }
        }

        /// <summary>The pixel height: the height set (or one text line), grown to fit wrapped text when the row sizes itself.</summary>
        public int Height
        {
            get
            {
                int h = height >= 0 ? height : Font.Height + 6;
                if (DependsOnContent)
                    h = Math.Max(h, MeasureContentHeight());
                if (h < minHeight)
                    h = minHeight;
                if (maxHeight > 0 && h > maxHeight)
                    h = maxHeight;
                return h;
            }
            set
            {
                if (height == value)
                    return;
                height = value;
                OnChanged(true);
                OnHeightChanged();
            }
        }

        internal virtual void OnHeightChanged() { }

        /// <summary>True when the height follows the cells' wrapped text.</summary>
        internal bool DependsOnContent
        {
            get
            {
                return AutoHeightMode != AutoHeightMode.None && AutoHeightMode != AutoHeightMode.Disabled
                    && AutoHeightMode != AutoHeightMode.Nowrap && HasWrappingContent;
            }
        }

        internal virtual bool HasWrappingContent { get { return false; } }
        internal virtual int MeasureContentHeight() { return 0; }

        /// <summary>Takes the row out of the grid.</summary>
        public void Remove()
        {
            if (grid != null)
                grid.RemoveRow(this);
        }

        int initCount;
        public void BeginInit() { initCount++; }
        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount == 0)
                OnChanged(true);
        }

        /// <summary>Paints the row's own content (rows without cells draw here).</summary>
        internal virtual void PaintContent(Graphics g, Rectangle bounds, Group group) { }
    }

    public abstract class CellRow : Row
    {
        Collections.CellList cells;

        protected CellRow()
        {
            cells = new Collections.CellList(this);
            AllowCellNavigation = true;
            CanBeSelected = true;
        }

        public bool AllowCellNavigation { get; set; }
        public bool CanBeSelected { get; set; }
        public bool FitHeightToEditors { get; set; }
        public Collections.CellList Cells { get { return cells; } }

        /// <summary>Gives the row copies of the source row's cells.</summary>
        internal void CopyCellsFrom(CellRow source)
        {
            cells = new Collections.CellList(this);
            foreach (Cell cell in source.cells.items)
            {
                Cell copy = cell.CloneForRow();
                copy.parentRow = this;
                cells.items.Add(copy);
            }
        }

        /// <summary>Makes the cells follow the grid's columns (not while the grid is being initialised).</summary>
        internal void SyncCells()
        {
            if (grid != null && !grid.Initializing)
                cells.Sync(grid.Columns);
        }

        /// <summary>The kind of cell the grid makes for a column this row has no cell for.</summary>
        internal virtual Cell CreateCell() { return new ValueCell(); }

        public new void Invalidate()
        {
            if (grid != null)
                grid.Invalidate();
        }

        internal override bool HasWrappingContent
        {
            get
            {
                foreach (Cell cell in cells.items)
                    if (cell.WordWrap)
                        return true;
                return false;
            }
        }

        internal override int MeasureContentHeight()
        {
            if (grid == null)
                return 0;
            int result = 0;
            foreach (Cell cell in cells.items)
            {
                if (!cell.WordWrap)
                    continue;
                Column column = cell.ParentColumn;
                int width = column != null ? column.Width - 4 : 100;
                string text = cell.GetDisplayText();
                if (width <= 0 || string.IsNullOrEmpty(text))
                    continue;
                Size size = TextRenderer.MeasureText(text, cell.Font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak);
                result = Math.Max(result, size.Height + 4);
            }
            return result;
        }
    }

    /// <summary>An unbound row of values, used for header and footer "property sheet" lines.</summary>
    public class ValueRow : CellRow
    {
        public ValueRow() { }

        public event EventHandler CellValueChanged;
        public event EventHandler HeightChanged;

        internal void RaiseCellValueChanged(Cell cell)
        {
            if (CellValueChanged != null)
                CellValueChanged(this, EventArgs.Empty);
        }

        internal override void OnHeightChanged()
        {
            if (HeightChanged != null)
                HeightChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A row made for one item of the data source (or added by DataRows.AddNew).</summary>
    public class DataRow : CellRow
    {
        internal Collections.ReadOnlyDataRowList ownerRows;
        internal DataRow template;
        internal bool filling;

        public DataRow() { }

        public event CancelEventHandler BeginningEdit;

        public object SourceObject { get; set; }

        public override int Index
        {
            get { return ownerRows != null ? ownerRows.IndexOf(this) : -1; }
        }

        /// <summary>Commits the cell being edited and ends the edit of the bound item.</summary>
        public void EndEdit()
        {
            if (grid != null && grid.EditingCell != null && grid.EditingCell.ParentRow == this)
                grid.EndEdit(true, false);
            IEditableObject editable = SourceObject as IEditableObject;
            if (editable != null)
                editable.EndEdit();
        }

        internal bool RaiseBeginningEdit()
        {
            if (BeginningEdit == null)
                return true;
            CancelEventArgs e = new CancelEventArgs();
            BeginningEdit(this, e);
            return !e.Cancel;
        }

        internal override Cell CreateCell() { return new DataCell(); }

        internal override Color InheritedBackColor
        {
            get
            {
                if (grid != null)
                {
                    Color styled = grid.StyleBackColorFor(this);
                    if (!styled.IsEmpty)
                        return styled;
                }
                return base.InheritedBackColor;
            }
        }

        /// <summary>A new row from this template: settings, cells and event handlers are copied.</summary>
        internal DataRow CreateFromTemplate()
        {
            DataRow row = (DataRow)MemberwiseClone();
            row.grid = null;
            row.ownerList = null;
            row.ownerRows = null;
            row.template = this;
            row.SourceObject = null;
            row.CopyCellsFrom(this);
            return row;
        }
    }

    /// <summary>The row of column captions; a click on a caption sorts when AllowSort is set.</summary>
    public class ColumnManagerRow : CellRow
    {
        public ColumnManagerRow()
        {
            AllowColumnReorder = true;
            AllowSort = true;
        }

        public bool AllowColumnReorder { get; set; }
        public bool AllowSort { get; set; }

        internal override Cell CreateCell() { return new ColumnManagerCell(); }

        internal override Color InheritedBackColor { get { return SystemColors.Control; } }
    }

    /// <summary>The grouping bar; it shows NoGroupText (the stand-in has no drag-to-group).</summary>
    public class GroupByRow : Row
    {
        public GroupByRow()
        {
            AllowGroupingModification = true;
            NoGroupText = "";
            CellLayout = GroupByCellLayout.Normal;
        }

        public bool AllowGroupingModification { get; set; }
        public Color CellBackColor { get; set; }
        public Font CellFont { get; set; }
        public Color CellForeColor { get; set; }
        public GroupByCellLayout CellLayout { get; set; }
        public string NoGroupText { get; set; }

        internal override Color InheritedBackColor { get { return SystemColors.ControlDark; } }

        internal override void PaintContent(Graphics g, Rectangle bounds, Group group)
        {
            if (!string.IsNullOrEmpty(NoGroupText))
                TextRenderer.DrawText(g, NoGroupText, Font, Rectangle.Inflate(bounds, -4, 0), ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>A row with one line of text across the grid.</summary>
    public class TextRow : Row
    {
        string text = "";
        public TextRow() { }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; OnChanged(WordWrap); }
        }

        internal override bool HasWrappingContent { get { return WordWrap; } }

        internal override int MeasureContentHeight()
        {
            if (grid == null || text.Length == 0)
                return 0;
            return TextRenderer.MeasureText(text, Font, new Size(Math.Max(grid.ClientSize.Width - 8, 10), int.MaxValue), TextFormatFlags.WordBreak).Height + 4;
        }

        internal override void PaintContent(Graphics g, Rectangle bounds, Group group)
        {
            GridControl.DrawAlignedText(g, text, Font, ForeColor, Rectangle.Inflate(bounds, -2, -1), HorizontalAlignment, VerticalAlignment, WordWrap);
        }
    }

    /// <summary>The header of a group: shows TitleFormat with %GroupTitle% replaced by the group's title.</summary>
    public class GroupManagerRow : CellRow
    {
        public GroupManagerRow() { TitleFormat = "%GroupTitle%"; }

        public string TitleFormat { get; set; }

        internal override Color InheritedBackColor { get { return SystemColors.ControlLight; } }

        internal override void PaintContent(Graphics g, Rectangle bounds, Group group)
        {
            string title = group != null ? group.Title ?? "" : "";
            string text = (TitleFormat ?? "").Replace("%GroupTitle%", title);
            GridControl.DrawAlignedText(g, text, Font, ForeColor, Rectangle.Inflate(bounds, -3, -1), HorizontalAlignment, VerticalAlignment, false);
        }
    }

    // Types the project names only in `using` aliases or `is` tests.
    public class GroupHeaderRow : Row { }
    public class GroupSummaryRow : CellRow { }
    public class InsertionRow : CellRow { }
    public class NewRecordRow : CellRow { }
    public class NewRow : CellRow { }
}
