// Stand-in for Xceed.Grid (Xceed's grid for Windows Forms), not the original library.
// This file: GridControl itself, a Windows Forms control that lays out its fixed header rows,
// header rows, data rows (sorted and grouped where asked), footer rows and fixed footer rows
// top to bottom, paints them as rectangles with text (or through cell viewers), scrolls
// vertically and keeps a current row/cell and a selection. Binding is in GridControl.Data.cs,
// editing in GridControl.Editing.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
    public partial class GridControl : Control, ISupportInitialize
    {
        /// <summary>One displayed row: fixed header (0), scrolling body (1) or fixed footer (2).</summary>
        internal class LayoutRow
        {
            public Row Row;
            public Group Group;
            public int Top;
            public int Height;
            public int Section;
        }

        readonly ColumnList columns;
        readonly RowList fixedHeaderRows, headerRows, footerRows, fixedFooterRows;
        readonly ReadOnlyDataRowList dataRows;
        readonly SelectedRowList selectedRows;
        readonly SortedColumnList sortedColumns;
        readonly GroupList groupTemplates;
        readonly ReadOnlyGroupList groups = new ReadOnlyGroupList();
        readonly VisualGridElementStyleList dataRowTemplateStyles;
        readonly SideMargin sideMargin;
        readonly RowSelectorPane rowSelectorPane;
        readonly FixedColumnSplitter fixedColumnSplitter;
        readonly VScrollBar vScrollBar;
        readonly HScrollBar hScrollBar;
        int horizontalOffset;
        readonly ToolTip errorToolTip = new ToolTip();

        DataRow dataRowTemplate;
        Row currentRow;
        Cell currentCell;
        Cell hoverCell;
        int initCount;
        bool canSelect = true;
        BorderStyle borderStyle = BorderStyle.FixedSingle;
        GridScrollBars scrollBars = GridScrollBars.Auto;

        List<LayoutRow> layout = new List<LayoutRow>();
        List<DataRow> displayOrder = new List<DataRow>();
        bool layoutValid;
        bool orderValid;
        int scrollOffset;
        int bodyContentHeight;

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            columns = new ColumnList(this);
            fixedHeaderRows = new RowList(this);
            headerRows = new RowList(this);
            footerRows = new RowList(this);
            fixedFooterRows = new RowList(this);
            dataRows = new ReadOnlyDataRowList(this);
            selectedRows = new SelectedRowList(this);
            sortedColumns = new SortedColumnList(this);
            groupTemplates = new GroupList(this);
            dataRowTemplateStyles = new VisualGridElementStyleList(this);
            sideMargin = new SideMargin(this);
            rowSelectorPane = new RowSelectorPane(this);
            fixedColumnSplitter = new FixedColumnSplitter(this);
            DataRowTemplate = new DataRow();

            AllowCellNavigation = true;
            SelectionMode = SelectionMode.One;
            SelectionBackColor = SystemColors.Highlight;
            SelectionForeColor = SystemColors.HighlightText;
            GridLineColor = Color.Silver;
            GridLineBackColor = Color.Empty;
            ErrorBackColor = Color.Empty;
            TreeLineColor = SystemColors.ControlDark;
            ShowFocusRectangle = true;
            HorizontalAlignment = HorizontalAlignment.Left;
            VerticalAlignment = VerticalAlignment.Center;
            Trimming = StringTrimming.Character;
            BackColor = SystemColors.Window;
            ValueMember = "";
            dataMember = "";

            vScrollBar = new VScrollBar();
            vScrollBar.Visible = false;
            vScrollBar.SmallChange = 18;
            vScrollBar.Scroll += delegate { SetScrollOffset(vScrollBar.Value); };
            Controls.Add(vScrollBar);
            hScrollBar = new HScrollBar();
            hScrollBar.Visible = false;
            hScrollBar.SmallChange = 20;
            hScrollBar.Scroll += delegate { SetHorizontalOffset(hScrollBar.Value); };
            Controls.Add(hScrollBar);
        }

        #region Properties the designers set

        public event AddingDataRowEventHandler AddingDataRow;
        public event EventHandler CurrentRowChanged;
        public event EventHandler DataRowsChanged;
        public event EventHandler ScrollBarsChanged;

        public bool AllowCellNavigation { get; set; }
        public CellEditorDisplayConditions CellEditorDisplayConditions { get; set; }
        public bool ClipPartialLine { get; set; }
        public Color ErrorBackColor { get; set; }
        public ErrorBehaviors ErrorBehaviors { get; set; }
        public Icon ErrorIcon { get; set; }
        public Color GridLineBackColor { get; set; }
        public Color GridLineColor { get; set; }
        public bool HideSelection { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public bool ReadOnly { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionForeColor { get; set; }
        public SelectionMode SelectionMode { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public bool ShowTreeLines { get; set; }
        public bool ShowUnlinkedColumns { get; set; }
        public bool SingleClickEdit { get; set; }
        public bool SynchronizeDetailGrids { get; set; }
        public string Title { get; set; }
        public Color TreeLineColor { get; set; }
        public StringTrimming Trimming { get; set; }
        public Xceed.UI.UIStyle UIStyle { get; set; }
        public string ValueMember { get; set; }

        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; ElementChanged(true); }
        }

        public GridScrollBars ScrollBars
        {
            get { return scrollBars; }
            set
            {
                if (scrollBars == value)
                    return;
                scrollBars = value;
                ElementChanged(true);
                if (ScrollBarsChanged != null)
                    ScrollBarsChanged(this, EventArgs.Empty);
            }
        }

        public new bool CanSelect
        {
            get { return canSelect && base.CanSelect; }
            set { canSelect = value; SetStyle(ControlStyles.Selectable, value); }
        }

        public ColumnList Columns { get { return columns; } }
        public ReadOnlyDataRowList DataRows { get { return dataRows; } }
        public RowList FixedHeaderRows { get { return fixedHeaderRows; } }
        public RowList FixedFooterRows { get { return fixedFooterRows; } }
        public RowList HeaderRows { get { return headerRows; } }
        public RowList FooterRows { get { return footerRows; } }
        public SelectedRowList SelectedRows { get { return selectedRows; } }
        public SortedColumnList SortedColumns { get { return sortedColumns; } }
        public GroupList GroupTemplates { get { return groupTemplates; } }
        public ReadOnlyGroupList Groups { get { EnsureOrder(); return groups; } }
        public VisualGridElementStyleList DataRowTemplateStyles { get { return dataRowTemplateStyles; } }
        public SideMargin SideMargin { get { return sideMargin; } }
        public RowSelectorPane RowSelectorPane { get { return rowSelectorPane; } }
        public FixedColumnSplitter FixedColumnSplitter { get { return fixedColumnSplitter; } }

        /// <summary>The row each data row is made from; its cells' settings and handlers are copied.</summary>
        public DataRow DataRowTemplate
        {
            get { return dataRowTemplate; }
            set
            {
                dataRowTemplate = value;
                if (value != null)
                {
                    value.grid = this;
                    value.SyncCells();
                }
            }
        }

        #endregion

        #region Initialisation and change tracking

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount == 0)
            {
                SyncAllRowCells();
                if (bindPending)
                    Bind();
                ElementChanged(true);
            }
        }

        internal bool Initializing { get { return initCount > 0; } }

        internal void ElementChanged(bool layoutChanged)
        {
            if (layoutChanged)
                layoutValid = false;
            if (initCount == 0)
                Invalidate();
        }

        int columnBatch;

        internal void BeginColumnBatch() { columnBatch++; }

        internal void EndColumnBatch()
        {
            if (--columnBatch == 0)
                ColumnsChanged();
        }

        /// <summary>The rows take cells for the columns as they are now.</summary>
        internal void ColumnsChanged()
        {
            if (columnBatch == 0 && initCount == 0)
                SyncAllRowCells();
            ElementChanged(true);
        }

        void SyncAllRowCells()
        {
            foreach (RowList rows in new[] { fixedHeaderRows, headerRows, footerRows, fixedFooterRows })
                foreach (Row row in rows.items)
                    if (row is CellRow)
                        ((CellRow)row).SyncCells();
            foreach (Group template in groupTemplates.items)
                foreach (Row row in template.HeaderRows.items)
                    if (row is CellRow)
                        ((CellRow)row).SyncCells();
            if (dataRowTemplate != null)
                dataRowTemplate.SyncCells();
            foreach (DataRow row in dataRows.items)
                row.SyncCells();
        }

        internal void SortChanged()
        {
            orderValid = false;
            ElementChanged(true);
        }

        protected override void OnResize(EventArgs e)
        {
            layoutValid = false;
            base.OnResize(e);
        }

        /// <summary>
        /// The grid's client area is settled once its window exists: ClientSizeChanged is raised
        /// then, so handlers that fit the columns to it (and skip grids without a window) run.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BeginInvoke((MethodInvoker)delegate
            {
                if (!IsDisposed && !Disposing)
                    OnClientSizeChanged(EventArgs.Empty);
            });
        }

        protected override void OnFontChanged(EventArgs e)
        {
            layoutValid = false;
            base.OnFontChanged(e);
        }

        #endregion

        #region Current row, selection, scrolling

        public Row CurrentRow
        {
            get { return currentRow; }
            set
            {
                if (currentCell != null && currentCell.ParentRow != value)
                    currentCell = null;
                SetCurrentRow(value);
            }
        }

        public Cell CurrentCell
        {
            get { return currentCell; }
            set
            {
                if (currentCell == value)
                    return;
                if (EditingCell != null && EditingCell != value && !EndEdit(true, false))
                    return;
                currentCell = value;
                if (value != null)
                    SetCurrentRow(value.ParentRow);
                Invalidate();
            }
        }

        void SetCurrentRow(Row row)
        {
            if (row == currentRow)
                return;
            if (EditingCell != null && EditingCell.ParentRow != row && !EndEdit(true, false))
                return;
            currentRow = row;
            CellRow cellRow = row as CellRow;
            if (SelectionMode != SelectionMode.None && cellRow != null && cellRow.CanBeSelected)
                selectedRows.ResetTo(row);
            DataRow dataRow = row as DataRow;
            if (dataRow != null)
                SyncCurrencyPosition(dataRow);
            if (!rebuilding)
                EnsureVisible(row);
            Invalidate();
            if (CurrentRowChanged != null)
                CurrentRowChanged(this, EventArgs.Empty);
        }

        bool IsSelected(Row row)
        {
            if (SelectionMode == SelectionMode.None || !selectedRows.Contains(row))
                return false;
            return !HideSelection || ContainsFocus;
        }

        /// <summary>
        /// The direction argument is ignored in this stub. Every call scrolls the body to its last
        /// rows, unlike Xceed's grid, which scrolls the way the given direction names.
        /// </summary>
        public void Scroll(ScrollDirection direction)
        {
            EnsureLayout();
            SetScrollOffset(int.MaxValue);
        }

        void SetScrollOffset(int offset)
        {
            int max = Math.Max(0, bodyContentHeight - BodyBounds().Height);
            offset = Math.Max(0, Math.Min(offset, max));
            if (offset == scrollOffset)
                return;
            if (EditingCell != null)
                EndEdit(true, false);
            scrollOffset = offset;
            if (vScrollBar.Visible && vScrollBar.Value != offset)
                vScrollBar.Value = Math.Min(offset, vScrollBar.Maximum);
            Invalidate();
        }

        void SetHorizontalOffset(int offset)
        {
            if (offset == horizontalOffset)
                return;
            if (EditingCell != null)
                EndEdit(true, false);
            horizontalOffset = Math.Max(0, offset);
            Invalidate();
        }

        void EnsureVisible(Row row)
        {
            EnsureLayout();
            LayoutRow lr = FindLayoutRow(row);
            if (lr == null || lr.Section != 1)
                return;
            int bodyHeight = BodyBounds().Height;
            if (lr.Top < scrollOffset)
                SetScrollOffset(lr.Top);
            else if (lr.Top + lr.Height > scrollOffset + bodyHeight)
                SetScrollOffset(lr.Top + lr.Height - bodyHeight);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetScrollOffset(scrollOffset - e.Delta / 120 * 3 * vScrollBar.SmallChange);
        }

        #endregion

        #region Layout

        /// <summary>One pixel for either border style, as the callers' height sums assume.</summary>
        int BorderWidth
        {
            get { return borderStyle == BorderStyle.None ? 0 : 1; }
        }

        Rectangle InnerBounds()
        {
            Rectangle r = ClientRectangle;
            r.Inflate(-BorderWidth, -BorderWidth);
            if (vScrollBar.Visible)
                r.Width -= vScrollBar.Width;
            if (hScrollBar.Visible)
                r.Height -= hScrollBar.Height;
            return r;
        }

        int FixedTopHeight()
        {
            int h = 0;
            foreach (LayoutRow lr in layout)
                if (lr.Section == 0)
                    h += lr.Height;
            return h;
        }

        int FixedBottomHeight()
        {
            int h = 0;
            foreach (LayoutRow lr in layout)
                if (lr.Section == 2)
                    h += lr.Height;
            return h;
        }

        Rectangle BodyBounds()
        {
            Rectangle inner = InnerBounds();
            int top = inner.Y + FixedTopHeight();
            int bottom = inner.Bottom - FixedBottomHeight();
            return new Rectangle(inner.X, top, inner.Width, Math.Max(0, bottom - top));
        }

        internal Rectangle RowSelectorPaneBounds()
        {
            if (!rowSelectorPane.Visible)
                return Rectangle.Empty;
            Rectangle inner = InnerBounds();
            return new Rectangle(inner.X, inner.Y, rowSelectorPane.Width, inner.Height);
        }

        int ColumnsLeft()
        {
            int x = InnerBounds().X;
            if (rowSelectorPane.Visible)
                x += rowSelectorPane.Width;
            if (sideMargin.Visible)
                x += sideMargin.Width;
            return x;
        }

        /// <summary>The left edge of each displayed column.</summary>
        Dictionary<Column, int> ColumnLefts()
        {
            Dictionary<Column, int> result = new Dictionary<Column, int>();
            int x = ColumnsLeft() - horizontalOffset;
            foreach (Column column in columns.DisplayedColumns())
            {
                result[column] = x;
                x += column.Width;
            }
            return result;
        }

        void EnsureLayout()
        {
            if (layoutValid)
                return;
            EnsureOrder();
            layout = new List<LayoutRow>();
            AddSection(fixedHeaderRows.items, 0);
            AddSection(headerRows.items, 1);
            AddBodyDataRows();
            AddSection(footerRows.items, 1);
            AddSection(fixedFooterRows.items, 2);

            int top = 0;
            bodyContentHeight = 0;
            foreach (LayoutRow lr in layout)
            {
                if (lr.Section == 1)
                {
                    lr.Top = top;
                    top += lr.Height;
                }
            }
            bodyContentHeight = top;

            Rectangle outer = BodyBoundsWithoutScrollBar();
            int columnsWidth = 0;
            foreach (Column column in columns.DisplayedColumns())
                columnsWidth += column.Width;
            int paneWidth = (rowSelectorPane.Visible ? rowSelectorPane.Width : 0) + (sideMargin.Visible ? sideMargin.Width : 0);
            bool vAllowed = scrollBars != GridScrollBars.None && scrollBars != GridScrollBars.NeverVertical
                && scrollBars != GridScrollBars.Horizontal && scrollBars != GridScrollBars.HorizontalIfNeeded;
            bool hAllowed = scrollBars == GridScrollBars.Both || scrollBars == GridScrollBars.ForcedBoth || scrollBars == GridScrollBars.Horizontal
                || scrollBars == GridScrollBars.HorizontalIfNeeded || scrollBars == GridScrollBars.Auto || scrollBars == GridScrollBars.Automatic;
            bool vForced = scrollBars == GridScrollBars.ForcedVertical || scrollBars == GridScrollBars.ForcedBoth;
            bool hForced = scrollBars == GridScrollBars.ForcedBoth;
            bool vNeeded = bodyContentHeight > outer.Height;
            bool hNeeded = columnsWidth > outer.Width - paneWidth - (vAllowed && (vNeeded || vForced) ? vScrollBar.Width : 0);
            if (hAllowed && hNeeded && !vNeeded)
                vNeeded = bodyContentHeight > outer.Height - hScrollBar.Height;
            bool showV = vAllowed && (vForced || vNeeded);
            bool showH = hAllowed && (hForced || hNeeded);
            layoutValid = true;
            vScrollBar.Visible = showV;
            hScrollBar.Visible = showH;
            int b = BorderWidth;
            Rectangle inner = InnerBounds();
            if (showV)
            {
                vScrollBar.Bounds = new Rectangle(ClientSize.Width - b - vScrollBar.Width, b, vScrollBar.Width, inner.Height);
                vScrollBar.Maximum = Math.Max(0, bodyContentHeight - 1);
                vScrollBar.LargeChange = Math.Max(1, BodyBounds().Height);
                vScrollBar.Enabled = vNeeded;
            }
            int max = Math.Max(0, bodyContentHeight - BodyBounds().Height);
            if (scrollOffset > max)
                scrollOffset = max;
            if (showV)
                vScrollBar.Value = Math.Min(scrollOffset, vScrollBar.Maximum);

            int visibleWidth = Math.Max(1, inner.Width - paneWidth);
            if (showH)
            {
                hScrollBar.Bounds = new Rectangle(b, ClientSize.Height - b - hScrollBar.Height, inner.Width, hScrollBar.Height);
                hScrollBar.Maximum = Math.Max(0, columnsWidth - 1);
                hScrollBar.LargeChange = visibleWidth;
                hScrollBar.Enabled = hNeeded;
            }
            int hMax = Math.Max(0, columnsWidth - visibleWidth);
            if (horizontalOffset > hMax || !showH)
                horizontalOffset = showH ? hMax : 0;
            if (showH)
                hScrollBar.Value = Math.Min(horizontalOffset, hScrollBar.Maximum);
            if (EditingCell != null)
                PlaceEditor();
        }

        Rectangle BodyBoundsWithoutScrollBar()
        {
            Rectangle r = ClientRectangle;
            r.Inflate(-BorderWidth, -BorderWidth);
            int fixedHeight = FixedTopHeight() + FixedBottomHeight();
            return new Rectangle(r.X, r.Y, r.Width, Math.Max(0, r.Height - fixedHeight));
        }

        void AddSection(List<Row> rows, int section)
        {
            foreach (Row row in rows)
                if (row.Visible)
                    layout.Add(new LayoutRow { Row = row, Height = row.Height, Section = section });
        }

        void AddBodyDataRows()
        {
            if (groups.items.Count > 0)
            {
                foreach (Group group in groups.items)
                    AddGroup(group);
                return;
            }
            foreach (DataRow row in displayOrder)
                if (row.Visible)
                    layout.Add(new LayoutRow { Row = row, Height = row.Height, Section = 1 });
        }

        void AddGroup(Group group)
        {
            if (!group.Visible)
                return;
            foreach (Row header in group.template.HeaderRows.items)
                if (header.Visible)
                    layout.Add(new LayoutRow { Row = header, Group = group, Height = header.Height, Section = 1 });
            if (group.subGroups.Count > 0)
            {
                foreach (Group sub in group.subGroups)
                    AddGroup(sub);
                return;
            }
            foreach (DataRow row in group.rows)
                if (row.Visible)
                    layout.Add(new LayoutRow { Row = row, Group = group, Height = row.Height, Section = 1 });
        }

        LayoutRow FindLayoutRow(Row row)
        {
            foreach (LayoutRow lr in layout)
                if (lr.Row == row)
                    return lr;
            return null;
        }

        /// <summary>The row's rectangle in client coordinates (body rows moved by the scroll offset).</summary>
        Rectangle RowBounds(LayoutRow lr)
        {
            Rectangle inner = InnerBounds();
            int y;
            if (lr.Section == 1)
                y = BodyBounds().Y + lr.Top - scrollOffset;
            else
            {
                y = lr.Section == 0 ? inner.Y : inner.Bottom - FixedBottomHeight();
                foreach (LayoutRow other in layout)
                {
                    if (other == lr)
                        break;
                    if (other.Section == lr.Section)
                        y += other.Height;
                }
            }
            return new Rectangle(inner.X, y, inner.Width, lr.Height);
        }

        internal Rectangle GetCellBounds(Cell cell)
        {
            EnsureLayout();
            LayoutRow lr = cell.ParentRow != null ? FindLayoutRow(cell.ParentRow) : null;
            Column column = cell.ParentColumn;
            if (lr == null || column == null)
                return Rectangle.Empty;
            Dictionary<Column, int> lefts = ColumnLefts();
            int x;
            if (!lefts.TryGetValue(column, out x))
                return Rectangle.Empty;
            Rectangle row = RowBounds(lr);
            return new Rectangle(x, row.Y, column.Width, row.Height);
        }

        /// <summary>The row, cell and column under a client point.</summary>
        LayoutRow HitTest(Point p, out Cell cell)
        {
            cell = null;
            EnsureLayout();
            Rectangle body = BodyBounds();
            foreach (LayoutRow lr in layout)
            {
                Rectangle r = RowBounds(lr);
                if (lr.Section == 1 && (p.Y < body.Top || p.Y >= body.Bottom))
                    continue;
                if (!r.Contains(p))
                    continue;
                CellRow cellRow = lr.Row as CellRow;
                if (cellRow != null && !(cellRow is GroupManagerRow))
                {
                    Dictionary<Column, int> lefts = ColumnLefts();
                    foreach (Cell c in cellRow.Cells.items)
                    {
                        Column column = c.ParentColumn;
                        int x;
                        if (column != null && lefts.TryGetValue(column, out x) && p.X >= x && p.X < x + column.Width && p.X >= ColumnsLeft())
                        {
                            cell = c;
                            break;
                        }
                    }
                }
                return lr;
            }
            return null;
        }

        #endregion

        #region Order of the data rows (sorting and grouping)

        /// <summary>Sorts the data rows by the sorted columns and splits them into groups.</summary>
        void EnsureOrder()
        {
            if (orderValid)
                return;
            orderValid = true;
            List<DataRow> rows = new List<DataRow>(dataRows.items);
            List<Column> sortBy = new List<Column>();
            // Only ascending columns take part in the order here. A column set to descending is
            // left out of the sort, unlike Xceed's grid, which sorts such a column in reverse
            // order.
            foreach (Column column in sortedColumns.items)
                if (column.SortDirection == SortDirection.Ascending && column.owner == columns)
                    sortBy.Add(column);
            foreach (Column column in columns)
                if (column.SortDirection == SortDirection.Ascending && !sortBy.Contains(column))
                    sortBy.Add(column);
            if (sortBy.Count > 0)
            {
                List<KeyValuePair<int, DataRow>> indexed = new List<KeyValuePair<int, DataRow>>();
                for (int i = 0; i < rows.Count; i++)
                    indexed.Add(new KeyValuePair<int, DataRow>(i, rows[i]));
                indexed.Sort(delegate (KeyValuePair<int, DataRow> a, KeyValuePair<int, DataRow> b)
                {
                    foreach (Column column in sortBy)
                    {
                        int c = CompareValues(CellValue(a.Value, column.fieldName, column.Index), CellValue(b.Value, column.fieldName, column.Index));
                        if (c != 0)
                            return c;
                    }
                    return a.Key.CompareTo(b.Key);
                });
                rows.Clear();
                foreach (KeyValuePair<int, DataRow> pair in indexed)
                    rows.Add(pair.Value);
            }
            displayOrder = rows;

            groups.items.Clear();
            if (groupTemplates.items.Count > 0)
                groups.items.AddRange(MakeGroups(rows, 0));
            layoutValid = false;
        }

        List<Group> MakeGroups(List<DataRow> rows, int level)
        {
            Group template = groupTemplates.items[level];
            List<Group> result = new List<Group>();
            Dictionary<string, Group> byKey = new Dictionary<string, Group>();
            foreach (DataRow row in rows)
            {
                object key = CellValue(row, template.GroupBy, -1);
                string text = key == null || key is DBNull ? "" : key.ToString();
                Group group;
                if (!byKey.TryGetValue(text, out group))
                {
                    group = new Group();
                    group.grid = this;
                    group.template = template;
                    group.GroupBy = template.GroupBy;
                    group.key = key;
                    group.level = level;
                    group.Title = text;
                    byKey[text] = group;
                    result.Add(group);
                }
                group.rows.Add(row);
            }
            result.Sort(delegate (Group a, Group b) { return CompareValues(a.key, b.key); });
            if (level + 1 < groupTemplates.items.Count)
                foreach (Group group in result)
                    group.subGroups.AddRange(MakeGroups(group.rows, level + 1));
            return result;
        }

        /// <summary>A row's value for a field: from its cell, else from its bound item.</summary>
        object CellValue(DataRow row, string field, int columnIndex)
        {
            Cell cell = !string.IsNullOrEmpty(field) ? row.Cells[field] : null;
            if (cell == null && columnIndex >= 0 && columnIndex < row.Cells.Count)
                cell = row.Cells[columnIndex];
            if (cell != null)
                return cell.Value;
            PropertyDescriptor property = FindProperty(field);
            return property != null && row.SourceObject != null ? property.GetValue(row.SourceObject) : null;
        }

        static int CompareValues(object a, object b)
        {
            bool aNull = a == null || a is DBNull, bNull = b == null || b is DBNull;
            if (aNull || bNull)
                return aNull == bNull ? 0 : aNull ? -1 : 1;
            IComparable comparable = a as IComparable;
            if (comparable != null && a.GetType() == b.GetType())
                return comparable.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        internal Color StyleBackColorFor(DataRow row)
        {
            if (dataRowTemplateStyles.items.Count == 0 || row.ownerRows == null)
                return Color.Empty;
            int position = displayOrder.IndexOf(row);
            if (position < 0)
                position = row.Index;
            VisualGridElementStyle style = dataRowTemplateStyles.items[position % dataRowTemplateStyles.items.Count];
            return style.BackColor;
        }

        #endregion

        #region Painting

        /// <summary>
        /// The scroll bars are shown or hidden before the paint begins: Mono paints the grid at once
        /// when a child hides, and a paint begun inside another paint of the grid draws nothing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x000F) // WM_PAINT
                EnsureLayout();
            base.WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            Graphics g = e.Graphics;
            Rectangle inner = InnerBounds();
            using (SolidBrush brush = new SolidBrush(BackColor))
                g.FillRectangle(brush, ClientRectangle);

            Rectangle body = BodyBounds();
            Dictionary<Column, int> lefts = ColumnLefts();
            foreach (LayoutRow lr in layout)
            {
                Rectangle r = RowBounds(lr);
                GraphicsState state = g.Save();
                if (lr.Section == 1)
                {
                    if (r.Bottom <= body.Top || r.Top >= body.Bottom)
                    {
                        g.Restore(state);
                        continue;
                    }
                    g.IntersectClip(body);
                }
                else
                    g.IntersectClip(inner);
                PaintRow(g, lr, r, lefts);
                g.Restore(state);
            }

            if (borderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(g, ClientRectangle, borderStyle == BorderStyle.Fixed3D ? SystemColors.ControlDarkDark : SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        void PaintRow(Graphics g, LayoutRow lr, Rectangle r, Dictionary<Column, int> lefts)
        {
            Row row = lr.Row;
            int x = r.X;
            if (rowSelectorPane.Visible)
            {
                Rectangle selector = new Rectangle(x, r.Y, rowSelectorPane.Width, r.Height);
                if (row.ShowsRowSelector)
                {
                    ControlPaint.DrawButton(g, selector, ButtonState.Normal);
                    if (row == currentRow)
                    {
                        int cy = selector.Y + selector.Height / 2, cx = selector.X + selector.Width / 2 - 2;
                        g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx, cy - 4), new Point(cx + 4, cy), new Point(cx, cy + 4) });
                    }
                }
                x += rowSelectorPane.Width;
            }
            if (sideMargin.Visible)
            {
                using (SolidBrush brush = new SolidBrush(SystemColors.Control))
                    g.FillRectangle(brush, x, r.Y, sideMargin.Width, r.Height);
                x += sideMargin.Width;
            }

            CellRow cellRow = row as CellRow;
            if (cellRow == null || row is GroupManagerRow)
            {
                Rectangle content = new Rectangle(x, r.Y, r.Right - x, r.Height);
                using (SolidBrush brush = new SolidBrush(row.BackColor))
                    g.FillRectangle(brush, content);
                row.PaintContent(g, content, lr.Group);
                using (Pen pen = new Pen(GridLineColor))
                    g.DrawLine(pen, content.X, content.Bottom - 1, content.Right, content.Bottom - 1);
                return;
            }

            bool selected = IsSelected(row) && !(row is ColumnManagerRow);
            GraphicsState state = g.Save();
            g.IntersectClip(new Rectangle(x, r.Y, Math.Max(0, r.Right - x), r.Height));
            foreach (Cell cell in cellRow.Cells.items)
            {
                Column column = cell.ParentColumn;
                int left;
                if (column == null || !column.Visible || !cell.Visible || !lefts.TryGetValue(column, out left))
                    continue;
                PaintCell(g, cell, new Rectangle(left, r.Y, column.Width, r.Height), selected);
            }
            g.Restore(state);
        }

        void PaintCell(Graphics g, Cell cell, Rectangle r, bool selected)
        {
            bool hasError = cell.validationError.Length > 0;
            Color back = selected ? SelectionBackColor : hasError && !ErrorBackColor.IsEmpty ? ErrorBackColor : cell.BackColor;
            Color fore = selected ? SelectionForeColor : cell.ForeColor;
            using (SolidBrush brush = new SolidBrush(back))
                g.FillRectangle(brush, r);

            if (cell.BackgroundImage != null)
                DrawBackgroundImage(g, cell, r);

            if (!(cell.IsBeingEdited && EditorControl != null && EditorControl.Parent == this))
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(r.X, r.Y);
                Rectangle local = new Rectangle(0, 0, r.Width, r.Height);
                g.IntersectClip(local);
                GridPaintEventArgs pe = new GridPaintEventArgs(g, local, local);
                pe.TextColor = fore;
                bool painted = false;
                ICellViewer viewer = cell.CellViewer ?? (cell.CellEditor as Editors.GridComboBox);
                if (viewer != null)
                {
                    try { painted = viewer.PaintCellValue(pe, cell); }
                    catch (Exception) { painted = false; }
                }
                if (!painted && cell.IsPlainBoolean)
                {
                    // Yes/no values show as a check box.
                    ButtonState checkState = (cell.Value is bool && (bool)cell.Value ? ButtonState.Checked : ButtonState.Normal)
                        | (cell.IsReadOnly ? ButtonState.Inactive : 0);
                    Editors.GridCheckBox.DrawCheck(g, local, cell.HorizontalAlignment == HorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Center, checkState);
                    painted = true;
                }
                if (!painted)
                {
                    Rectangle textBounds = Rectangle.Inflate(local, -2, -1);
                    if (cell is ColumnManagerCell)
                        PaintSortGlyph(g, cell, ref textBounds);
                    DrawAlignedText(g, cell.GetDisplayText(), cell.Font, fore, textBounds, cell.HorizontalAlignment,
                        cell.VerticalAlignment, cell.WordWrap, cell.Trimming);
                }
                cell.RaisePaint(pe);
                g.Restore(state);
            }

            if (cell is ColumnManagerCell)
                ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
            else
                using (Pen pen = new Pen(GridLineColor))
                {
                    g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                    g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                }

            if (hasError)
            {
                Rectangle mark = new Rectangle(r.Right - 14, r.Y + (r.Height - 12) / 2, 12, 12);
                if (ErrorIcon != null)
                    g.DrawIcon(ErrorIcon, mark);
                else
                {
                    g.FillEllipse(Brushes.Red, mark);
                    using (Font bold = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold))
                        DrawAlignedText(g, "!", bold, Color.White, mark, HorizontalAlignment.Center, VerticalAlignment.Center, false);
                }
            }

            if (cell == currentCell && ShowFocusRectangle && Focused && !cell.IsBeingEdited)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -1, -1));
        }

        void PaintSortGlyph(Graphics g, Cell cell, ref Rectangle textBounds)
        {
            Column column = cell.ParentColumn;
            if (column == null || column.SortDirection != SortDirection.Ascending || textBounds.Width < 20)
                return;
            int cx = textBounds.Right - 6, cy = textBounds.Y + textBounds.Height / 2;
            g.FillPolygon(SystemBrushes.ControlDark, new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) });
            textBounds.Width -= 12;
        }

        static void DrawBackgroundImage(Graphics g, Cell cell, Rectangle r)
        {
            Image image = cell.BackgroundImage;
            ValueCell valueCell = cell as ValueCell;
            Rectangle target;
            if (valueCell != null && valueCell.BackgroundImageStyle == ImageStyle.Stretch)
                target = r;
            else
            {
                float scale = Math.Min(1f, Math.Min((float)(r.Width - 2) / image.Width, (float)(r.Height - 2) / image.Height));
                if (valueCell != null && valueCell.BackgroundImageStyle == ImageStyle.Zoom)
                    scale = Math.Min((float)(r.Width - 2) / image.Width, (float)(r.Height - 2) / image.Height);
                int w = Math.Max(1, (int)(image.Width * scale)), h = Math.Max(1, (int)(image.Height * scale));
                int x, y;
                string alignment = cell.BackgroundImageAlignment.ToString();
                x = alignment.EndsWith("Left") ? r.X + 1 : alignment.EndsWith("Right") ? r.Right - w - 1 : r.X + (r.Width - w) / 2;
                y = alignment.StartsWith("Top") ? r.Y + 1 : alignment.StartsWith("Bottom") ? r.Bottom - h - 1 : r.Y + (r.Height - h) / 2;
                target = new Rectangle(x, y, w, h);
            }
            g.DrawImage(image, target);
        }

        /// <summary>Draws text in a rectangle with the grid's alignment values.</summary>
        internal static void DrawAlignedText(Graphics g, string text, Font font, Color color, Rectangle bounds,
            HorizontalAlignment horizontal, VerticalAlignment vertical, bool wordWrap, StringTrimming trimming = StringTrimming.Character)
        {
            if (string.IsNullOrEmpty(text) || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(color))
            {
                format.Alignment = horizontal == HorizontalAlignment.Center ? StringAlignment.Center
                    : horizontal == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
                format.LineAlignment = vertical == VerticalAlignment.Top ? StringAlignment.Near
                    : vertical == VerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                if (!wordWrap)
                {
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                    // A line wider than the cell shows its start and loses its end, whatever the alignment.
                    if (format.Alignment != StringAlignment.Near && g.MeasureString(text, font).Width > bounds.Width)
                        format.Alignment = StringAlignment.Near;
                }
                format.Trimming = trimming;
                g.DrawString(text, font, brush, bounds, format);
            }
        }

        #endregion

        #region Mouse and keyboard

        Cell pressedCell;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanSelect && !ContainsFocus)
                Focus();
            if (e.Button != MouseButtons.Left)
                return;
            Cell cell;
            LayoutRow lr = HitTest(e.Location, out cell);
            pressedCell = cell;
            if (lr == null)
                return;
            ColumnManagerRow manager = lr.Row as ColumnManagerRow;
            if (manager != null)
            {
                Column column = cell != null ? cell.ParentColumn : null;
                if (manager.AllowSort && column != null && column.CanBeSorted)
                {
                    // A header click here only switches a column between ascending and unsorted,
                    // and clears every other ascending column. Xceed's grid also offers descending
                    // order, which this stub never sets.
                    column.SortDirection = column.SortDirection == SortDirection.Ascending ? SortDirection.None : SortDirection.Ascending;
                    if (column.SortDirection == SortDirection.Ascending)
                        foreach (Column other in columns)
                            if (other != column && other.SortDirection == SortDirection.Ascending)
                                other.SortDirection = SortDirection.None;
                }
                return;
            }
            if (!lr.Row.CanBeCurrent || !(lr.Row is CellRow) || lr.Row is GroupManagerRow)
                return;
            if (cell != null && cell.CanBeCurrent)
            {
                bool wasCurrent = cell == currentCell;
                CurrentCell = cell;
                if (currentCell == cell && (SingleClickEdit || wasCurrent))
                    BeginEdit(cell, true);
            }
            else
                CurrentRow = lr.Row;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Cell cell;
            HitTest(e.Location, out cell);
            if (cell != null)
                cell.RaiseMouseUp(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            Cell cell = pressedCell;
            if (cell != null)
            {
                cell.RaiseDoubleClick();
                if (cell.ParentRow != null)
                    cell.ParentRow.RaiseDoubleClick();
            }
            base.OnDoubleClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cell cell;
            HitTest(e.Location, out cell);
            SetHoverCell(cell);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHoverCell(null);
        }

        void SetHoverCell(Cell cell)
        {
            if (cell == hoverCell)
                return;
            Cell old = hoverCell;
            hoverCell = cell;
            if (old != null)
            {
                if (old.validationError.Length > 0)
                    errorToolTip.SetToolTip(this, null);
                old.RaiseMouseLeave();
            }
            if (cell != null)
            {
                cell.RaiseMouseEnter();
                if (cell.validationError.Length > 0)
                    errorToolTip.SetToolTip(this, cell.validationError);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (EditingCell != null)
            {
                if (keyData == Keys.Enter)
                {
                    // Enter on an open list takes the item and leaves the edit too; it does not reach the form.
                    ComboBox combo = EditorControl as ComboBox;
                    if (combo != null && combo.DroppedDown)
                        combo.DroppedDown = false;
                    EndEdit(true, true);
                    return true;
                }
                if (keyData == Keys.Escape)
                {
                    EndEdit(false, true);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || EditingCell != null)
                return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    MoveCurrentRow(e.KeyCode == Keys.Down ? 1 : -1);
                    e.Handled = true;
                    break;
                case Keys.Left:
                case Keys.Right:
                    if (AllowCellNavigation)
                        MoveCurrentCell(e.KeyCode == Keys.Right ? 1 : -1);
                    e.Handled = true;
                    break;
                case Keys.Enter:
                case Keys.F2:
                    if (currentCell != null)
                        BeginEdit(currentCell, false);
                    e.Handled = true;
                    break;
                case Keys.Space:
                    if (currentCell != null && currentCell.IsPlainBoolean)
                        BeginEdit(currentCell, true);
                    e.Handled = true;
                    break;
            }
        }

        void MoveCurrentRow(int step)
        {
            EnsureLayout();
            int index = -1;
            for (int i = 0; i < layout.Count; i++)
                if (layout[i].Row == currentRow)
                    index = i;
            for (int i = index + step; i >= 0 && i < layout.Count; i += step)
            {
                Row row = layout[i].Row;
                if (row.CanBeCurrent && row is CellRow && !(row is ColumnManagerRow) && !(row is GroupManagerRow))
                {
                    int column = currentCell != null && currentCell.ParentRow != null ? currentCell.ParentRow.Cells.IndexOf(currentCell) : -1;
                    CellRow cellRow = (CellRow)row;
                    if (column >= 0 && column < cellRow.Cells.Count && cellRow.Cells[column].CanBeCurrent)
                        CurrentCell = cellRow.Cells[column];
                    else
                        CurrentRow = row;
                    return;
                }
            }
        }

        void MoveCurrentCell(int step)
        {
            CellRow row = currentRow as CellRow;
            if (row == null || !row.AllowCellNavigation)
                return;
            List<Column> displayed = columns.DisplayedColumns();
            int position = currentCell != null ? displayed.IndexOf(currentCell.ParentColumn) : -1;
            for (int i = position + step; i >= 0 && i < displayed.Count; i += step)
            {
                foreach (Cell cell in row.Cells.items)
                    if (cell.ParentColumn == displayed[i] && cell.CanBeCurrent && cell.Visible)
                    {
                        CurrentCell = cell;
                        return;
                    }
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnhookSource();
                errorToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
