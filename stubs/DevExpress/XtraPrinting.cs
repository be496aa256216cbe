// Stand-in for DevExpress XtraPrinting and XtraBars, which are not available here: the printing
// system of a report (preview form, printer settings, commands shown in the preview), the export
// options, and the output of a filled report: pages drawn on screen or printer, a simple PDF of the
// texts (Helvetica, one font object, WinAnsi text, optional Flate compression), and an .xls of the
// texts through NPOI. Only the members the project uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.XtraBars
{
    public class BarManager : Component
    {
        /// <summary>
        /// This stub only stores the value and has no bars to customize, so setting it changes
        /// nothing, unlike DevExpress, where it turns runtime customization of the bars on or off.
        /// </summary>
        public bool AllowCustomization { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum CommandVisibility { None, All }
    public enum PrintingSystemCommand { SaveFile, SaveGraphic, SendFile, SendGraphic, SendMail }
    public enum PdfJpegImageQuality { Lowest, Highest }

    public class PdfDocumentOptions
    {
        public string Author { get; set; }
        public string Application { get; set; }
    }

    public class PdfExportOptions
    {
        private readonly PdfDocumentOptions _documentOptions = new PdfDocumentOptions();

        public PdfExportOptions()
        {
            ImageQuality = PdfJpegImageQuality.Highest;
        }

        public bool Compressed { get; set; }
        public PdfJpegImageQuality ImageQuality { get; set; }
        public string NeverEmbeddedFonts { get; set; }
        public PdfDocumentOptions DocumentOptions { get { return _documentOptions; } }

        public void Assign(PdfExportOptions source)
        {
            Compressed = source.Compressed;
            ImageQuality = source.ImageQuality;
            NeverEmbeddedFonts = source.NeverEmbeddedFonts;
            DocumentOptions.Author = source.DocumentOptions.Author;
            DocumentOptions.Application = source.DocumentOptions.Application;
        }
    }

    public class XlsExportOptions
    {
        public bool UseNativeFormat { get; set; }
    }

    public class ExportOptions
    {
        private readonly PdfExportOptions _pdf = new PdfExportOptions();
        private readonly XlsExportOptions _xls = new XlsExportOptions();

        public PdfExportOptions Pdf { get { return _pdf; } }
        public XlsExportOptions Xls { get { return _xls; } }
    }

    /// <summary>Holds the filled pages of a report, its printer settings and its preview form.</summary>
    public class PrintingSystem : Component
    {
        private PrintPreviewFormEx _previewForm;
        private readonly HashSet<PrintingSystemCommand> _hiddenCommands = new HashSet<PrintingSystemCommand>();

        public PrintingSystem()
        {
            PrinterSettings = new PrinterSettings();
        }

        internal ReportDocument Document { get; set; }
        internal PrinterSettings PrinterSettings { get; set; }

        public PrintPreviewFormEx PreviewFormEx
        {
            get { return _previewForm ?? (_previewForm = new PrintPreviewFormEx()); }
        }

        public void SetCommandVisibility(PrintingSystemCommand[] commands, CommandVisibility visibility)
        {
            foreach (PrintingSystemCommand command in commands)
            {
                if (visibility == CommandVisibility.None)
                    _hiddenCommands.Add(command);
                else
                    _hiddenCommands.Remove(command);
            }
        }

        internal bool IsCommandVisible(PrintingSystemCommand command)
        {
            return !_hiddenCommands.Contains(command);
        }

        internal void Print()
        {
            using (PrintDocument printDocument = CreatePrintDocument())
                printDocument.Print();
        }

        internal PrintDocument CreatePrintDocument()
        {
            ReportDocument document = Document;
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings = PrinterSettings;
            printDocument.OriginAtMargins = false;
            int pageIndex = 0;
            printDocument.BeginPrint += delegate { pageIndex = 0; };
            printDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // Print units are hundredths of an inch, as the report's.
                e.Graphics.PageUnit = GraphicsUnit.Display;
                document.Pages[pageIndex].Draw(e.Graphics, 1f);
                pageIndex++;
                e.HasMorePages = pageIndex < document.Pages.Count;
            };
            return printDocument;
        }
    }

    /// <summary>The preview: the filled pages one below the other, with Print and Save buttons.</summary>
    public class PrintPreviewFormEx : Form
    {
        private readonly BarManager _printBarManager = new BarManager();
        private readonly ToolStrip _toolStrip = new ToolStrip();
        private readonly ToolStripButton _printButton = new ToolStripButton("Print...");
        private readonly ToolStripButton _saveButton = new ToolStripButton("Save as PDF...");
        private readonly Panel _pages = new Panel();
        private PrintingSystem _printingSystem;
        private const float Scale = 0.96f; // hundredths of an inch to pixels at 96 dpi

        public PrintPreviewFormEx()
        {
            Text = "Preview";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            _pages.Dock = DockStyle.Fill;
            _pages.AutoScroll = true;
            _pages.BackColor = Color.Gray;
            _pages.Paint += PagesPaint;
            _pages.Scroll += delegate { _pages.Invalidate(); };
            _printButton.Click += delegate
            {
                using (PrintDialog dialog = new PrintDialog())
                {
                    dialog.PrinterSettings = _printingSystem.PrinterSettings;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        _printingSystem.PrinterSettings = dialog.PrinterSettings;
                        _printingSystem.Print();
                    }
                }
            };
            _saveButton.Click += delegate
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "PDF (*.pdf)|*.pdf";
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        using (FileStream fs = File.Create(dialog.FileName))
                            PdfWriter.Write(_printingSystem.Document, new PdfExportOptions(), fs);
                }
            };
            _toolStrip.Items.Add(_printButton);
            _toolStrip.Items.Add(_saveButton);
            Controls.Add(_pages);
            Controls.Add(_toolStrip);
        }

        public BarManager PrintBarManager { get { return _printBarManager; } }

        internal void ShowDocument(PrintingSystem printingSystem)
        {
            _printingSystem = printingSystem;
            // Of the commands passed to SetCommandVisibility, only SaveFile has an effect here, by
            // hiding the Save button. This preview has no buttons for the others, so hiding them
            // changes nothing, unlike the DevExpress preview, which shows export and send
            // commands.
            _saveButton.Visible = printingSystem.IsCommandVisible(PrintingSystemCommand.SaveFile);
            ReportDocument document = printingSystem.Document;
            _pages.AutoScrollMinSize = new Size((int)(document.PageSize.Width * Scale) + 40,
                (int)((document.PageSize.Height * Scale + 20) * document.Pages.Count) + 20);
            ShowDialog();
        }

        private void PagesPaint(object sender, PaintEventArgs e)
        {
            if (_printingSystem == null || _printingSystem.Document == null)
                return;
            ReportDocument document = _printingSystem.Document;
            Size page = new Size((int)(document.PageSize.Width * Scale), (int)(document.PageSize.Height * Scale));
            int y = 20 + _pages.AutoScrollPosition.Y;
            int x = 20 + _pages.AutoScrollPosition.X;
            foreach (ReportPage p in document.Pages)
            {
                e.Graphics.FillRectangle(Brushes.White, x, y, page.Width, page.Height);
                e.Graphics.DrawRectangle(Pens.Black, x, y, page.Width, page.Height);
                System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                e.Graphics.TranslateTransform(x, y);
                p.Draw(e.Graphics, Scale);
                e.Graphics.Restore(state);
                y += page.Height + 20;
            }
        }
    }

    /// <summary>A filled report: pages of positioned texts and pictures (hundredths of an inch).</summary>
    internal class ReportDocument
    {
        public readonly List<ReportPage> Pages = new List<ReportPage>();
        public Size PageSize;
    }

    internal class ReportPage
    {
        public readonly List<PageItem> Items = new List<PageItem>();

        public void Draw(Graphics g, float scale)
        {
            foreach (PageItem item in Items)
            {
                RectangleF r = new RectangleF(item.Bounds.X * scale, item.Bounds.Y * scale, item.Bounds.Width * scale, item.Bounds.Height * scale);
                if (item.Image != null)
                    g.DrawImage(item.Image, r);
                else
                    using (Font font = new Font(item.Font.FontFamily, item.Font.SizeInPoints * 100f / 72f * scale, item.Font.Style, GraphicsUnit.World))
                        g.DrawString(item.Text, font, Brushes.Black, r);
            }
        }
    }

    internal class PageItem
    {
        public RectangleF Bounds;
        public string Text;
        public Font Font;
        public Image Image;
    }

    /// <summary>Writes the texts of the pages as a PDF: Helvetica, positions kept.</summary>
    internal static class PdfWriter
    {
        /// <summary>
        /// Only texts reach this PDF. Pictures are skipped, ImageQuality and NeverEmbeddedFonts are
        /// not read, and every font becomes Helvetica, whereas the DevExpress export also writes
        /// images and embeds the report's fonts.
        /// </summary>
        public static void Write(ReportDocument document, PdfExportOptions options, Stream stream)
        {
            Encoding ansi = Encoding.GetEncoding(1252);
            List<long> offsets = new List<long>();
            MemoryStream pdf = new MemoryStream();
            float pageWidth = document.PageSize.Width * 0.72f;
            float pageHeight = document.PageSize.Height * 0.72f;
            int pageCount = document.Pages.Count;

            Action<string> write = s => { byte[] b = ansi.GetBytes(s); pdf.Write(b, 0, b.Length); };
            Action<int> begin = n => { offsets.Add(pdf.Position); write(n + " 0 obj\n"); };

            write("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            begin(1);
            write("<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < pageCount; i++)
                kids.Append(5 + 2 * i).Append(" 0 R ");
            begin(2);
            write("<< /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >>\nendobj\n");
            begin(3);
            write("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>\nendobj\n");
            begin(4);
            write("<< /Producer " + Literal("Valvestar report stand-in") + (options.DocumentOptions.Author != null ? " /Author " + Literal(options.DocumentOptions.Author) : "")
                + (options.DocumentOptions.Application != null ? " /Creator " + Literal(options.DocumentOptions.Application) : "") + " >>\nendobj\n");

            for (int i = 0; i < pageCount; i++)
            {
                StringBuilder content = new StringBuilder();
                foreach (PageItem item in document.Pages[i].Items)
                {
                    if (item.Text == null)
                        continue;
                    float size = item.Font.SizeInPoints;
                    float y = pageHeight - item.Bounds.Y * 0.72f - size;
                    foreach (string line in item.Text.Replace("\r", "").Split('\n'))
                    {
                        content.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 {0:0.##} Tf {1:0.##} {2:0.##} Td {3} Tj ET\n", size, item.Bounds.X * 0.72f, y, Literal(line));
                        y -= size * 1.15f;
                    }
                }

                byte[] data = ansi.GetBytes(content.ToString());
                if (options.Compressed)
                    data = Zlib(data);
                begin(5 + 2 * i);
                write(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>\nendobj\n",
                    pageWidth, pageHeight, 6 + 2 * i));
                begin(6 + 2 * i);
                write("<< /Length " + data.Length + (options.Compressed ? " /Filter /FlateDecode" : "") + " >>\nstream\n");
                pdf.Write(data, 0, data.Length);
                write("\nendstream\nendobj\n");
            }

            long xref = pdf.Position;
            write("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                write(offset.ToString("0000000000", CultureInfo.InvariantCulture) + " 00000 n \n");
            write("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R /Info 4 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            pdf.WriteTo(stream);
        }

        private static string Literal(string text)
        {
            StringBuilder sb = new StringBuilder("(");
            foreach (char c in text)
            {
                if (c == '(' || c == ')' || c == '\\')
                    sb.Append('\\');
                sb.Append(c < 32 ? ' ' : c);
            }
            return sb.Append(')').ToString();
        }

        /// <summary>zlib stream (RFC 1950) for /FlateDecode: header, deflate data, Adler-32.</summary>
        private static byte[] Zlib(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(0x78);
            ms.WriteByte(0x9C);
            using (DeflateStream deflate = new DeflateStream(ms, CompressionMode.Compress, true))
                deflate.Write(data, 0, data.Length);
            uint a = 1, b = 0;
            foreach (byte x in data)
            {
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            uint adler = (b << 16) | a;
            ms.WriteByte((byte)(adler >> 24));
            ms.WriteByte((byte)(adler >> 16));
            ms.WriteByte((byte)(adler >> 8));
            ms.WriteByte((byte)adler);
            return ms.ToArray();
        }
    }

    /// <summary>Writes the texts of the pages to one worksheet: one row per line of the page, cells left to right.</summary>
    internal static class XlsWriter
    {
        /// <summary>
        /// Only texts are written, one cell per text and one row per distinct top edge. Pictures,
        /// fonts, sizes and horizontal positions are dropped, while the DevExpress XLS export keeps
        /// the report's layout and images.
        /// </summary>
        public static void Write(ReportDocument document, Stream stream)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Report");
            int rowIndex = 0;
            foreach (ReportPage page in document.Pages)
            {
                List<PageItem> items = page.Items.FindAll(i => i.Text != null);
                items.Sort((p, q) => p.Bounds.Y != q.Bounds.Y ? p.Bounds.Y.CompareTo(q.Bounds.Y) : p.Bounds.X.CompareTo(q.Bounds.X));
                float lastY = float.NaN;
                IRow row = null;
                int col = 0;
                foreach (PageItem item in items)
                {
                    if (row == null || item.Bounds.Y != lastY)
                    {
                        row = sheet.CreateRow(rowIndex++);
                        col = 0;
                        lastY = item.Bounds.Y;
                    }
                    row.CreateCell(col++).SetCellValue(item.Text);
                }
            }
            book.Write(stream, true);
        }
    }
}
