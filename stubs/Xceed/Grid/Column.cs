// Stand-in for Xceed.Grid (Xceed's grid for Windows Forms), not the original library.
// This file: the columns. A column names its data field, has a real width (WidthChanged), a
// display position (VisibleIndex, kept unique as in a list) and a sort direction.
using System;
using System.Drawing;

namespace Xceed.Grid
{
    public class Column : VisualGridElement
    {
        internal Collections.ColumnList owner;
        internal int pendingVisibleIndex = -1;
        internal bool generatedByBinding;
        SortDirection sortDirection = SortDirection.None;
        int minWidth = 5;
        int maxWidth;

        public Column() { }

        public override GridControl GridControl { get { return owner != null ? owner.grid : null; } }

        public bool CanBeGrouped { get; set; }
        public bool CanBeSorted { get; set; }

        public event EventHandler SortDirectionChanged;
        public event EventHandler WidthChanged;

        public override string Title
        {
            get { return base.Title ?? fieldName; }
            set { base.Title = value; }
        }

        public override int Index { get { return owner != null ? owner.IndexOf(this) : -1; } }

        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = value; if (width < value) Width = value; }
        }

        public int MaxWidth
        {
            get { return maxWidth; }
            set { maxWidth = value; if (value > 0 && width > value) Width = value; }
        }

        public override int Width
        {
            get { return width; }
            set
            {
                int w = Math.Max(value, minWidth);
                if (maxWidth > 0 && w > maxWidth)
                    w = maxWidth;
                if (w == width)
                    return;
                width = w;
                OnChanged(true);
                if (WidthChanged != null)
                    WidthChanged(this, EventArgs.Empty);
            }
        }

        public SortDirection SortDirection
        {
            get { return sortDirection; }
            set
            {
                if (sortDirection == value)
                    return;
                sortDirection = value;
                GridControl grid = GridControl;
                if (grid != null)
                    grid.SortChanged();
                if (SortDirectionChanged != null)
                    SortDirectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The display position; setting it moves the others along, as in a list.</summary>
        public int VisibleIndex
        {
            get { return owner != null ? owner.VisibleIndexOf(this) : pendingVisibleIndex; }
            set
            {
                if (owner != null)
                    owner.MoveToVisibleIndex(this, value);
                else
                    pendingVisibleIndex = value;
                OnChanged(true);
            }
        }

        internal override Color InheritedBackColor { get { return GridControl != null ? GridControl.BackColor : SystemColors.Window; } }

        /// <summary>A new field name may match cells the rows already hold.</summary>
        internal override void OnInitialized()
        {
            if (owner != null)
                owner.grid.ColumnsChanged();
        }
    }

    public class DataBoundColumn : Column
    {
        public DataBoundColumn() { }
    }
}
