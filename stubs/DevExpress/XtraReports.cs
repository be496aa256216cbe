// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI), which is not available here.
// A plain renderer: a report is a tree of bands and controls (positions and sizes in hundredths of
// an inch, as in XtraReports). It is filled from the data it is bound to (DataSource/DataMember,
// XRBinding to a property path), and its pages hold the texts and pictures, which go to the
// preview, the printer, a simple PDF (texts) or an .xls (texts). Only the members the project uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRControl : Component
    {
        private readonly XRControlCollection _controls;
        private readonly XRBindingCollection _dataBindings = new XRBindingCollection();

        public XRControl()
        {
            _controls = new XRControlCollection(this);
            Visible = true;
            Text = string.Empty;
        }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Font Font { get; set; }
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get { return _controls; } }
        public XRBindingCollection DataBindings { get { return _dataBindings; } }

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;

        /// <summary>The font used: its own, else its parent's, else the report default.</summary>
        internal Font EffectiveFont
        {
            get { return Font ?? (Parent != null ? Parent.EffectiveFont : XtraReport.DefaultFont); }
        }

        /// <summary>Finds a control or band of this name anywhere below this one.</summary>
        public XRControl FindControl(string name, bool ignoreCase)
        {
            foreach (XRControl child in Children)
            {
                if (string.Compare(child.Name, name, ignoreCase, CultureInfo.InvariantCulture) == 0)
                    return child;
                XRControl found = child.FindControl(name, ignoreCase);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal virtual IEnumerable<XRControl> Children
        {
            get { return _controls; }
        }

        /// <summary>Raises BeforePrint; false when a handler cancelled the control.</summary>
        internal bool OnBeforePrint()
        {
            PrintEventArgs e = new PrintEventArgs();
            if (BeforePrint != null)
                BeforePrint(this, e);
            return !e.Cancel;
        }

        internal void OnAfterPrint()
        {
            if (AfterPrint != null)
                AfterPrint(this, EventArgs.Empty);
        }
    }

    public class XRControlCollection : IEnumerable<XRControl>
    {
        private readonly List<XRControl> _items = new List<XRControl>();
        private readonly XRControl _owner;

        internal XRControlCollection(XRControl owner)
        {
            _owner = owner;
        }

        public int Count { get { return _items.Count; } }
        public XRControl this[int index] { get { return _items[index]; } }

        public void Add(XRControl control)
        {
            control.Parent = _owner;
            _items.Add(control);
        }

        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl c in controls)
                Add(c);
        }

        public IEnumerator<XRControl> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>Binds a property of a control (mostly "Text") to a data member path.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
            : this(propertyName, dataSource, dataMember, null)
        {
        }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : IEnumerable<XRBinding>
    {
        private readonly List<XRBinding> _items = new List<XRBinding>();

        public int Count { get { return _items.Count; } }
        public void Add(XRBinding binding) { _items.Add(binding); }
        public void AddRange(XRBinding[] bindings) { _items.AddRange(bindings); }
        public IEnumerator<XRBinding> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class XRLabel : XRControl
    {
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
    }

    public class XRTable : XRControl
    {
        private readonly XRTableRowCollection _rows;

        public XRTable()
        {
            _rows = new XRTableRowCollection(this);
        }

        public XRTableRowCollection Rows { get { return _rows; } }

        internal override IEnumerable<XRControl> Children
        {
            get { foreach (XRTableRow r in _rows) yield return r; }
        }
    }

    public class XRTableRow : XRControl
    {
        private readonly XRTableCellCollection _cells;

        public XRTableRow()
        {
            _cells = new XRTableCellCollection(this);
        }

        public XRTableCellCollection Cells { get { return _cells; } }

        internal override IEnumerable<XRControl> Children
        {
            get { foreach (XRTableCell c in _cells) yield return c; }
        }
    }

    public class XRTableCell : XRControl
    {
    }

    public class XRTableRowCollection : IEnumerable<XRTableRow>
    {
        private readonly List<XRTableRow> _items = new List<XRTableRow>();
        private readonly XRTable _owner;

        internal XRTableRowCollection(XRTable owner)
        {
            _owner = owner;
        }

        public int Count { get { return _items.Count; } }
        public XRTableRow this[int index] { get { return _items[index]; } }

        public void Add(XRTableRow row)
        {
            row.Parent = _owner;
            _items.Add(row);
        }

        public void AddRange(XRTableRow[] rows)
        {
            foreach (XRTableRow r in rows)
                Add(r);
        }

        public IEnumerator<XRTableRow> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class XRTableCellCollection : IEnumerable<XRTableCell>
    {
        private readonly List<XRTableCell> _items = new List<XRTableCell>();
        private readonly XRTableRow _owner;

        internal XRTableCellCollection(XRTableRow owner)
        {
            _owner = owner;
        }

        public int Count { get { return _items.Count; } }
        public XRTableCell this[int index] { get { return _items[index]; } }

        public void Add(XRTableCell cell)
        {
            cell.Parent = _owner;
            _items.Add(cell);
        }

        public void AddRange(XRTableCell[] cells)
        {
            foreach (XRTableCell c in cells)
                Add(c);
        }

        public IEnumerator<XRTableCell> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>Prints another report inline, at its own position in the band.</summary>
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    public class Band : XRControl
    {
        private readonly BandCollection _bands;

        public Band()
        {
            _bands = new BandCollection(this);
        }

        public int Height { get; set; }
        public BandCollection Bands { get { return _bands; } }

        internal override IEnumerable<XRControl> Children
        {
            get
            {
                foreach (XRControl b in _bands)
                    yield return b;
                foreach (XRControl c in Controls)
                    yield return c;
            }
        }
    }

    public class BandCollection : IEnumerable<Band>
    {
        private readonly List<Band> _items = new List<Band>();
        private readonly Band _owner;

        internal BandCollection(Band owner)
        {
            _owner = owner;
        }

        public int Count { get { return _items.Count; } }
        public Band this[int index] { get { return _items[index]; } }

        public void Add(Band band)
        {
            band.Parent = _owner;
            _items.Add(band);
        }

        public void AddRange(Band[] bands)
        {
            foreach (Band b in bands)
                Add(b);
        }

        public IEnumerator<Band> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }
    public class DetailBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportFooterBand : Band { }

    /// <summary>A nested report part that repeats its bands for each record of its own data.</summary>
    public class DetailReportBand : Band
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
    }

    public class XtraReport : Band
    {
        internal static readonly Font DefaultFont = new Font("Arial", 9.75f);

        private PrintingSystem _printingSystem;
        private readonly ExportOptions _exportOptions = new ExportOptions();

        public XtraReport()
        {
            PaperKind = PaperKind.A4;
            Margins = new Margins(100, 100, 100, 100);
        }

        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public PaperKind PaperKind { get; set; }
        public Margins Margins { get; set; }

        public PrintingSystem PrintingSystem
        {
            get { return _printingSystem ?? (_printingSystem = new PrintingSystem()); }
            set { _printingSystem = value; }
        }

        public ExportOptions ExportOptions { get { return _exportOptions; } }

        /// <summary>Page size in hundredths of an inch.</summary>
        internal Size PageSize
        {
            // Any PaperKind other than Letter gets the A4 size of 827 by 1169 in this stub, unlike
            // XtraReports, where PageSize follows the chosen paper kind.
            get { return PaperKind == PaperKind.Letter ? new Size(850, 1100) : new Size(827, 1169); }
        }

        /// <summary>
        /// CreateDocument is internal in this stub, unlike XtraReports, where
        /// XtraReport.CreateDocument is public and code outside the report can call it.
        /// </summary>
        internal ReportDocument CreateDocument()
        {
            ReportDocument document = new ReportRenderer(this).Render();
            PrintingSystem.Document = document;
            return document;
        }

        public void ExportToPdf(string path)
        {
            ExportToPdf(path, ExportOptions.Pdf);
        }

        public void ExportToPdf(string path, PdfExportOptions options)
        {
            using (FileStream fs = File.Create(path))
                PdfWriter.Write(CreateDocument(), options, fs);
        }

        public void ExportToPdf(Stream stream)
        {
            PdfWriter.Write(CreateDocument(), ExportOptions.Pdf, stream);
        }

        public void ExportToXls(string path)
        {
            using (FileStream fs = File.Create(path))
                XlsWriter.Write(CreateDocument(), fs);
        }

        public void ExportToXls(Stream stream)
        {
            XlsWriter.Write(CreateDocument(), stream);
        }

        /// <summary>Fills the report and shows it in PrintingSystem.PreviewFormEx, modally.</summary>
        public void ShowPreviewDialog()
        {
            CreateDocument();
            PrintingSystem.PreviewFormEx.ShowDocument(PrintingSystem);
        }

        /// <summary>Asks for a printer, then prints.</summary>
        public void PrintDialog()
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.PrinterSettings = PrintingSystem.PrinterSettings;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                PrintingSystem.PrinterSettings = dialog.PrinterSettings;
            }
            Print();
        }

        /// <summary>Prints on the printer of PrintingSystem without asking.</summary>
        public void Print()
        {
            CreateDocument();
            PrintingSystem.Print();
        }
    }

    /// <summary>Walks the bands and fills pages with positioned texts and pictures.</summary>
    internal class ReportRenderer
    {
        private readonly XtraReport _report;
        private readonly ReportDocument _document = new ReportDocument();
        private ReportPage _page;
        private float _y;
        private float _bottom;

        private class DataContext
        {
            public object DataSource;
            public string DataMember;
            public object Record;
        }

        public ReportRenderer(XtraReport report)
        {
            _report = report;
        }

        public ReportDocument Render()
        {
            _document.PageSize = _report.PageSize;
            NewPage();
            RenderReport(_report, _report.Margins.Left, null);
            FinishPage();
            return _document;
        }

        private T FindBand<T>(XtraReport report) where T : Band
        {
            foreach (Band b in report.Bands)
                if (b is T && b.Visible)
                    return (T)b;
            return null;
        }

        private void NewPage()
        {
            if (_page != null)
                FinishPage();
            _page = new ReportPage();
            _document.Pages.Add(_page);
            _y = _report.Margins.Top;
            PageFooterBand footer = FindBand<PageFooterBand>(_report);
            _bottom = _report.PageSize.Height - _report.Margins.Bottom - (footer != null ? footer.Height : 0);
            PageHeaderBand header = FindBand<PageHeaderBand>(_report);
            if (header != null)
                RenderBand(header, _report.Margins.Left, null, false);
        }

        private void FinishPage()
        {
            PageFooterBand footer = FindBand<PageFooterBand>(_report);
            if (footer != null && _page != null)
            {
                _y = _report.PageSize.Height - _report.Margins.Bottom - footer.Height;
                float bottom = _bottom;
                _bottom = float.MaxValue;
                RenderBand(footer, _report.Margins.Left, null, false);
                _bottom = bottom;
            }
        }

        private void RenderReport(XtraReport report, float x, DataContext outer)
        {
            DataContext context = new DataContext { DataSource = report.DataSource, DataMember = report.DataMember };
            List<object> records = report.DataSource == null ? new List<object> { outer != null ? outer.Record : null } : GetRecords(report.DataSource, report.DataMember);
            if (report.DataSource == null && outer != null)
            {
                context.DataSource = outer.DataSource;
                context.DataMember = outer.DataMember;
            }

            context.Record = records.Count > 0 ? records[0] : null;
            foreach (Band b in report.Bands)
                if (b is ReportHeaderBand)
                    RenderBand(b, x, context, true);

            foreach (object record in records)
            {
                context.Record = record;
                RenderRecord(report, x, context);
            }

            foreach (Band b in report.Bands)
                if (b is ReportFooterBand)
                    RenderBand(b, x, context, true);
        }

        /// <summary>The detail bands of one record, then each detail report over its own data.</summary>
        private void RenderRecord(Band owner, float x, DataContext context)
        {
            foreach (Band b in owner.Bands)
                if (b is DetailBand)
                    RenderBand(b, x, context, true);

            foreach (Band b in owner.Bands)
            {
                DetailReportBand detail = b as DetailReportBand;
                if (detail == null || !detail.Visible || !detail.OnBeforePrint())
                    continue;
                DataContext inner = new DataContext();
                List<object> records;
                if (detail.DataSource != null)
                {
                    inner.DataSource = detail.DataSource;
                    inner.DataMember = detail.DataMember;
                    records = GetRecords(detail.DataSource, detail.DataMember);
                }
                else
                {
                    inner.DataSource = context.DataSource;
                    inner.DataMember = Combine(context.DataMember, detail.DataMember);
                    records = ToList(ResolvePath(context.Record, RelativeMember(context.DataMember, detail.DataMember)));
                }

                inner.Record = records.Count > 0 ? records[0] : null;
                foreach (Band sub in detail.Bands)
                    if (sub is ReportHeaderBand)
                        RenderBand(sub, x, inner, true);
                foreach (object record in records)
                {
                    inner.Record = record;
                    RenderRecord(detail, x, inner);
                }
                foreach (Band sub in detail.Bands)
                    if (sub is ReportFooterBand)
                        RenderBand(sub, x, inner, true);
                detail.OnAfterPrint();
            }
        }

        private void RenderBand(Band band, float x, DataContext context, bool mayBreak)
        {
            if (!band.Visible)
                return;
            ApplyBindings(band, context);
            if (!band.OnBeforePrint())
                return;
            if (mayBreak && _y + band.Height > _bottom && _y > _report.Margins.Top)
                NewPage();
            float top = _y;
            float bottom = top + band.Height;
            foreach (XRControl c in band.Controls)
                bottom = Math.Max(bottom, RenderControl(c, x + c.Location.X, top + c.Location.Y, c.Size.Width, c.Size.Height, context));
            _y = bottom;
            band.OnAfterPrint();
        }

        /// <summary>Emits one control and returns the lowest point it used.</summary>
        private float RenderControl(XRControl c, float x, float y, float width, float height, DataContext context)
        {
            if (!c.Visible)
                return y;
            ApplyBindings(c, context);
            if (!c.OnBeforePrint())
                return y;

            float bottom = y + height;
            XRTable table = c as XRTable;
            XRSubreport subreport = c as XRSubreport;
            XRPictureBox picture = c as XRPictureBox;
            if (table != null)
            {
                float rowY = y;
                foreach (XRTableRow row in table.Rows)
                {
                    float rowHeight = row.Size.Height > 0 ? row.Size.Height : height / Math.Max(1, table.Rows.Count);
                    if (row.Visible)
                        RenderRow(row, x, rowY, width, rowHeight, context);
                    rowY += rowHeight;
                }
                bottom = Math.Max(bottom, rowY);
            }
            else if (subreport != null)
            {
                if (subreport.ReportSource != null)
                {
                    float saved = _y;
                    _y = y;
                    RenderReport(subreport.ReportSource, x, context);
                    bottom = Math.Max(bottom, _y);
                    _y = saved;
                }
            }
            else if (picture != null)
            {
                if (picture.Image != null)
                    _page.Items.Add(new PageItem { Bounds = new RectangleF(x, y, width, height), Image = (Image)picture.Image.Clone() });
            }
            else if (!string.IsNullOrEmpty(c.Text))
            {
                _page.Items.Add(new PageItem { Bounds = new RectangleF(x, y, width, height), Text = c.Text, Font = c.EffectiveFont });
            }

            foreach (XRControl child in c.Controls)
                bottom = Math.Max(bottom, RenderControl(child, x + child.Location.X, y + child.Location.Y, child.Size.Width, child.Size.Height, context));
            c.OnAfterPrint();
            return bottom;
        }

        private void RenderRow(XRTableRow row, float x, float y, float width, float height, DataContext context)
        {
            ApplyBindings(row, context);
            if (!row.OnBeforePrint())
                return;
            float fixedWidth = 0;
            int flexible = 0;
            foreach (XRTableCell cell in row.Cells)
            {
                if (cell.Size.Width > 0)
                    fixedWidth += cell.Size.Width;
                else
                    flexible++;
            }
            float share = flexible > 0 ? Math.Max(0, width - fixedWidth) / flexible : 0;
            float cellX = x;
            foreach (XRTableCell cell in row.Cells)
            {
                float w = cell.Size.Width > 0 ? cell.Size.Width : share;
                RenderControl(cell, cellX, y, w, height, context);
                cellX += w;
            }
            row.OnAfterPrint();
        }

        /// <summary>Sets each bound property of the control from the current record (or the binding's own source).</summary>
        private static void ApplyBindings(XRControl c, DataContext context)
        {
            foreach (XRBinding binding in c.DataBindings)
            {
                object value;
                if (context != null && (binding.DataSource == null || ReferenceEquals(binding.DataSource, context.DataSource)))
                {
                    value = ResolvePath(context.Record, RelativeMember(context.DataMember, binding.DataMember));
                }
                else
                {
                    // A source of its own: its current item (a BindingSource's Current, else the first).
                    BindingSource bindingSource = binding.DataSource as BindingSource;
                    List<object> records = GetRecords(binding.DataSource, null);
                    object record = bindingSource != null && bindingSource.Count > 0 ? bindingSource.Current : (records.Count > 0 ? records[0] : null);
                    value = ResolvePath(record, binding.DataMember);
                }

                if (binding.PropertyName == "Text")
                {
                    if (value == null || value == DBNull.Value)
                        c.Text = string.Empty;
                    else if (!string.IsNullOrEmpty(binding.FormatString))
                        c.Text = string.Format(CultureInfo.CurrentCulture, binding.FormatString, value);
                    else
                        c.Text = Convert.ToString(value, CultureInfo.CurrentCulture);
                }
                else
                {
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(c)[binding.PropertyName];
                    if (pd != null && (value == null || pd.PropertyType.IsInstanceOfType(value)))
                        pd.SetValue(c, value);
                }
            }
        }

        private static string Combine(string a, string b)
        {
            if (string.IsNullOrEmpty(a))
                return b;
            return string.IsNullOrEmpty(b) ? a : a + "." + b;
        }

        /// <summary>A data member may repeat the data member of its context ("Table.Column"); the rest is the path.</summary>
        private static string RelativeMember(string contextMember, string member)
        {
            if (string.IsNullOrEmpty(member) || string.IsNullOrEmpty(contextMember))
                return member;
            if (member.StartsWith(contextMember + ".", StringComparison.Ordinal))
                return member.Substring(contextMember.Length + 1);
            return member;
        }

        private static object ResolvePath(object record, string path)
        {
            if (string.IsNullOrEmpty(path))
                return record;
            object value = record;
            foreach (string part in path.Split('.'))
            {
                if (value == null || value == DBNull.Value)
                    return null;
                PropertyDescriptor pd = TypeDescriptor.GetProperties(value)[part];
                if (pd == null)
                    return null;
                value = pd.GetValue(value);
            }
            return value;
        }

        private static List<object> GetRecords(object dataSource, string dataMember)
        {
            if (dataSource == null)
                return new List<object>();
            return ToList(ListBindingHelper.GetList(dataSource, dataMember));
        }

        private static List<object> ToList(object data)
        {
            List<object> records = new List<object>();
            if (data == null)
                return records;
            IEnumerable items = data as IEnumerable;
            if (items == null || data is string)
            {
                records.Add(data);
                return records;
            }
            foreach (object item in items)
                records.Add(item);
            return records;
        }
    }
}

namespace DevExpress.XtraReports.UserDesigner { internal static class NamespaceOnly { } } // imported by `using` only
namespace DevExpress.XtraEditors { internal static class NamespaceOnly { } } // imported by `using` only
namespace DevExpress.Utils { internal static class NamespaceOnly { } } // imported by `using` only
