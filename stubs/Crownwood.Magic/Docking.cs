// Stand-in for Crownwood.Magic docking (Magic Library), which is not available here. Only the
// members the project uses. A DockingManager docks each Content's control to a side of its
// container in a zone (a panel with a splitter): one window per group of contents, with a caption
// (title, icon, close button) and tabs when a window holds more than one content. Zones dock inside
// the container's other docked controls (toolbars, status bar) and outside its Fill controls.
// Contents hide and show, and the layout (visibility, zone sizes) is saved to and read from a stream
// as XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Crownwood.Magic.Collections;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Common
{
    public enum VisualStyle { Plain }
}

namespace Crownwood.Magic.Collections
{
    public class ContentCollection : IEnumerable
    {
        private readonly List<Docking.Content> _items = new List<Docking.Content>();

        public int Count
        {
            get { return _items.Count; }
        }

        public Docking.Content this[int index]
        {
            get { return _items[index]; }
        }

        public void Add(Docking.Content content)
        {
            _items.Add(content);
        }

        internal void Insert(int index, Docking.Content content)
        {
            _items.Insert(Math.Min(index, _items.Count), content);
        }

        internal bool Contains(Docking.Content content)
        {
            return _items.Contains(content);
        }

        internal void Remove(Docking.Content content)
        {
            _items.Remove(content);
        }

        /// <summary>A snapshot, safe to walk while contents are shown or hidden.</summary>
        public ContentCollection Copy()
        {
            ContentCollection copy = new ContentCollection();
            copy._items.AddRange(_items);
            return copy;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}

namespace Crownwood.Magic.Docking
{
    public enum State { DockTop, DockBottom, DockLeft, DockRight, Document }

    public class Content
    {
        private string _title;
        private string _fullTitle;
        private Icon _icon;
        private bool _closeButton = true;

        public Content(DockingManager manager)
        {
            Manager = manager;
        }

        public Content(DockingManager manager, Control control)
        {
            Manager = manager;
            Control = control;
        }

        internal DockingManager Manager;
        internal WindowContent Window;
        internal State State = State.DockLeft;

        public Control Control { get; set; }
        public bool CloseOnHide { get; set; }

        /// <summary>True while the content is shown in a docked window.</summary>
        public bool Visible { get; internal set; }

        public string Title
        {
            get { return _title; }
            set { _title = value; Refresh(); }
        }

        public string FullTitle
        {
            get { return _fullTitle; }
            set { _fullTitle = value; Refresh(); }
        }

        public Icon Icon
        {
            get { return _icon; }
            set { _icon = value; Refresh(); }
        }

        public bool CloseButton
        {
            get { return _closeButton; }
            set { _closeButton = value; Refresh(); }
        }

        private void Refresh()
        {
            if (Window != null)
                Window.Rebuild();
        }
    }

    /// <summary>A docked area on one side of the container holding one or more windows, with a splitter inside it.</summary>
    public class Zone : Panel
    {
        internal readonly State State;
        internal readonly Splitter Splitter;
        internal readonly List<WindowContent> Windows = new List<WindowContent>();

        internal Zone(State state)
        {
            State = state;
            switch (state)
            {
                case State.DockTop: Dock = DockStyle.Top; break;
                case State.DockBottom: Dock = DockStyle.Bottom; break;
                case State.DockRight: Dock = DockStyle.Right; break;
                case State.DockLeft: Dock = DockStyle.Left; break;
                default: Dock = DockStyle.Fill; break;
            }
            if (state != State.Document)
                Splitter = new Splitter { Dock = Dock, MinSize = 30 };
        }

        private bool Horizontal
        {
            get { return State == State.DockTop || State == State.DockBottom; }
        }

        /// <summary>Shows the zone while one of its windows has a visible content; splits its space among them.</summary>
        internal void UpdateWindows()
        {
            bool any = false;
            foreach (WindowContent w in Windows)
                any |= w.HasContent;
            Visible = any;
            if (Splitter != null)
                Splitter.Visible = any;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<WindowContent> shown = Windows.FindAll(w => w.HasContent);
            if (shown.Count == 0)
                return;
            Rectangle area = ClientRectangle;
            int total = Horizontal ? area.Width : area.Height;
            int position = 0;
            for (int i = 0; i < shown.Count; i++)
            {
                int length = i == shown.Count - 1 ? total - position : total / shown.Count;
                if (Horizontal)
                    shown[i].SetBounds(position, 0, length, area.Height);
                else
                    shown[i].SetBounds(0, position, area.Width, length);
                position += length;
            }
        }
    }

    /// <summary>A docked window: a caption and its contents' controls, as tabs when there are several.</summary>
    public class WindowContent : Panel
    {
        private readonly ContentCollection _contents = new ContentCollection();
        private readonly Panel _caption = new Panel();
        private readonly Label _title = new Label();
        private readonly PictureBox _icon = new PictureBox();
        private readonly Label _close = new Label();
        private readonly Panel _body = new Panel();
        private readonly DockingManager _manager;
        private Content _active;

