// Stand-in for TD.SandBar (Divelements SandBar menus and toolbars), which is not available here.
// Only the members the project uses. The item objects the code holds are the source of truth:
// each is shown through one WinForms ToolStrip item (MenuStrip for a MenuBar, ToolStrip for a
// ToolBar) that follows its Text, Visible, Enabled, Checked, image and shortcut. Clicks and
// shortcut keys raise Activate with the item as sender; opening a drop-down raises BeforePopup.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
    /// <summary>
    /// Items keep their own state and raise Changed from their setters; ButtonItem and MenuItemBase
    /// copy that state onto a WinForms item they create on the first read of View, while BeginGroup
    /// and the item collections rebuild the whole strip or drop-down through FillStrip or
    /// FillDropDown, making fresh separators each time.
    /// </summary>
    public abstract class ToolbarItemBase : Component
    {
        private string _text = string.Empty;
        private string _toolTipText;
        private bool _visible = true;

        public string Text
        {
            get { return _text; }
            set { _text = value; OnChanged(); }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set { _toolTipText = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; OnChanged(); }
        }

        /// <summary>The toolbar or menu bar that shows this item (for top-level items).</summary>
        internal ToolBar Bar;

        /// <summary>Separator shown before the item when it begins a group.</summary>
        internal ToolStripSeparator Separator;

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        /// <summary>The one WinForms item that shows this item in its bar or menu.</summary>
        internal abstract ToolStripItem View { get; }

        internal virtual ImageList ImageList
        {
            get { return Bar != null ? Bar.ImageList : null; }
        }
    }

    public abstract class ButtonItemBase : ToolbarItemBase
    {
        private bool _beginGroup;
        private bool _checked;
        private int _imageIndex = -1;

        public bool BeginGroup
        {
            get { return _beginGroup; }
            set
            {
                _beginGroup = value;
                // The separator before the item is added or removed in its menu or toolbar.
                MenuItemBase menuItem = this as MenuItemBase;
                if (menuItem != null && menuItem.ParentItem != null)
                    menuItem.ParentItem.FillDropDown();
                else if (Bar != null)
                    Bar.FillStrip();
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; OnChanged(); }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; OnChanged(); }
        }

        internal Image GetImage()
        {
            ImageList list = ImageList;
            if (list != null && _imageIndex >= 0 && _imageIndex < list.Images.Count)
                return list.Images[_imageIndex];
            return null;
        }
    }

    /// <summary>Top and bottom padding of a toolbar button.</summary>
    public class Padding
    {
        private readonly ToolbarItemBase _owner;
        private int _top;
        private int _bottom;

        internal Padding(ToolbarItemBase owner)
        {
            _owner = owner;
        }

        public int Top
        {
            get { return _top; }
            set { _top = value; _owner.OnChanged(); }
        }

        public int Bottom
        {
            get { return _bottom; }
            set { _bottom = value; _owner.OnChanged(); }
        }
    }

    /// <summary>A toolbar button; with a BuddyMenu it raises that item's Activate and shows its state.</summary>
    public class ButtonItem : ButtonItemBase
    {
        private MenuButtonItem _buddyMenu;
        private ToolStripButton _view;
        private readonly Padding _padding;
        private Size _iconSize;

        public ButtonItem()
        {
            _padding = new Padding(this);
            Changed += delegate { UpdateView(); };
        }

        public MenuButtonItem BuddyMenu
        {
            get { return _buddyMenu; }
            set
            {
                if (_buddyMenu != null)
                    _buddyMenu.Changed -= BuddyChanged;
                _buddyMenu = value;
                if (_buddyMenu != null)
                    _buddyMenu.Changed += BuddyChanged;
                UpdateView();
            }
        }

        public Size IconSize
        {
            get { return _iconSize; }
            set { _iconSize = value; OnChanged(); }
        }

        public Padding Padding
        {
            get { return _padding; }
        }

        private void BuddyChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        internal override ToolStripItem View
        {
            get
            {
                if (_view == null)
                {
                    _view = new ToolStripButton();
                    // A click does nothing without BuddyMenu: this ButtonItem has no Activate
                    // event of its own, unlike SandBar's.
                    _view.Click += delegate
                    {
                        if (_buddyMenu != null)
                            _buddyMenu.PerformActivate();
                    };
                    UpdateView();
                }
                return _view;
            }
        }

        private void UpdateView()
        {
            if (_view == null)
                return;
            Image image = GetImage();
            _view.Image = image;
            _view.Text = Text;
            _view.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text
                : (string.IsNullOrEmpty(Text) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText);
            _view.ToolTipText = ToolTipText;
            _view.Available = Visible && (_buddyMenu == null || _buddyMenu.Visible);
            _view.Enabled = _buddyMenu == null || _buddyMenu.Enabled;
            _view.Checked = Checked || (_buddyMenu != null && _buddyMenu.Checked);
            _view.Padding = new System.Windows.Forms.Padding(_view.Padding.Left, _padding.Top, _view.Padding.Right, _padding.Bottom);
            if (Separator != null)
                Separator.Available = _view.Available;
            if (!_iconSize.IsEmpty && Bar != null)
                Bar.Strip.ImageScalingSize = _iconSize;
        }
    }

    public class MenuPopupEventArgs : EventArgs
    {
    }

    public abstract class MenuItemBase : ButtonItemBase
    {
        private readonly MenuItemBaseCollection _items;
        private ToolStripMenuItem _view;

        public delegate void BeforePopupEventHandler(object sender, MenuPopupEventArgs e);

        public event BeforePopupEventHandler BeforePopup;

        protected MenuItemBase()
        {
            _items = new MenuItemBaseCollection(this);
            Changed += delegate { if (_view != null) UpdateView(_view); };
        }

        public object Tag { get; set; }

        public MenuItemBaseCollection Items
        {
            get { return _items; }
        }

        /// <summary>The menu item whose Items hold this one.</summary>
        internal MenuItemBase ParentItem;

        internal override ImageList ImageList
        {
            get { return ParentItem != null ? ParentItem.ImageList : base.ImageList; }
        }

        internal virtual bool IsEnabled
        {
            get { return true; }
        }

        internal virtual Image GetMenuImage()
        {
            return GetImage();
        }

        internal void OnBeforePopup()
        {
            if (BeforePopup != null)
                BeforePopup(this, new MenuPopupEventArgs());
        }

        internal virtual void PerformActivate()
        {
        }

        internal virtual void OnSelect()
        {
        }

        internal override ToolStripItem View
        {
            get
            {
                if (_view == null)
                {
                    _view = new ToolStripMenuItem();
                    Hook(_view);
                    UpdateView(_view);
                    FillDropDown();
                }
                return _view;
            }
        }

        private void Hook(ToolStripMenuItem view)
        {
            view.Click += delegate
            {
                if (_items.Count == 0)
                    PerformActivate();
            };
            view.DropDownOpening += delegate { OnBeforePopup(); };
            view.MouseEnter += delegate { OnSelect(); };
        }

        internal virtual void UpdateView(ToolStripMenuItem view)
        {
            view.Text = Text;
            view.Image = GetMenuImage();
            view.Checked = Checked;
            view.Enabled = IsEnabled;
            view.Available = Visible;
            view.ToolTipText = ToolTipText;
            if (Separator != null)
                Separator.Available = Visible;
        }

        /// <summary>Shows the sub-items, in order, with a separator before each that begins a group.</summary>
        internal void FillDropDown()
        {
            if (_view == null)
                return;
            _view.DropDownItems.Clear();
            AddItems(_view.DropDownItems, false);
        }

        /// <summary>Adds the sub-items' views (or fresh copies, for a context menu) to a drop-down.</summary>
        internal void AddItems(ToolStripItemCollection target, bool copies)
        {
            foreach (MenuItemBase item in _items)
            {
                if (item.BeginGroup && target.Count > 0)
                {
                    ToolStripSeparator separator = new ToolStripSeparator();
                    separator.Available = item.Visible;
                    if (!copies)
                        item.Separator = separator;
                    target.Add(separator);
                }
                target.Add(copies ? item.CreateCopy() : item.View);
            }
        }

        /// <summary>A one-off copy of this item and its sub-items, raising the same events.</summary>
        internal ToolStripMenuItem CreateCopy()
        {
            ToolStripMenuItem copy = new ToolStripMenuItem();
            Hook(copy);
            UpdateView(copy);
            AddItems(copy.DropDownItems, true);
            return copy;
        }
    }

    public class MenuBarItem : MenuItemBase
    {
    }

    public class MenuButtonItem : MenuItemBase
    {
        private bool _enabled = true;
        private Icon _icon;
        private Shortcut _shortcut = Shortcut.None;

        public event EventHandler Activate;
        public event EventHandler Select;

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; OnChanged(); }
        }

        public Icon Icon
        {
            get { return _icon; }
            set { _icon = value; OnChanged(); }
        }

        public Shortcut Shortcut
        {
            get { return _shortcut; }
            set { _shortcut = value; OnChanged(); }
        }

        public MenuItemBase Parent
        {
            get { return ParentItem; }
        }

        internal override bool IsEnabled
        {
            get { return _enabled; }
        }

        internal override Image GetMenuImage()
        {
            return _icon != null ? _icon.ToBitmap() : GetImage();
        }

        internal override void UpdateView(ToolStripMenuItem view)
        {
            base.UpdateView(view);
            view.ShortcutKeyDisplayString = _shortcut == Shortcut.None ? null : new KeysConverter().ConvertToString((Keys)_shortcut);
        }

        internal override void PerformActivate()
        {
            if (_enabled && Activate != null)
                Activate(this, EventArgs.Empty);
        }

        /// <summary>Raises Activate on this item or a sub-item whose Shortcut is the key.</summary>
        internal static bool ProcessShortcut(IEnumerable items, Keys key)
        {
            foreach (MenuItemBase item in items)
            {
                MenuButtonItem button = item as MenuButtonItem;
                if (!item.Visible || (button != null && !button.Enabled))
                    continue;
                if (button != null && button._shortcut != Shortcut.None && (Keys)button._shortcut == key)
                {
                    button.PerformActivate();
                    return true;
                }
                if (ProcessShortcut(item.Items, key))
                    return true;
            }
            return false;
        }

        internal override void OnSelect()
        {
            if (Select != null)
                Select(this, EventArgs.Empty);
        }
    }

    public class MenuItemBaseCollection : IEnumerable
    {
        private readonly List<MenuItemBase> _items = new List<MenuItemBase>();
        private readonly MenuItemBase _owner;

        internal MenuItemBaseCollection(MenuItemBase owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public MenuItemBase this[int index]
        {
            get { return _items[index]; }
        }

        public void Add(MenuItemBase item)
        {
            item.ParentItem = _owner;
            _items.Add(item);
            _owner.FillDropDown();
        }

        public void AddRange(ToolbarItemBase[] items)
        {
            foreach (ToolbarItemBase item in items)
            {
                ((MenuItemBase)item).ParentItem = _owner;
                _items.Add((MenuItemBase)item);
            }
            _owner.FillDropDown();
        }

        public void Clear()
        {
            _items.Clear();
            _owner.FillDropDown();
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class ToolbarItemBaseCollection : IEnumerable
    {
        private readonly List<ToolbarItemBase> _items = new List<ToolbarItemBase>();
        private readonly ToolBar _owner;

        internal ToolbarItemBaseCollection(ToolBar owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public ToolbarItemBase this[int index]
        {
            get { return _items[index]; }
        }

        public void AddRange(ToolbarItemBase[] items)
        {
            foreach (ToolbarItemBase item in items)
            {
                item.Bar = _owner;
                _items.Add(item);
            }
            _owner.FillStrip();
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    /// <summary>Kept for the designer's Renderer settings; the look is WinForms' own.</summary>
    public class Office2002Renderer
    {
    }

    public class SandBarManager : Component
    {
        public SandBarManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Only stored; this manager does nothing with the form or the renderer.
        /// </summary>
        public Form OwnerForm { get; set; }
        public Office2002Renderer Renderer { get; set; }
    }

    /// <summary>A toolbar: its items shown on a WinForms ToolStrip.</summary>
    public class ToolBar : Control
    {
        private readonly ToolbarItemBaseCollection _items;
        private ImageList _imageList;
        internal readonly ToolStrip Strip;

        public ToolBar()
        {
            _items = new ToolbarItemBaseCollection(this);
            Strip = CreateStrip();
            Strip.Dock = DockStyle.Fill;
            Strip.GripStyle = ToolStripGripStyle.Hidden;
            Strip.ShowItemToolTips = true;
            Controls.Add(Strip);
        }

        internal virtual ToolStrip CreateStrip()
        {
            return new ToolStrip();
        }

        /// <summary>
        /// These are only stored and nothing here reads them, so the bar shows no close, add/remove
        /// or actions buttons whatever they are set to.
        /// </summary>
        public bool AddRemoveButtonsVisible { get; set; }
        public bool Closable { get; set; }
        public int DockLine { get; set; }
        public bool DrawActionsButton { get; set; }
        public Guid Guid { get; set; }
        public Office2002Renderer Renderer { get; set; }

        public ImageList ImageList
        {
            get { return _imageList; }
            set
            {
                _imageList = value;
                foreach (ToolbarItemBase item in _items)
                    item.OnChanged();
            }
        }

        public ToolbarItemBaseCollection Items
        {
            get { return _items; }
        }

        internal void FillStrip()
        {
            Strip.SuspendLayout();
            Strip.Items.Clear();
            foreach (ToolbarItemBase item in _items)
            {
                ButtonItemBase button = item as ButtonItemBase;
                if (button != null && button.BeginGroup && Strip.Items.Count > 0)
                {
                    item.Separator = new ToolStripSeparator();
                    item.Separator.Available = item.Visible;
                    Strip.Items.Add(item.Separator);
                }
                Strip.Items.Add(item.View);
            }
            Strip.ResumeLayout();
            if (Parent != null)
                Parent.PerformLayout();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return Strip.GetPreferredSize(proposedSize);
        }
    }

    /// <summary>The main menu: MenuBarItems shown on a MenuStrip.</summary>
    public class MenuBar : ToolBar, IMessageFilter
    {
        public enum MdiButtonDisplayMode { Button }

        private Form _ownerForm;
        private bool _filtering;

        internal override ToolStrip CreateStrip()
        {
            return new MenuStrip();
        }

        public MdiButtonDisplayMode MdiButtonDisplay { get; set; }
        /// <summary>
        /// Both are only stored: tooltips never show the shortcut, and no MDI buttons are added.
        /// </summary>
        public bool ShowShortcutsInToolTips { get; set; }

        public Form OwnerForm
        {
            get { return _ownerForm; }
            set
            {
                _ownerForm = value;
                if (_ownerForm != null)
                    _ownerForm.MainMenuStrip = (MenuStrip)Strip;
                if (!_filtering)
                {
                    // The items' Shortcut keys work while the owner form is the active form.
                    Application.AddMessageFilter(this);
                    Disposed += delegate { Application.RemoveMessageFilter(this); };
                    _filtering = true;
                }
            }
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
            if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || _ownerForm == null || (Form.ActiveForm != _ownerForm && !_ownerForm.ContainsFocus))
                return false;
            Keys key = (Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys;
            return MenuButtonItem.ProcessShortcut(Items, key);
        }

        /// <summary>Shows the sub-items of a menu as a context menu at the mouse position over control.</summary>
        public void SetSandBarMenu(Control control, MenuBarItem menu)
        {
            // Shows the menu at once on each call, whereas SandBar's SetSandBarMenu only attaches
            // the menu to the control, which then shows it as its context menu.
            menu.OnBeforePopup();
            ContextMenuStrip context = new ContextMenuStrip();
            menu.AddItems(context.Items, true);
            context.Closed += delegate { control.BeginInvoke(new MethodInvoker(context.Dispose)); };
            context.Show(control, control.PointToClient(Cursor.Position));
        }
    }

    /// <summary>Hosts toolbars on one side of the form: the menu bar on its own line, the other bars side by side per DockLine.</summary>
    public class ToolBarContainer : Control
    {
        public Guid Guid { get; set; }
        public SandBarManager Manager { get; set; }

        /// <summary>
        /// Positions come only from this layout, so the user cannot drag, float or dock toolbars
        /// elsewhere, as SandBar's containers allow.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<ToolBar> bars = new List<ToolBar>();
            foreach (Control c in Controls)
            {
                ToolBar bar = c as ToolBar;
                if (bar != null && bar.Visible)
                    bars.Add(bar);
            }
            bars.Sort((a, b) =>
            {
                int la = a is MenuBar ? -1 : a.DockLine, lb = b is MenuBar ? -1 : b.DockLine;
                return la != lb ? la.CompareTo(lb) : a.Left.CompareTo(b.Left);
            });

            int y = 0, x = 0, lineHeight = 0, line = int.MinValue;
            foreach (ToolBar bar in bars)
            {
                int barLine = bar is MenuBar ? -1 : bar.DockLine;
                if (barLine != line || bar is MenuBar)
                {
                    y += lineHeight;
                    x = 0;
                    lineHeight = 0;
                    line = barLine;
                }
                Size size = bar.GetPreferredSize(Size.Empty);
                int width = bar is MenuBar ? ClientSize.Width : size.Width;
                bar.SetBounds(x, y, width, size.Height);
                x += width;
                lineHeight = Math.Max(lineHeight, size.Height);
            }
            y += lineHeight;
            if ((Dock == DockStyle.Top || Dock == DockStyle.Bottom) && Height != y)
                Height = y;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }
    }
}

namespace TD.Resources { internal static class NamespaceOnly { } } // imported by `using` only
