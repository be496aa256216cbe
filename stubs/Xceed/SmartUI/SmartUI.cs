// Stand-in for Xceed.SmartUI (Xceed's SmartUI controls for Windows Forms), not the original
// library. Covers the items and item collections, SmartTreeView (a WinForms TreeView of Nodes),
// SmartStatusBar with its panels, the explorer task pane's data holders, CheckedListBoxItem,
// the SmartUI UIStyle values and the Licenser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.UIStyle
{
    public enum UIStyle { Default, StatusBar, Window, WindowsXP, }
}

namespace Xceed.SmartUI
{
    /// <summary>The stand-in checks no licence; the key is only kept.</summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    /// <summary>Receives the changes of an item collection (a control or a parent item).</summary>
    internal interface ISmartItemOwner
    {
        void ItemAdded(SmartItem item);
        void ItemRemoved(SmartItem item);
        void Changed();
    }

    /// <summary>Base of the SmartUI controls that draw their own items.</summary>
    public class SmartControl : Control, ISupportInitialize
    {
        public SmartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// The stub only stores UIStyle and draws its controls the same way whatever the value. In
        /// SmartUI the chosen style sets how the control looks.
        /// </summary>
        public Xceed.SmartUI.UIStyle.UIStyle UIStyle { get; set; }

        int initCount;
        public void BeginInit() { initCount++; }
        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount == 0)
                Invalidate();
        }
    }

    public class SmartItem
    {
        internal ISmartItemOwner owner;
        string text = "";
        Font font;

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; OnChanged(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; OnChanged(); }
        }

        /// <summary>
        /// OverFont is only stored here, and no drawing in the stub reads it. In SmartUI it is the
        /// font used while the mouse is over the item.
        /// </summary>
        public Font OverFont { get; set; }
        public object Tag { get; set; }

        internal virtual void OnChanged()
        {
            if (owner != null)
                owner.Changed();
        }
    }

    public class SmartItemClickEventArgs : EventArgs
    {
        public SmartItemClickEventArgs(SmartItem item) { Item = item; }
        public SmartItem Item { get; private set; }
    }

    public delegate void SmartItemClickEventHandler(object sender, SmartItemClickEventArgs e);

    public class SmartItemCollection : IEnumerable
    {
        readonly ISmartItemOwner owner;
        internal readonly List<SmartItem> items = new List<SmartItem>();

        internal SmartItemCollection(ISmartItemOwner owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }

        public void Add(SmartItem item)
        {
            items.Add(item);
            item.owner = owner;
            owner.ItemAdded(item);
        }

        public void Add(Controls.TreeView.Node node) { Add((SmartItem)node); }

        public void AddRange(SmartItem[] newItems)
        {
            foreach (SmartItem item in newItems)
                Add(item);
        }

        public void Remove(SmartItem item)
        {
            if (!items.Remove(item))
                return;
            owner.ItemRemoved(item);
            item.owner = null;
        }

        public void Remove(Controls.TreeView.Node node) { Remove((SmartItem)node); }

        public void Clear()
        {
            foreach (SmartItem item in items.ToArray())
                Remove(item);
        }

        public IEnumerator GetEnumerator() { return items.ToArray().GetEnumerator(); }
    }
}

namespace Xceed.SmartUI.Controls.TreeView
{
    /// <summary>A node of the SmartTreeView; it stands for one TreeNode of the underlying TreeView.</summary>
    public class Node : SmartItem, ISmartItemOwner
    {
        internal readonly TreeNode treeNode = new TreeNode();
        readonly SmartItemCollection items;
        bool expanded;

        public Node()
        {
            treeNode.Tag = this;
            items = new SmartItemCollection(this);
            CanBeSelected = true;
        }

        public SmartItemCollection Items { get { return items; } }
        public bool CanBeSelected { get; set; }

        public override string Text
        {
            get { return treeNode.Text; }
            set { treeNode.Text = value ?? ""; }
        }

        internal override void OnChanged()
        {
            treeNode.NodeFont = Font;
        }

        public int ImageIndex
        {
            get { return treeNode.ImageIndex; }
            set { treeNode.ImageIndex = value; treeNode.SelectedImageIndex = value; }
        }

        public bool Expanded
        {
            get { return treeNode.TreeView != null ? treeNode.IsExpanded : expanded; }
            set
            {
                expanded = value;
                ApplyExpanded();
            }
        }

        internal void ApplyExpanded()
        {
            if (treeNode.TreeView == null)
                return;
            if (expanded && !treeNode.IsExpanded)
                treeNode.Expand();
            else if (!expanded && treeNode.IsExpanded)
                treeNode.Collapse();
            foreach (SmartItem item in items.items)
                ((Node)item).ApplyExpanded();
        }

        public void EnsureVisible()
        {
            if (treeNode.TreeView != null)
                treeNode.EnsureVisible();
        }

