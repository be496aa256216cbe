// Stand-in for Xceed.Grid (Xceed's grid for Windows Forms), not the original library.
// This file: the grid's collections (columns, rows, cells, data rows, selection, sorting,
// groups, styles, image maps) with the members the project's code uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Xceed.Grid.Collections
{
    public class ColumnList : IEnumerable
    {
        internal readonly GridControl grid;
        readonly List<Column> items = new List<Column>();
        readonly List<Column> visibleOrder = new List<Column>();

        internal ColumnList(GridControl grid) { this.grid = grid; }

        public int Count { get { return items.Count; } }
        public Column this[int index] { get { return items[index]; } }

        /// <summary>The column whose field name is given (exact case first), or null.</summary>
        public Column this[string fieldName]
        {
            get
            {
                foreach (Column column in items)
                    if (column.fieldName == fieldName)
                        return column;
                foreach (Column column in items)
                    if (string.Equals(column.fieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                        return column;
                return null;
            }
        }

        public void Add(Column column)
        {
            if (column.owner != null)
                column.owner.Remove(column);
            column.owner = this;
            items.Add(column);
            int pending = column.pendingVisibleIndex;
            if (pending >= 0 && pending < visibleOrder.Count)
                visibleOrder.Insert(pending, column);
            else
                visibleOrder.Add(column);
            column.pendingVisibleIndex = -1;
            grid.ColumnsChanged();
        }

        public void AddRange(Column[] columns)
        {
            grid.BeginColumnBatch();
            try
            {
                foreach (Column column in columns)
                    Add(column);
            }
            finally { grid.EndColumnBatch(); }
        }

        internal void Remove(Column column)
        {
            items.Remove(column);
            visibleOrder.Remove(column);
            column.owner = null;
            grid.ColumnsChanged();
        }

        public void Clear()
        {
            foreach (Column column in items)
                column.owner = null;
            items.Clear();
            visibleOrder.Clear();
            grid.ColumnsChanged();
        }

        /// <summary>One bound column per public property of the type.</summary>
        public void GenerateFromType(Type type)
        {
            grid.BeginColumnBatch();
            try
            {
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(type))
                {
                    if (!property.IsBrowsable)
                        continue;
                    DataBoundColumn column = new DataBoundColumn();
                    column.Initialize(property.Name, property.PropertyType);
                    Add(column);
                }
            }
            finally { grid.EndColumnBatch(); }
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        internal int IndexOf(Column column) { return items.IndexOf(column); }
        internal List<Column> AllColumns() { return new List<Column>(items); }
        internal int VisibleIndexOf(Column column) { return visibleOrder.IndexOf(column); }

        internal void MoveToVisibleIndex(Column column, int index)
        {
            visibleOrder.Remove(column);
            if (index < 0)
                index = 0;
            if (index > visibleOrder.Count)
                index = visibleOrder.Count;
            visibleOrder.Insert(index, column);
        }

        /// <summary>The visible columns in display order.</summary>
        internal List<Column> DisplayedColumns()
        {
            List<Column> result = new List<Column>();
            foreach (Column column in visibleOrder)
                if (column.Visible)
                    result.Add(column);
            return result;
        }
    }

    /// <summary>
    /// A row's cells. In a grid they follow its columns: one cell per column, in column order
    /// (a cell added by the code goes to the column of its field name, an unnamed one to the next
    /// free column); the grid makes the cells no code added. Cells whose column left the grid are
    /// kept aside and come back with it.
    /// </summary>
    public class CellList : IEnumerable
    {
        readonly CellRow row;
        internal List<Cell> items = new List<Cell>();
        List<Cell> detached = new List<Cell>();

        internal CellList(CellRow row) { this.row = row; }

        internal int Count { get { return items.Count; } }

        public void Add(Cell cell)
        {
            cell.parentRow = row;
            items.Add(cell);
            row.SyncCells();
            cell.OnChanged(true);
        }

        /// <summary>Puts one cell under each column, in column order.</summary>
        internal void Sync(ColumnList columns)
        {
            List<Cell> pool = new List<Cell>(items);
            pool.AddRange(detached);
            Cell[] placed = new Cell[columns.Count];
            for (int i = 0; i < placed.Length; i++)
            {
                string name = columns[i].fieldName;
                if (string.IsNullOrEmpty(name))
                    continue;
                placed[i] = Take(pool, delegate (Cell c) { return c.autoColumn == null && c.fieldName == name; })
                    ?? Take(pool, delegate (Cell c) { return c.autoColumn == null && string.Equals(c.fieldName, name, StringComparison.OrdinalIgnoreCase); });
            }
            for (int i = 0; i < placed.Length; i++)
                if (placed[i] == null)
                    placed[i] = Take(pool, delegate (Cell c) { return c.autoColumn == null && string.IsNullOrEmpty(c.fieldName); });
            for (int i = 0; i < placed.Length; i++)
            {
                Column column = columns[i];
                if (placed[i] == null)
                    placed[i] = Take(pool, delegate (Cell c) { return c.autoColumn == column; });
                if (placed[i] == null)
                {
                    placed[i] = row.CreateCell();
                    placed[i].autoColumn = column;
                    placed[i].parentRow = row;
                }
            }
            items = new List<Cell>(placed);
            detached = pool.FindAll(delegate (Cell c) { return c.autoColumn == null; });
        }

        static Cell Take(List<Cell> pool, Predicate<Cell> match)
        {
            int index = pool.FindIndex(match);
            if (index < 0)
                return null;
            Cell cell = pool[index];
            pool.RemoveAt(index);
            return cell;
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        public Cell this[int index] { get { return items[index]; } }

        /// <summary>The cell of the column with this field name.</summary>
        public Cell this[string fieldName]
        {
            get
            {
                foreach (Cell cell in items)
                    if (cell.fieldName == fieldName)
                        return cell;
                foreach (Cell cell in items)
                    if (string.Equals(cell.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                        return cell;
                return null;
            }
        }

        internal int IndexOf(Cell cell) { return items.IndexOf(cell); }
    }

    public class RowList : IEnumerable
    {
        internal GridControl grid;
        internal readonly List<Row> items = new List<Row>();

        internal RowList(GridControl grid) { this.grid = grid; }

        public int Count { get { return items.Count; } }
        public Row this[int index] { get { return items[index]; } }

        public void Add(Row row)
        {
            row.grid = grid;
            row.ownerList = this;
            items.Add(row);
            if (row is CellRow)
                ((CellRow)row).SyncCells();
            if (grid != null)
                grid.ElementChanged(true);
        }

        public void AddRange(Row[] rows)
        {
            foreach (Row row in rows)
                Add(row);
        }

        internal void Remove(Row row)
        {
            items.Remove(row);
            row.ownerList = null;
            if (grid != null)
                grid.ElementChanged(true);
        }

        public void Clear()
        {
            foreach (Row row in items)
                row.ownerList = null;
            items.Clear();
            if (grid != null)
                grid.ElementChanged(true);
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        internal void SetGrid(GridControl owner)
        {
            grid = owner;
            foreach (Row row in items)
            {
                row.grid = owner;
                if (row is CellRow)
                    ((CellRow)row).SyncCells();
            }
        }
    }

    /// <summary>The data rows, in the order of the bound list (DataRow.Index is the item's index).</summary>
    public class ReadOnlyDataRowList : IEnumerable
    {
        readonly GridControl grid;
        internal readonly List<DataRow> items = new List<DataRow>();

        internal ReadOnlyDataRowList(GridControl grid) { this.grid = grid; }

        public int Count { get { return items.Count; } }
        public DataRow this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        /// <summary>Adds a row made from the data row template (a new item when the source allows it).</summary>
        public DataRow AddNew() { return grid.AddNewDataRow(); }

        public void Remove(DataRow row) { grid.RemoveRow(row); }

        internal int IndexOf(DataRow row) { return items.IndexOf(row); }
    }

    public class SelectedRowList : IEnumerable
    {
        readonly GridControl grid;
        internal readonly List<Row> items = new List<Row>();

        internal SelectedRowList(GridControl grid) { this.grid = grid; }

        public void Add(ValueRow row)
        {
            if (!items.Contains(row))
                items.Add(row);
            grid.Invalidate();
        }

        public void Clear()
        {
            items.Clear();
            grid.Invalidate();
        }

        /// <summary>Makes the given row the only selected one.</summary>
        public void ResetTo(Row row)
        {
            items.Clear();
            if (row != null)
                items.Add(row);
            grid.Invalidate();
        }

        internal bool Contains(Row row) { return items.Contains(row); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class SortedColumnList : IEnumerable
    {
        readonly GridControl grid;
        internal readonly List<Column> items = new List<Column>();

        internal SortedColumnList(GridControl grid) { this.grid = grid; }

        public void AddRange(Column[] columns)
        {
            foreach (Column column in columns)
                if (!items.Contains(column))
                    items.Add(column);
            grid.SortChanged();
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class GroupList : IEnumerable
    {
        readonly GridControl grid;
        internal readonly List<Group> items = new List<Group>();

        internal GroupList(GridControl grid) { this.grid = grid; }

        public void Add(Group group)
        {
            group.grid = grid;
            group.HeaderRows.SetGrid(grid);
            group.SideMargin.grid = grid;
            items.Add(group);
            grid.ElementChanged(true);
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The groups the data rows fall into (top level), rebuilt with the rows.</summary>
    public class ReadOnlyGroupList : IEnumerable
    {
        internal readonly List<Group> items = new List<Group>();
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class VisualGridElementStyleList : IEnumerable
    {
        readonly GridControl grid;
        internal readonly List<VisualGridElementStyle> items = new List<VisualGridElementStyle>();

        internal VisualGridElementStyleList(GridControl grid) { this.grid = grid; }

        public void Add(VisualGridElementStyle style)
        {
            items.Add(style);
            grid.Invalidate();
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ImageMapList : IEnumerable
    {
        internal readonly List<Editors.ImageMap> items = new List<Editors.ImageMap>();

        public void Add(Editors.ImageMap map) { items.Add(map); }

        /// <summary>The image index mapped to an item (compared by value), or -1.</summary>
        internal int ImageIndexOf(object item)
        {
            foreach (Editors.ImageMap map in items)
                if (Equals(map.Value, item) || (item != null && map.Value != null && map.Value.ToString() == item.ToString()))
                    return map.ImageIndex;
            return -1;
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