        internal WindowContent(DockingManager manager, Zone zone)
        {
            _manager = manager;
            ParentZone = zone;
            _caption.Dock = DockStyle.Top;
            _caption.Height = 20;
            _caption.BackColor = SystemColors.ActiveCaption;
            _title.Dock = DockStyle.Fill;
            _title.TextAlign = ContentAlignment.MiddleLeft;
            _title.ForeColor = SystemColors.ActiveCaptionText;
            _icon.Dock = DockStyle.Left;
            _icon.Width = 20;
            _icon.SizeMode = PictureBoxSizeMode.CenterImage;
            _close.Dock = DockStyle.Right;
            _close.Width = 20;
            _close.Text = "X";
            _close.TextAlign = ContentAlignment.MiddleCenter;
            _close.ForeColor = SystemColors.ActiveCaptionText;
            _close.Cursor = Cursors.Hand;
            _close.Click += delegate
            {
                if (_active != null)
                    _manager.CloseContent(_active);
            };
            _caption.Controls.Add(_title);
            _caption.Controls.Add(_icon);
            _caption.Controls.Add(_close);
            _body.Dock = DockStyle.Fill;
            Controls.Add(_body);
            Controls.Add(_caption);
        }

        public ContentCollection Contents
        {
            get { return _contents; }
        }

        public Zone ParentZone { get; private set; }

        /// <summary>True while one of the contents is shown (Visible also depends on the parents).</summary>
        internal bool HasContent;

        /// <summary>Puts the visible contents' controls in the window again and updates the caption.</summary>
        internal void Rebuild()
        {
            List<Content> shown = new List<Content>();
            foreach (Content c in _contents)
            {
                if (c.Control != null)
                    c.Control.Visible = c.Visible;
                if (c.Visible && c.Control != null)
                    shown.Add(c);
            }

            _body.SuspendLayout();
            foreach (Control old in new ArrayList(_body.Controls))
            {
                _body.Controls.Remove((Control)old);
                TabControl oldTabs = old as TabControl;
                if (oldTabs != null)
                {
                    // The contents' controls leave their pages before the pages are disposed.
                    foreach (TabPage page in oldTabs.TabPages)
                        page.Controls.Clear();
                    oldTabs.Dispose();
                }
            }
            if (shown.Count == 1)
            {
                shown[0].Control.Dock = DockStyle.Fill;
                _body.Controls.Add(shown[0].Control);
                SetActive(shown[0]);
            }
            else if (shown.Count > 1)
            {
                TabControl tabs = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
                foreach (Content c in shown)
                {
                    TabPage page = new TabPage(c.Title ?? string.Empty) { Tag = c };
                    c.Control.Dock = DockStyle.Fill;
                    page.Controls.Add(c.Control);
                    tabs.TabPages.Add(page);
                }
                tabs.SelectedIndexChanged += delegate
                {
                    if (tabs.SelectedTab != null)
                        SetActive((Content)tabs.SelectedTab.Tag);
                };
                _body.Controls.Add(tabs);
                SetActive(shown[0]);
            }
            _body.ResumeLayout();
            HasContent = shown.Count > 0;
            Visible = HasContent;
            ParentZone.UpdateWindows();
        }

        private void SetActive(Content content)
        {
            _active = content;
            _title.Text = content.FullTitle ?? content.Title;
            _icon.Image = content.Icon != null ? content.Icon.ToBitmap() : null;
            _icon.Visible = content.Icon != null;
            _close.Visible = content.CloseButton;
        }
    }

    public class DockingManager
    {
        private readonly ContainerControl _container;
        private readonly ContentCollection _contents = new ContentCollection();
        private readonly List<Zone> _zones = new List<Zone>();

        public DockingManager(ContainerControl container, VisualStyle visualStyle)
        {
            _container = container;
        }

        public ContainerControl Container
        {
            get { return _container; }
        }

        public ContentCollection Contents
        {
            get { return _contents; }
        }

        /// <summary>When a child of the container: docked inside the docking windows.</summary>
        public Control InnerControl { get; set; }

        /// <summary>Docking windows dock inside this control (as inside the container's other docked controls).</summary>
        public Control OuterControl { get; set; }

        public bool PlainTabBorder { get; set; }

        /// <summary>Docks the content in a new window in a new zone on the side given.</summary>
        public WindowContent AddContentWithState(Content c, State state)
        {
            Attach(c);
            c.State = state;
            Zone zone = new Zone(state);
            zone.Width = 0;
            zone.Height = 0;
            _zones.Add(zone);
            _container.Controls.Add(zone);
            if (zone.Splitter != null)
                _container.Controls.Add(zone.Splitter);
            ArrangeZones();
            return AddWindow(c, zone, zone.Windows.Count);
        }

        /// <summary>Adds the content as another tab of an existing window.</summary>
        public void AddContentToWindowContent(Content c, WindowContent wc)
        {
            Attach(c);
            FitZone(wc.ParentZone, c);
            c.State = wc.ParentZone.State;
            c.Window = wc;
            c.Visible = true;
            wc.Contents.Add(c);
            wc.Rebuild();
        }