        void ISmartItemOwner.ItemAdded(SmartItem item)
        {
            Node node = (Node)item;
            treeNode.Nodes.Add(node.treeNode);
            node.ApplyExpanded();
        }

        void ISmartItemOwner.ItemRemoved(SmartItem item) { ((Node)item).treeNode.Remove(); }
        void ISmartItemOwner.Changed() { }
    }

    /// <summary>
    /// A tree of Nodes on a WinForms TreeView. SelectedItem follows the selected node and raises
    /// SelectedItemChanged; ItemClick reports the clicked node.
    /// </summary>
    public class SmartTreeView : System.Windows.Forms.TreeView, ISupportInitialize, ISmartItemOwner
    {
        readonly SmartItemCollection items;
        bool selectionRaised;
        SmartItem lastSelected;

        public SmartTreeView()
        {
            items = new SmartItemCollection(this);
            HideSelection = false;
        }

        public SmartTreeView(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// As in SmartControl, the stub keeps this UIStyle only as a value, and the tree is drawn
        /// by the plain WinForms TreeView whatever it holds.
        /// </summary>
        public Xceed.SmartUI.UIStyle.UIStyle UIStyle { get; set; }
        public bool GainFocusOnMouseDown { get; set; }
        public SmartItemCollection Items { get { return items; } }

        public event SmartItemClickEventHandler ItemClick;
        public event EventHandler SelectedItemChanged;

        public ImageList ItemsImageList
        {
            get { return ImageList; }
            set { ImageList = value; }
        }

        public SmartItem SelectedItem
        {
            get { return SelectedNode != null ? SelectedNode.Tag as SmartItem : null; }
            set
            {
                Node node = value as Node;
                selectionRaised = false;
                SelectedNode = node != null ? node.treeNode : null;
                if (!selectionRaised && lastSelected != SelectedItem)
                    RaiseSelectedItemChanged();
            }
        }

        /// <summary>The node at a client point, or null on empty space.</summary>
        public SmartItem GetItemAtPoint(Point point)
        {
            TreeNode node = GetNodeAt(point);
            if (node == null || !node.Bounds.Contains(new Point(Math.Max(point.X, node.Bounds.X), point.Y)))
                return null;
            return node.Tag as SmartItem;
        }

        void RaiseSelectedItemChanged()
        {
            selectionRaised = true;
            lastSelected = SelectedItem;
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, EventArgs.Empty);
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            Node node = e.Node != null ? e.Node.Tag as Node : null;
            if (node != null && !node.CanBeSelected)
                e.Cancel = true;
            base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            RaiseSelectedItemChanged();
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            SmartItem item = e.Node != null ? e.Node.Tag as SmartItem : null;
            if (item != null && ItemClick != null)
                ItemClick(this, new SmartItemClickEventArgs(item));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (GainFocusOnMouseDown && !Focused)
                Focus();
            base.OnMouseDown(e);
        }

        void ISmartItemOwner.ItemAdded(SmartItem item)
        {
            Node node = (Node)item;
            Nodes.Add(node.treeNode);
            node.ApplyExpanded();
        }

        void ISmartItemOwner.ItemRemoved(SmartItem item)
        {
            ((Node)item).treeNode.Remove();
            if (lastSelected != SelectedItem)
                RaiseSelectedItemChanged();
        }

        void ISmartItemOwner.Changed() { }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }
    }
}

namespace Xceed.SmartUI.Controls.StatusBar
{
    /// <summary>A status bar panel showing its text; 100 pixels wide.</summary>
    public class Panel : SmartItem
    {
        public Panel() { Width = 100; }
        internal int Width { get; set; }

        internal virtual string DisplayText { get { return Text; } }

        internal virtual void Paint(Graphics g, Rectangle bounds, Font font)
        {
            ControlPaint.DrawBorder3D(g, bounds, Border3DStyle.SunkenOuter);
            TextRenderer.DrawText(g, DisplayText, Font ?? font, Rectangle.Inflate(bounds, -3, 0), SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>A panel that takes the width the other panels leave.</summary>
    public class SpringPanel : Panel
    {
        public SpringPanel() { }
    }

    /// <summary>A panel with a progress bar (Value 0 to 100).</summary>
    public class ProgressPanel : Panel
    {
        int value;
        public ProgressPanel() { Width = 150; BorderColor = SystemColors.ControlDark; }

        public string AccessibleName { get; set; }
        public Color BorderColor { get; set; }

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(0, Math.Min(100, value)); OnChanged(); }
        }

        internal override void Paint(Graphics g, Rectangle bounds, Font font)
        {
            Rectangle bar = Rectangle.Inflate(bounds, -2, -3);
            using (Pen pen = new Pen(BorderColor))
                g.DrawRectangle(pen, bar);
            Rectangle fill = Rectangle.Inflate(bar, -1, -1);
            fill.Width = fill.Width * value / 100;
            if (fill.Width > 0)
                g.FillRectangle(SystemBrushes.Highlight, fill);
        }
    }

