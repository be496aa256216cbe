// Stand-in for xlsgen (the COM spreadsheet engine, Interop.xlsgen), which is not available here.
// Only the members that XlsTemplateController uses. The work is handed on to NPOI (HSSF, .xls):
// the template is opened, cells, styles and pictures are read and written, and the workbook is
// saved to the output path on Close. Rows, columns, worksheets and shapes are 1-based as in xlsgen.
// Picture offsets are fractions of a cell; bottom/right offsets given to NewPictureInMemory count
// inwards from the end of the last covered cell.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace xlsgen
{
    public enum enumExcelTargetVersion { stExcel97To200X }
    public enum enumFormulaLanguage { stEnglish }
    public enum enumPictureType { stPng }
    public enum enumShapeType { stPicture = 1 }
    public enum enumStyleOption { stStaggered }

    public interface IXlsEngine
    {
        IXlsWorkbook Open(string templatePath, string outputPath);
    }

    public interface IXlsWorkbook
    {
        IXlsWorksheet AddWorksheet(string name);
        void Close();
        void FixExcelLocale();
        int IgnoreErrorNumberAsText { get; set; }
        IXlsWorksheetCollectionByIndex WorksheetByIndex { get; }
        int WorksheetCount { get; }
        enumExcelTargetVersion ExcelTargetVersion { get; set; }
        enumFormulaLanguage FormulaLanguage { get; set; }
        enumStyleOption StyleOption { get; set; }
    }

    public interface IXlsWorksheetCollectionByIndex
    {
        IXlsWorksheet this[int index] { get; }
    }

    public interface IXlsWorksheet
    {
        void Delete();
        void DuplicateFrom(IXlsWorksheet master);
        void NewPictureInMemory(byte[] buffer, enumPictureType type, int topCell, int leftColumn, int bottomCell, int rightColumn,
            double topOffset, double leftOffset, double bottomOffset, double rightOffset);
        IXlsShapes Shapes { get; }
        IXlsStyle get_StyleComposedFromLocation(int row, int col);
        IXlsLabels Label { get; }
        IXlsDimensions Dimensions { get; }
    }

    public interface IXlsLabels
    {
        string this[int row, int col] { get; set; }
    }

    public interface IXlsDimensions
    {
        int FirstRow { get; }
        int LastRow { get; }
        int FirstColumn { get; }
        int LastColumn { get; }
    }

    public interface IXlsShapes
    {
        int Count { get; }
        IXlsShape this[int index] { get; }
    }

    public interface IXlsShape
    {
        int Type { get; }
        int TopCell { get; }
        int LeftColumn { get; }
        int BottomCell { get; }
        int RightColumn { get; }
        double TopOffset { get; }
        double LeftOffset { get; }
        double BottomOffset { get; }
        double RightOffset { get; }
        string ExtractToFile();
        void Delete();
    }

    public interface IXlsStyle
    {
        void Apply();
        IXlsStyle Duplicate();
    }

    /// <summary>The engine: opens an .xls template; the result is written to outputPath on Close.</summary>
    public class XlsEngine : IXlsEngine
    {
        public IXlsWorkbook Open(string templatePath, string outputPath)
        {
            using (FileStream fs = File.OpenRead(templatePath))
                return new XlsWorkbook(new HSSFWorkbook(fs), outputPath);
        }
    }

    internal class XlsWorkbook : IXlsWorkbook, IXlsWorksheetCollectionByIndex
    {
        internal readonly HSSFWorkbook Book;
        private readonly string _outputPath;
        internal XlsStyle CurrentStyle;

        public XlsWorkbook(HSSFWorkbook book, string outputPath)
        {
            Book = book;
            _outputPath = outputPath;
        }

        public int IgnoreErrorNumberAsText { get; set; }
        public enumExcelTargetVersion ExcelTargetVersion { get; set; }
        public enumFormulaLanguage FormulaLanguage { get; set; }
        public enumStyleOption StyleOption { get; set; }

        // HSSF writes .xls (Excel 97-2003) only and keeps formulas in English, as asked for.
        public void FixExcelLocale() { }

        public int WorksheetCount
        {
            get { return Book.NumberOfSheets; }
        }

        public IXlsWorksheetCollectionByIndex WorksheetByIndex
        {
            get { return this; }
        }

        public IXlsWorksheet this[int index]
        {
            get { return new XlsWorksheet(this, (HSSFSheet)Book.GetSheetAt(index - 1)); }
        }

        public IXlsWorksheet AddWorksheet(string name)
        {
            return new XlsWorksheet(this, (HSSFSheet)Book.CreateSheet(name));
        }

        public void Close()
        {
            using (FileStream fs = File.Create(_outputPath))
                Book.Write(fs);
            Book.Close();
        }
    }

    internal class XlsWorksheet : IXlsWorksheet, IXlsLabels, IXlsDimensions, IXlsShapes
    {
        private readonly XlsWorkbook _book;
        internal HSSFSheet Sheet;

        public XlsWorksheet(XlsWorkbook book, HSSFSheet sheet)
        {
            _book = book;
            Sheet = sheet;
        }

        private int Index
        {
            get { return _book.Book.GetSheetIndex(Sheet); }
        }

        public void Delete()
        {
            _book.Book.RemoveSheetAt(Index);
        }

        /// <summary>Replaces this sheet by a copy of master (cells, styles, merged cells, pictures), keeping name and position.</summary>
        public void DuplicateFrom(IXlsWorksheet master)
        {
            HSSFSheet source = ((XlsWorksheet)master).Sheet;
            string name = Sheet.SheetName;
            int position = Index;
            HSSFSheet copy = (HSSFSheet)_book.Book.CloneSheet(_book.Book.GetSheetIndex(source));
            _book.Book.RemoveSheetAt(position);
            _book.Book.SetSheetName(_book.Book.GetSheetIndex(copy), name);
            _book.Book.SetSheetOrder(name, position);
            Sheet = copy;
        }

        public void NewPictureInMemory(byte[] buffer, enumPictureType type, int topCell, int leftColumn, int bottomCell, int rightColumn,
            double topOffset, double leftOffset, double bottomOffset, double rightOffset)
        {
            int picture = _book.Book.AddPicture(buffer, PictureType.PNG);
            HSSFClientAnchor anchor = new HSSFClientAnchor(
                (int)(leftOffset * 1023), (int)(topOffset * 255), (int)(-rightOffset * 1023), (int)(-bottomOffset * 255),
                leftColumn - 1, topCell - 1, rightColumn, bottomCell);
            anchor.AnchorType = AnchorType.MoveAndResize;
            Patriarch.CreatePicture(anchor, picture);
        }

        internal HSSFPatriarch Patriarch
        {
            get { return (HSSFPatriarch)(Sheet.DrawingPatriarch ?? Sheet.CreateDrawingPatriarch()); }
        }

        public IXlsShapes Shapes
        {
            get { return this; }
        }

        private IList<HSSFShape> ShapeList
        {
            get { return Sheet.DrawingPatriarch == null ? new List<HSSFShape>() : ((HSSFPatriarch)Sheet.DrawingPatriarch).Children; }
        }

        public int Count
        {
            get { return ShapeList.Count; }
        }

        public IXlsShape this[int index]
        {
            get { return new XlsShape(this, ShapeList[index - 1]); }
        }

        public IXlsStyle get_StyleComposedFromLocation(int row, int col)
        {
            ICell cell = GetCell(row, col, false);
            return new XlsStyle(_book, cell != null ? cell.CellStyle : _book.Book.GetCellStyleAt(0));
        }

        public IXlsLabels Label
        {
            get { return this; }
        }

        private ICell GetCell(int row, int col, bool create)
        {
            IRow r = Sheet.GetRow(row - 1);
            if (r == null)
            {
                if (!create)
                    return null;
                r = Sheet.CreateRow(row - 1);
            }
            ICell c = r.GetCell(col - 1);
            if (c == null && create)
                c = r.CreateCell(col - 1);
            return c;
        }

        public string this[int row, int col]
        {
            get
            {
                ICell cell = GetCell(row, col, false);
                return cell == null ? string.Empty : new DataFormatter().FormatCellValue(cell);
            }
            set
            {
                ICell cell = GetCell(row, col, true);
                cell.SetCellValue(value);
                if (_book.CurrentStyle != null)
                    cell.CellStyle = _book.CurrentStyle.Style;
            }
        }

        public IXlsDimensions Dimensions
        {
            get { return this; }
        }

        public int FirstRow
        {
            get { return Sheet.PhysicalNumberOfRows == 0 ? 0 : Sheet.FirstRowNum + 1; }
        }

        public int LastRow
        {
            get { return Sheet.PhysicalNumberOfRows == 0 ? 0 : Sheet.LastRowNum + 1; }
        }

        public int FirstColumn
        {
            get
            {
                int first = int.MaxValue;
                foreach (IRow r in Sheet)
                    if (r.FirstCellNum >= 0 && r.FirstCellNum < first)
                        first = r.FirstCellNum;
                return first == int.MaxValue ? 0 : first + 1;
            }
        }

        public int LastColumn
        {
            get
            {
                int last = 0;
                foreach (IRow r in Sheet)
                    if (r.LastCellNum > last)
                        last = r.LastCellNum;
                return last;
            }
        }
    }

    internal class XlsShape : IXlsShape
    {
        private readonly XlsWorksheet _sheet;
        private readonly HSSFShape _shape;

        public XlsShape(XlsWorksheet sheet, HSSFShape shape)
        {
            _sheet = sheet;
            _shape = shape;
        }

        private HSSFClientAnchor Anchor
        {
            get { return _shape.Anchor as HSSFClientAnchor ?? new HSSFClientAnchor(); }
        }

        public int Type
        {
            get { return _shape is HSSFPicture ? (int)enumShapeType.stPicture : 0; }
        }

        public int TopCell { get { return Anchor.Row1 + 1; } }
        public int LeftColumn { get { return Anchor.Col1 + 1; } }
        public int BottomCell { get { return Anchor.Row2 + 1; } }
        public int RightColumn { get { return Anchor.Col2 + 1; } }
        public double TopOffset { get { return Anchor.Dy1 / 255.0; } }
        public double LeftOffset { get { return Anchor.Dx1 / 1023.0; } }
        public double BottomOffset { get { return Anchor.Dy2 / 255.0; } }
        public double RightOffset { get { return Anchor.Dx2 / 1023.0; } }

        /// <summary>Writes the picture's data to a temporary file and returns its path.</summary>
        public string ExtractToFile()
        {
            IPictureData data = ((HSSFPicture)_shape).PictureData;
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "." + data.SuggestFileExtension());
            File.WriteAllBytes(path, data.Data);
            return path;
        }

        public void Delete()
        {
            _sheet.Patriarch.RemoveShape(_shape);
        }
    }

    internal class XlsStyle : IXlsStyle
    {
        private readonly XlsWorkbook _book;
        internal readonly ICellStyle Style;

        public XlsStyle(XlsWorkbook book, ICellStyle style)
        {
            _book = book;
            Style = style;
        }

        /// <summary>Makes this the style of the cells written from now on.</summary>
        public void Apply()
        {
            _book.CurrentStyle = this;
        }

        public IXlsStyle Duplicate()
        {
            return new XlsStyle(_book, Style);
        }
    }
}