        /// <summary>Adds the content in a new window of an existing zone, at the position given.</summary>
        public void AddContentToZone(Content c, Zone z, int index)
        {
            Attach(c);
            c.State = z.State;
            AddWindow(c, z, index);
        }

        public void ShowContent(Content c)
        {
            if (c.Window == null)
            {
                AddContentWithState(c, c.State);
                return;
            }
            c.Visible = true;
            c.Window.Rebuild();
        }

        public void HideContent(Content c)
        {
            c.Visible = false;
            if (c.Window != null)
                c.Window.Rebuild();
        }

        public void ShowAllContents()
        {
            foreach (Content c in _contents.Copy())
                ShowContent(c);
        }

        public void HideAllContents()
        {
            foreach (Content c in _contents.Copy())
                HideContent(c);
        }

        /// <summary>The window's close button: hides the content, or removes it when CloseOnHide is set.</summary>
        internal void CloseContent(Content c)
        {
            HideContent(c);
            if (c.CloseOnHide && c.Window != null)
            {
                c.Window.Contents.Remove(c);
                c.Window.Rebuild();
                c.Window = null;
                _contents.Remove(c);
            }
        }

        /// <summary>Writes each content's title, visibility, side and zone size as XML.</summary>
        public void SaveConfigToStream(Stream stream, Encoding encoding)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = encoding, Indent = true, CloseOutput = false };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("DockingConfig");
                foreach (Content c in _contents)
                {
                    writer.WriteStartElement("Content");
                    writer.WriteAttributeString("Title", c.Title ?? string.Empty);
                    writer.WriteAttributeString("Visible", c.Visible ? "true" : "false");
                    writer.WriteAttributeString("State", c.State.ToString());
                    if (c.Window != null)
                    {
                        Zone zone = c.Window.ParentZone;
                        bool horizontal = zone.State == State.DockTop || zone.State == State.DockBottom;
                        writer.WriteAttributeString("Size", (horizontal ? zone.Height : zone.Width).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Restores visibility and zone sizes of the contents named in a saved layout.</summary>
        public void LoadConfigFromStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Content"))
            {
                foreach (Content c in _contents.Copy())
                {
                    if (c.Title != element.GetAttribute("Title"))
                        continue;
                    if (element.GetAttribute("Visible") == "true")
                        ShowContent(c);
                    else
                        HideContent(c);
                    int size;
                    if (c.Window != null && int.TryParse(element.GetAttribute("Size"), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out size))
                    {
                        Zone zone = c.Window.ParentZone;
                        if (zone.State == State.DockTop || zone.State == State.DockBottom)
                            zone.Height = size;
                        else if (zone.State != State.Document)
                            zone.Width = size;
                    }
                }
            }
        }

        private void Attach(Content c)
        {
            c.Manager = this;
            if (!_contents.Contains(c))
                _contents.Add(c);
        }

        /// <summary>Makes the zone deep enough for the content's control and its caption.</summary>
        private static void FitZone(Zone zone, Content c)
        {
            Size size = c.Control != null ? c.Control.Size : new Size(200, 150);
            if (zone.State == State.DockLeft || zone.State == State.DockRight)
                zone.Width = Math.Max(zone.Width, Math.Max(size.Width, 50));
            else if (zone.State != State.Document)
                zone.Height = Math.Max(zone.Height, Math.Max(size.Height, 30) + 20);
        }

        private WindowContent AddWindow(Content c, Zone zone, int index)
        {
            FitZone(zone, c);
            WindowContent wc = new WindowContent(this, zone);
            zone.Windows.Insert(Math.Min(index, zone.Windows.Count), wc);
            zone.Controls.Add(wc);
            c.Window = wc;
            c.Visible = true;
            wc.Contents.Add(c);
            wc.Rebuild();
            return wc;
        }

        /// <summary>
        /// Orders the container's children so that its other docked controls (toolbars, status bar,
        /// OuterControl) dock first, then the zones each followed by its splitter, then InnerControl
        /// and the Fill controls.
        /// </summary>
        private void ArrangeZones()
        {
            List<Control> fills = new List<Control>();
            List<Control> others = new List<Control>();
            List<Control> inner = new List<Control>();
            List<Control> zoneControls = new List<Control>();
            foreach (Zone zone in _zones)
            {
                if (zone.State == State.Document)
                    continue;
                zoneControls.Add(zone);
                if (zone.Splitter != null)
                    zoneControls.Add(zone.Splitter);
            }
            foreach (Control c in _container.Controls)
            {
                if (zoneControls.Contains(c))
                    continue;
                if (c.Dock == DockStyle.Fill)
                    fills.Add(c);
                else if (c == InnerControl)
                    inner.Add(c);
                else
                    others.Add(c);
            }

            // A higher index docks first.
            List<Control> order = new List<Control>(fills);
            order.AddRange(inner);
            for (int i = zoneControls.Count - 1; i >= 0; i--)
                order.Add(zoneControls[i]);
            order.AddRange(others);
            _container.SuspendLayout();
            for (int i = 0; i < order.Count; i++)
                _container.Controls.SetChildIndex(order[i], i);
            _container.ResumeLayout();
        }
    }
}