    /// <summary>A panel showing the current date/time in its Format, kept up to date.</summary>
    public class DateTimePanel : Panel
    {
        public DateTimePanel() { Format = "G"; Width = 80; }
        public string Format { get; set; }

        internal override string DisplayText
        {
            get
            {
                try { return DateTime.Now.ToString(Format); }
                catch (FormatException) { return DateTime.Now.ToString(); }
            }
        }
    }

    /// <summary>A status bar laying its panels out left to right; SpringPanels share the free width.</summary>
    public class SmartStatusBar : SmartControl, ISmartItemOwner
    {
        readonly SmartItemCollection items;
        readonly Timer clock;

        public SmartStatusBar()
        {
            items = new SmartItemCollection(this);
            Dock = DockStyle.Bottom;
            Height = 23;
            BackColor = SystemColors.Control;
            clock = new Timer();
            clock.Interval = 1000;
            clock.Tick += delegate { if (HasDateTimePanel()) Invalidate(); };
        }

        public SmartStatusBar(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public SmartItemCollection Items { get { return items; } }

        bool HasDateTimePanel()
        {
            foreach (SmartItem item in items.items)
                if (item is DateTimePanel)
                    return true;
            return false;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            clock.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int fixedWidth = 0, springs = 0;
            foreach (SmartItem item in items.items)
            {
                if (item is SpringPanel)
                    springs++;
                else if (item is Panel)
                    fixedWidth += ((Panel)item).Width;
            }
            int free = Math.Max(0, ClientSize.Width - fixedWidth);
            int x = 0;
            foreach (SmartItem item in items.items)
            {
                Panel panel = item as Panel;
                if (panel == null)
                    continue;
                int width = panel is SpringPanel ? free / Math.Max(1, springs) : panel.Width;
                panel.Paint(e.Graphics, new Rectangle(x, 1, width, ClientSize.Height - 2), Font);
                x += width;
            }
        }

        void ISmartItemOwner.ItemAdded(SmartItem item) { Invalidate(); }
        void ISmartItemOwner.ItemRemoved(SmartItem item) { Invalidate(); }

        void ISmartItemOwner.Changed()
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke((MethodInvoker)Invalidate);
            else
                Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                clock.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
    /// <summary>A pane of task groups, each listing its tasks.</summary>
    public class SmartExplorerTaskPane : SmartControl, ISmartItemOwner
    {
        readonly SmartItemCollection items;

        public SmartExplorerTaskPane()
        {
            items = new SmartItemCollection(this);
            BackColor = SystemColors.Window;
        }

        public SmartItemCollection Items { get { return items; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 4;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                foreach (SmartItem item in items.items)
                {
                    Group group = item as Group;
                    if (group == null)
                        continue;
                    Rectangle header = new Rectangle(4, y, ClientSize.Width - 8, Font.Height + 6);
                    e.Graphics.FillRectangle(SystemBrushes.ControlLight, header);
                    TextRenderer.DrawText(e.Graphics, group.Text, bold, Rectangle.Inflate(header, -4, 0), SystemColors.ControlText, TextFormatFlags.VerticalCenter);
                    y = header.Bottom + 2;
                    foreach (SmartItem task in group.Items.items)
                    {
                        TextRenderer.DrawText(e.Graphics, task.Text, task.Font ?? Font, new Point(16, y), SystemColors.HotTrack);
                        y += Font.Height + 4;
                    }
                    y += 6;
                }
            }
        }

        void ISmartItemOwner.ItemAdded(SmartItem item) { Group group = item as Group; if (group != null) group.pane = this; Invalidate(); }
        void ISmartItemOwner.ItemRemoved(SmartItem item) { Invalidate(); }
        void ISmartItemOwner.Changed() { Invalidate(); }
    }

    public class Group : SmartItem, ISmartItemOwner
    {
        internal SmartExplorerTaskPane pane;
        readonly SmartItemCollection items;

        public Group() { items = new SmartItemCollection(this); }

        public SmartItemCollection Items { get { return items; } }

        void ISmartItemOwner.ItemAdded(SmartItem item) { if (pane != null) pane.Invalidate(); }
        void ISmartItemOwner.ItemRemoved(SmartItem item) { if (pane != null) pane.Invalidate(); }
        void ISmartItemOwner.Changed() { if (pane != null) pane.Invalidate(); }
    }

    public class Task : SmartItem
    {
        public Task() { Key = ""; }
        public string Key { get; set; }
    }
}

namespace Xceed.SmartUI.Controls.CheckedListBox
{
    public class CheckedListBoxItem : SmartItem
    {
        public CheckedListBoxItem() { }
    }
}
