// Stand-in for Xceed.Grid (Xceed's grid for Windows Forms), not the original library.
// This file: the element base classes (GridElement, VisualGridElement), the panes and styles,
// the enums, delegates and event arguments that the project's code uses, and the Licenser.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid
{
    /// <summary>
    /// Declares the enums, delegates and event-argument types the grid raises, together with the
    /// element base classes, panes and group type. When a colour, font, alignment, trimming, format
    /// or null text is left unset on an element, the value is taken through virtual Inherited
    /// members: first from the GridControl that element returns, then from system defaults when
    /// that GridControl is null. Every appearance setter calls OnChanged, which passes a layout
    /// flag to GridControl.ElementChanged. That flag is true for Font, Visible, Width and WordWrap,
    /// because these can change sizes; it is false for the other setters, which only need a
    /// repaint. Visible is the only setter that does nothing when the value it is given is
    /// unchanged. Panes and groups return the grid they store, and a row selector returns its row's
    /// grid. A Group built with its public constructor therefore has a null grid, and so do the
    /// header list and side margin it creates, so until a grid is assigned its changes are not
    /// forwarded anywhere.
    /// </summary>
    public enum AutoHeightMode { AllContent, Always, AsNeeded, AutoHeight, CellContent, CellValues, Disabled, EditorAndContent, EnlargeToFit, Grow, Height, HeightAndWidth, MinAndMaxAffectParent, MinHeight, MinHeightOnly, MinimalHeight, Minimize, Minimum, NextNeighbor, None, Nowrap, PreferredHeight, RestrictedWrap, Row, ShowCompleteCell, Shrink, String, ValueOnly, Word, Wrap, }
    [Flags] public enum CellEditorDisplayConditions { None = 0, Always = 1, CellIsCurrent = 2, RowIsCurrent = 4, }
    [Flags] public enum ErrorBehaviors { None = 0, AutoFix = 1, Beep = 2, CancelEditOnInvalidValue = 4, FixCells = 8, Flash = 16, FlashToolTip = 32, FocusEditorOnError = 64, RemoveColumns = 128, RemoveFilteredGroupRows = 256, RemoveFloaters = 512, RemoveFloatingColumns = 1024, RemoveGroupLevels = 2048, RemoveRows = 4096, RemoveVirtualBoundRows = 8192, RevertOnEscape = 16384, ShowToolTip = 32768, }
    public enum GridScrollBars { Auto, Automatic, Both, ForcedBoth, ForcedVertical, Horizontal, HorizontalIfNeeded, NeverVertical, None, Rows, SmartVertical, Vertical, }
    public enum GroupByCellLayout { Horizontal, Normal, Staircase, }
    public enum HorizontalAlignment { Center, Default, General, Left, Near, Right, Stretch, }
    public enum VerticalAlignment { Both, Bottom, Center, Fill, Top, }
    public enum ImageStyle { Stretch, Zoom, }
    public enum ScrollDirection { Last, ToBottom, }
    public enum SortDirection { Ascending, Neutral, None, }

    public delegate void AddingDataRowEventHandler(object sender, AddingDataRowEventArgs e);
    public delegate void CellEditorEventHandler(object sender, CellEditorEventArgs e);
    public delegate void CellValidationErrorEventHandler(object sender, CellValidationErrorEventArgs e);
    public delegate void EditLeftEventHandler(object sender, EditLeftEventArgs e);
    public delegate void GridPaintEventHandler(object sender, GridPaintEventArgs e);
    public delegate void LeavingEditEventHandler(object sender, LeavingEditEventArgs e);

    public class AddingDataRowEventArgs : EventArgs
    {
        public AddingDataRowEventArgs(DataRow dataRow) { DataRow = dataRow; }
        public DataRow DataRow { get; private set; }
    }

    public class CellEditorEventArgs : EventArgs
    {
        public CellEditorEventArgs(Control control) { Control = control; }
        public Control Control { get; private set; }
    }

    public class CellValidationErrorEventArgs : EventArgs
    {
        public CellValidationErrorEventArgs(string message) { Message = message; }
        internal string Message { get; private set; }
    }

    public class EditLeftEventArgs : EventArgs
    {
        public EditLeftEventArgs(bool commited) { Commited = commited; }
        public bool Commited { get; set; }
    }

    public class LeavingEditEventArgs : EventArgs
    {
        public LeavingEditEventArgs(Control control, object newValue) { CellEditorControl = control; NewValue = newValue; }
        public bool Cancel { get; set; }
        public Control CellEditorControl { get; private set; }
        public object NewValue { get; set; }
    }

    /// <summary>Painting of one cell: the graphics are moved to the cell's top-left corner.</summary>
    public class GridPaintEventArgs : EventArgs
    {
        public GridPaintEventArgs(Graphics graphics, Rectangle displayRectangle, Rectangle clientRectangle)
        {
            Graphics = graphics;
            DisplayRectangle = displayRectangle;
            ClientRectangle = clientRectangle;
        }
        public Graphics Graphics { get; private set; }
        public Rectangle DisplayRectangle { get; private set; }
        public Rectangle ClientRectangle { get; private set; }

        /// <summary>The colour the grid gives the cell's text (the selection colour on a selected row).</summary>
        internal Color TextColor { get; set; }
    }

    public interface ICellViewer
    {
        int GetFittedHeight(Cell cell, AutoHeightMode mode);
        int GetFittedWidth(Cell cell);
        bool PaintCellValue(GridPaintEventArgs e, Cell cell);
    }

    /// <summary>The stand-in checks no licence; the key is only kept.</summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    /// <summary>
    /// Base of everything the grid shows. Colours, font and alignment left unset are taken from
    /// the parent element (cell, row, column, grid).
    /// </summary>
    public abstract class GridElement
    {
        internal Color backColor = Color.Empty;
        internal Color foreColor = Color.Empty;
        internal Font font;
        internal HorizontalAlignment? horizontalAlignment;
        internal VerticalAlignment? verticalAlignment;
        bool readOnly;
        bool visible = true;
        string title;

        public Color BackColor
        {
            get { return backColor.IsEmpty ? InheritedBackColor : backColor; }
            set { backColor = value; OnChanged(false); }
        }

        public Color ForeColor
        {
            get { return foreColor.IsEmpty ? InheritedForeColor : foreColor; }
            set { foreColor = value; OnChanged(false); }
        }

        public Font Font
        {
            get { return font ?? InheritedFont; }
            set { font = value; OnChanged(true); }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get { return horizontalAlignment ?? InheritedHorizontalAlignment; }
            set { horizontalAlignment = value; OnChanged(false); }
        }

        public VerticalAlignment VerticalAlignment
        {
            get { return verticalAlignment ?? InheritedVerticalAlignment; }
            set { verticalAlignment = value; OnChanged(false); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(false); }
        }

        public object Tag { get; set; }

        public virtual string Title
        {
            get { return title; }
            set { title = value; OnChanged(false); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                OnChanged(true);
            }
        }

        public virtual GridControl GridControl { get { return null; } }

        internal virtual Color InheritedBackColor { get { return GridControl != null ? GridControl.BackColor : SystemColors.Window; } }
        internal virtual Color InheritedForeColor { get { return GridControl != null ? GridControl.ForeColor : SystemColors.WindowText; } }
        internal virtual Font InheritedFont { get { return GridControl != null ? GridControl.Font : Control.DefaultFont; } }
        internal virtual HorizontalAlignment InheritedHorizontalAlignment { get { return GridControl != null ? GridControl.HorizontalAlignment : HorizontalAlignment.Left; } }
        internal virtual VerticalAlignment InheritedVerticalAlignment { get { return GridControl != null ? GridControl.VerticalAlignment : VerticalAlignment.Center; } }

        /// <summary>Tells the grid to repaint, and to lay out again when sizes may have moved.</summary>
        internal virtual void OnChanged(bool layout)
        {
            GridControl grid = GridControl;
            if (grid != null)
                grid.ElementChanged(layout);
        }
    }

    /// <summary>An element that takes room on screen: rows, cells, columns and panes.</summary>
    public abstract class VisualGridElement : GridElement
    {
        internal string fieldName;
        internal Type dataType;
        string formatSpecifier;
        string nullText;
        StringTrimming? trimming;
        bool? wordWrap;
        Image backgroundImage;
        bool canBeCurrent = true;
        internal int width = 75;

        public string AccessibleDefaultActionDescription { get; set; }
        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
        public bool ClipPartialLine { get; set; }
        public bool HotTracking { get; set; }

        public bool CanBeCurrent
        {
            get { return canBeCurrent; }
            set { canBeCurrent = value; }
        }

        public event EventHandler DoubleClick;

        internal void RaiseDoubleClick()
        {
            if (DoubleClick != null)
                DoubleClick(this, EventArgs.Empty);
        }

        public string FormatSpecifier
        {
            get { return formatSpecifier ?? InheritedFormatSpecifier; }
            set { formatSpecifier = value; OnChanged(false); }
        }

        public string NullText
        {
            get { return nullText ?? InheritedNullText; }
            set { nullText = value; OnChanged(false); }
        }

        public StringTrimming Trimming
        {
            get { return trimming ?? InheritedTrimming; }
            set { trimming = value; OnChanged(false); }
        }

        public bool WordWrap
        {
            get { return wordWrap ?? InheritedWordWrap; }
            set { wordWrap = value; OnChanged(true); }
        }

        public Image BackgroundImage
        {
            get { return backgroundImage; }
            set { backgroundImage = value; OnChanged(false); }
        }

        internal virtual string InheritedFormatSpecifier { get { return ""; } }
        internal virtual string InheritedNullText { get { return ""; } }
        internal virtual StringTrimming InheritedTrimming { get { return GridControl != null ? GridControl.Trimming : StringTrimming.Character; } }
        internal virtual bool InheritedWordWrap { get { return false; } }

        /// <summary>Position in the owning collection (columns, data rows); -1 elsewhere.</summary>
        public virtual int Index { get { return -1; } }

        public virtual int Width
        {
            get { return width; }
            set { width = value; OnChanged(true); }
        }

        /// <summary>Ties the element to a data field (column name or property name).</summary>
        public void Initialize(string fieldName)
        {
            Initialize(fieldName, null);
        }

        public void Initialize(string fieldName, Type dataType)
        {
            this.fieldName = fieldName;
            if (dataType != null)
                this.dataType = dataType;
            OnInitialized();
        }

        internal virtual void OnInitialized() { }
    }

    public class VisualGridElementStyle
    {
        public VisualGridElementStyle() { Visible = true; }
        public Color BackColor { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>Base of the grid's fixed panes (row selectors, side margin, splitter).</summary>
    public abstract class GridPane : VisualGridElement
    {
        internal GridControl grid;
        public override GridControl GridControl { get { return grid; } }
    }

    /// <summary>The pane of row selectors on the left of the rows.</summary>
    public class RowSelectorPane : GridPane
    {
        internal RowSelectorPane(GridControl grid) { this.grid = grid; width = 17; }

        /// <summary>Where the pane is drawn, in grid client coordinates.</summary>
        public Rectangle DisplayRectangle
        {
            get { return grid.RowSelectorPaneBounds(); }
        }
    }

    /// <summary>The margin between the row selectors and the first column.</summary>
    public class SideMargin : GridPane
    {
        internal SideMargin(GridControl grid) { this.grid = grid; width = 12; Visible = false; }
    }

    /// <summary>The splitter after the fixed columns; the stand-in has no fixed columns, so it is not drawn.</summary>
    public class FixedColumnSplitter : GridPane
    {
        internal FixedColumnSplitter(GridControl grid) { this.grid = grid; width = 4; ReportStyle = new VisualGridElementStyle(); }
        public VisualGridElementStyle ReportStyle { get; set; }
    }

    /// <summary>The row selector of one row.</summary>
    public class RowSelector : VisualGridElement
    {
        readonly Row row;
        internal RowSelector(Row row) { this.row = row; }
        public override GridControl GridControl { get { return row.GridControl; } }
    }

    /// <summary>
    /// A grouping level (template in GridControl.GroupTemplates) or one group of data rows
    /// built from it; the group's Title is the value of its GroupBy field.
    /// </summary>
    public class Group : GridElement
    {
        internal GridControl grid;
        internal Group template;
        internal object key;
        internal readonly System.Collections.Generic.List<DataRow> rows = new System.Collections.Generic.List<DataRow>();
        internal readonly System.Collections.Generic.List<Group> subGroups = new System.Collections.Generic.List<Group>();
        internal int level;

        public Group()
        {
            HeaderRows = new Collections.RowList(null);
            SideMargin = new SideMargin(null);
        }

        public string GroupBy { get; set; }
        public Collections.RowList HeaderRows { get; private set; }
        public SideMargin SideMargin { get; private set; }
        public override GridControl GridControl { get { return grid; } }
    }

    // Types the project names only in `using` aliases or `is` tests.
    public class CellFilter { }
    public class GroupLevelDescription { }
}
