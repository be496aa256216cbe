/*
 * Builds one AD 2000-A2 gas sizing and has the program's report controllers write it out, then
 * reads the output back to check the values. ReportController renders a PDF, and PdfText pulls the
 * shown strings out of its content streams. XlsTemplateController fills an .xls template, and NPOI
 * reads its cells back. Two tests write a one-cell template of their own through
 * OneCellTemplateParameters: one holds a project token that fills, the other a valve token that
 * cannot. Each output goes to a temp file named with a fresh GUID and is deleted in a finally
 * block, so repeated runs do not collide.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Reports.XlsTemplate;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Xunit;

namespace Valvestar.Tests
{
    /// <summary>
    /// Reports made by the program's own controllers from a gas sizing with one catalogue valve:
    /// the sizing report as PDF and the Excel template report from the shipped master template.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// The template tests read the project through sizing.ParentProject, which is why the
        /// sizing is put into a project here. The valve is the first row of the English catalogue,
        /// so the asserts read its article number from the valve rather than from a literal.
        /// </summary>
        internal static Sizing CreateGasSizing()
        {
            Profile profile = Profile.CurrentProfile;
            // Created for MediumType.Gas, so the medium is a Gas and the cast below holds.
            Sizing sizing = Sizing.Create(typeof(AD2000A2Sizing), MediumType.Gas, profile, UnitsByStandard.AD2000A2);
            sizing.TagNo = "PSV-4711";
            Gas gas = (Gas)sizing.Medium;
            gas.Name = "Air";
            gas.Molarmass1 = new MolarMass(28.96, MolarMassUnit.kg_kmol);
            gas.k1 = new ItemWithoutUnit(1.4);
            sizing.ServiceCondition.SetPressure = new Pressure(10, PressureUnit.bar_g);
            sizing.ServiceCondition.Temperature = new Temperature(20, TemperatureUnit.C);
            sizing.ServiceCondition.RequiredMassFlow = new MassFlow(1234, MassFlowUnit.kg_h);

            Project project = new Project(true);
            project.Name = "Report test project";
            project.Sizings.Add(sizing);

            // Language.English is passed as an int because GetValves takes a language code.
            ValveDataSet valves = Valves.GetValves((int)Language.English);
            sizing.Valves.Add(Valve.Create(valves.Valve[0], sizing));
            return sizing;
        }

        [Fact]
        public void SizingReportPdfHoldsTheSizingValues()
        {
            Sizing sizing = CreateGasSizing();
            // A fresh GUID in the name keeps concurrent or repeated runs from writing the same
            // file.
            string path = Path.Combine(Path.GetTempPath(), "valvestar-report-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                // The sizing is passed in the parameters and is also set as the static
                // CurrentSizing before Initialize; it stays set after the test.
                Sizing.CurrentSizing = sizing;
                // With AllPDFExport and Filename set, PreviewReport writes the PDF to path, which
                // the asserts then read back.
                ReportParameters parameters = new ReportParameters((int)Language.English, sizing, Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2],
                    ReportOutputTypes.AllPDFExport, new StringCollection(), null, false, false);
                parameters.Filename = path;
                ReportController.Initialize(parameters);
                ReportController.PreviewReport();

                // PdfText returns one line per Tj string, so each Contains below must match a
                // value shown within a single text run.
                string text = PdfText(File.ReadAllBytes(path));
                Assert.Contains("PSV-4711", text);
                Assert.Contains("Report test project", text);
                Assert.Contains("Air", text);
                Assert.Contains(sizing.Valves[0].ArticleNumber, text);
                // 1234 kg/h as the profile's number format groups it.
                Assert.Contains("1" + Profile.CurrentProfile.Options.NumberFormat.NumberGroupSeparator + "234", text);
            }
            finally
            {
                // Runs even when an assert fails; File.Delete does not throw if the report was
                // never written.
                File.Delete(path);
            }
        }

        [Fact]
        public void ExcelTemplateReportHoldsTheValveValues()
        {
            Sizing sizing = CreateGasSizing();
            // The profile names the shipped template with a Windows path (Templates\MasterTemplate.xls),
            // which Mono finds only under MONO_IOMAP=all; the test names the same file directly
            // (in the output folder, not in xunit's shadow copy).
            string template = Path.Combine(Path.GetDirectoryName(typeof(ReportTests).Assembly.Location), "Templates", "MasterTemplate.xls");
            string result = Path.Combine(Path.GetTempPath(), "valvestar-template-" + Guid.NewGuid().ToString("N") + ".xls");
            // The units are the profile's AD2000A2 set, the same set the PDF test reports in.
            XlsTemplateReportParameters parameters = new XlsTemplateReportParameters(new[] { sizing.Valves[0] }, sizing.ParentProject, (int)Language.English,
                template, result, Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2], "AD2000A2", false);
            try
            {
                new XlsTemplateController().GenerateXlsFileReport(parameters);

                StringBuilder cells = new StringBuilder();
                using (FileStream fs = File.OpenRead(parameters.XlsResultFilePath))
                {
                    // With one valve, the filled workbook keeps exactly one sheet.
                    HSSFWorkbook book = new HSSFWorkbook(fs);
                    Assert.Equal(1, book.NumberOfSheets);
                    // Each cell's text is followed by '|', so the asserts below that wrap a value
                    // in bars match a whole cell, not part of a longer one.
                    foreach (IRow row in book.GetSheetAt(0))
                        foreach (ICell cell in row)
                            cells.Append(cell.ToString()).Append('|');
                }
                string text = cells.ToString();
                Assert.Contains("|PSV-4711|", text);
                Assert.Contains("|Report test project|", text);
                Assert.Contains("|" + sizing.Valves[0].ArticleNumber + "|", text);
                // No unfilled $Valve token may remain in any cell.
                Assert.DoesNotContain("$Valve", text);
            }
            finally
            {
                // Falls back to the chosen temp name if the controller left XlsResultFilePath
                // null.
                File.Delete(parameters.XlsResultFilePath ?? result);
            }
        }

        /// <summary>The texts of the PDF's content streams (Flate streams are inflated after their 2-byte zlib header).</summary>
        internal static string PdfText(byte[] pdf)
        {
            // Code page 1252 is single-byte, one char per byte, so match indexes in raw are also
            // byte offsets into pdf.
            string raw = Encoding.GetEncoding(1252).GetString(pdf);
            StringBuilder text = new StringBuilder();
            // Matches each stream dictionary that holds no '>' (so no nested dictionary), followed
            // by the stream keyword and a line feed.
            foreach (Match m in Regex.Matches(raw, @"<<([^>]*)>>\s*stream\n"))
            {
                // The stream data starts right after the matched line feed.
                int start = m.Index + m.Length;
                // The byte count comes from the dictionary's /Length entry and sizes the copy out
                // of pdf.
                int length = int.Parse(Regex.Match(m.Groups[1].Value, @"/Length (\d+)").Groups[1].Value);
                byte[] data = new byte[length];
                Array.Copy(pdf, start, data, 0, length);
                if (m.Groups[1].Value.Contains("/FlateDecode"))
                {
                    // DeflateStream reads raw deflate data, so the two zlib header bytes are
                    // skipped by starting the MemoryStream at offset 2 with length - 2 bytes.
                    using (DeflateStream inflate = new DeflateStream(new MemoryStream(data, 2, length - 2), CompressionMode.Decompress))
                    using (MemoryStream plain = new MemoryStream())
                    {
                        inflate.CopyTo(plain);
                        data = plain.ToArray();
                    }
                }
                // '.' stops at line ends, so each line such as (PSV-4711) Tj yields PSV-4711; the
                // captured strings are kept as written, escapes included.
                foreach (Match t in Regex.Matches(Encoding.GetEncoding(1252).GetString(data), @"\((.*)\) Tj"))
                    text.Append(t.Groups[1].Value).Append('\n');
            }
            return text.ToString();
        }

        [Fact]
        public void ExcelTemplateWithOnlyProjectTokensMakesOneSheet()
        {
            // A template holding only a project token, with no valve token in it.
            XlsTemplateReportParameters parameters = OneCellTemplateParameters("$ProjectName");
            string result = parameters.XlsResultFilePath;
            try
            {
                new XlsTemplateController().GenerateXlsFileReport(parameters);

                using (FileStream fs = File.OpenRead(parameters.XlsResultFilePath))
                {
                    HSSFWorkbook book = new HSSFWorkbook(fs);
                    Assert.Equal(1, book.NumberOfSheets);
                    // A1 is replaced in place by the project's name.
                    Assert.Equal("Report test project", book.GetSheetAt(0).GetRow(0).GetCell(0).ToString());
                }
            }
            finally
            {
                // This template is a temp file written by OneCellTemplateParameters, so it is
                // deleted too.
                File.Delete(parameters.XlsTemplateFilePath);
                File.Delete(parameters.XlsResultFilePath ?? result);
            }
        }

        [Fact]
        public void ExcelTemplateThatFailsToFillLeavesNoReport()
        {
            // A valve token that names no value cannot be filled.
            XlsTemplateReportParameters parameters = OneCellTemplateParameters("$Valve[1]");
            // Saved before the call, because the controller replaces parameters.XlsResultFilePath
            // when filling fails.
            string result = parameters.XlsResultFilePath;
            try
            {
                new XlsTemplateController().GenerateXlsFileReport(parameters);

                // An empty path tells the caller that no report was made, and no file may be left
                // at the requested name.
                Assert.Equal(string.Empty, parameters.XlsResultFilePath);
                Assert.False(File.Exists(result));
            }
            finally
            {
                File.Delete(parameters.XlsTemplateFilePath);
                File.Delete(result);
            }
        }

        // A template whose first sheet holds one cell, and the parameters that fill it for a gas sizing's valve.
        static XlsTemplateReportParameters OneCellTemplateParameters(string cell)
        {
            Sizing sizing = CreateGasSizing();
            // Template and result each get their own GUID name in the temp folder.
            string template = Path.Combine(Path.GetTempPath(), "valvestar-master-" + Guid.NewGuid().ToString("N") + ".xls");
            string result = Path.Combine(Path.GetTempPath(), "valvestar-template-" + Guid.NewGuid().ToString("N") + ".xls");
            HSSFWorkbook master = new HSSFWorkbook();
            // One sheet named Sheet1, with the given text as the string value of A1.
            master.CreateSheet("Sheet1").CreateRow(0).CreateCell(0).SetCellValue(cell);
            using (FileStream fs = File.Create(template))
                master.Write(fs);
            // Same parameters as the master-template test except for the template path.
            return new XlsTemplateReportParameters(new[] { sizing.Valves[0] }, sizing.ParentProject, (int)Language.English,
                template, result, Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2], "AD2000A2", false);
        }
    }
}
