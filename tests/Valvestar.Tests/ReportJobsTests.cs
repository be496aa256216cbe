using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI;
using Xunit;

namespace Valvestar.Tests
{
    /// <summary>
    /// The report jobs of the Documentation menu as their option forms run them: the sizing
    /// reports of a project merged into one PDF, the one-page report, the product datasheet and
    /// the spare-parts report, each exported to PDF into the profile's projects folder.
    /// </summary>
    public class ReportJobsTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "valvestar-reports-" + Guid.NewGuid().ToString("N"));

        public ReportJobsTests()
        {
            Directory.CreateDirectory(_folder);
            Profile.CurrentProfile.Options.Paths.ProjectsPath = _folder;
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string SinglePdfText()
        {
            string[] files = Directory.GetFiles(_folder, "*.pdf");
            Assert.Single(files);
            return ReportTests.PdfText(File.ReadAllBytes(files[0]));
        }

        [Fact]
        public void SizingReportsOfAProjectAreMergedIntoOnePdf()
        {
            Sizing first = ReportTests.CreateGasSizing();
            Sizing second = ReportTests.CreateGasSizing();
            second.TagNo = "PSV-0815";
            first.ParentProject.Sizings.Add(second);
            string merged = Path.Combine(_folder, "project.pdf");

            // As FormReportOptions does for the AllPDFExport output: one file per checked sizing.
            ReportsInPDF pdfReport = new ReportsInPDF();
            pdfReport.PrepareForExportFiles();
            bool firstReport = true;
            foreach (Sizing sizing in first.ParentProject.Sizings)
            {
                Sizing.CurrentSizing = sizing;
                ReportParameters rp = new ReportParameters((int)Language.English, sizing, Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2],
                    ReportOutputTypes.AllPDFExport, new StringCollection(), null, false, false);
                rp.Filename = pdfReport.CreateNextFilename();
                rp.FirstPrintedReport = firstReport;
                ReportController.Initialize(rp);
                ReportController.PreviewReport();
                firstReport = false;
            }
            pdfReport.MergeFilesToSinglePDF(merged);
            pdfReport.FinishTempClean();

            byte[] pdf = File.ReadAllBytes(merged);
            string text = ReportTests.PdfText(pdf);
            Assert.True(text.IndexOf("PSV-4711") >= 0 && text.IndexOf("PSV-4711") < text.IndexOf("PSV-0815"), text);
            Assert.Equal(2 * PageCount(ReportTestsSinglePdf(first)), PageCount(pdf));
        }

        /// <summary>One sizing report of its own, to count the pages one report has.</summary>
        private byte[] ReportTestsSinglePdf(Sizing sizing)
        {
            string path = Path.Combine(_folder, "single.bin");
            Sizing.CurrentSizing = sizing;
            ReportParameters rp = new ReportParameters((int)Language.English, sizing, Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2],
                ReportOutputTypes.AllPDFExport, new StringCollection(), null, false, false);
            rp.Filename = path;
            ReportController.Initialize(rp);
            ReportController.PreviewReport();
            byte[] pdf = File.ReadAllBytes(path);
            File.Delete(path);
            return pdf;
        }

        private static int PageCount(byte[] pdf)
        {
            return Regex.Matches(System.Text.Encoding.GetEncoding(1252).GetString(pdf), @"/Type\s*/Page\b").Count;
        }

        [Fact]
        public void PresetProfileCopiedOnAFirstLaunchMakesItsProjectsFolder()
        {
            // The reports are saved in the profile's projects folder; on a first launch that folder is
            // only named (Profile.GetPathToProjects), so copying the presets has to make it.
            string projects = Path.Combine(_folder, "Valvestar", "Projects");
            Profile.CopyPresetProfile("API520.xml", projects);
            Assert.True(Directory.Exists(projects));
        }

        [Fact]
        public void OnePageReportPdfHoldsTheValveAndOrderData()
        {
            Sizing sizing = ReportTests.CreateGasSizing();
            Valve valve = sizing.Valves[0];

            OnePageReportController.Initialize(new OnePageReportParameters((int)Language.English, ReportOutputTypes.PDFExport, sizing.ParentProject, valve,
                Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2], false, false, OnePageReportTypes.Vertical)
                { OrderNo = "ORD-77", SerialNo = "", CustomizedNo = "", CustomerNo = "", PELVIRELOrderCode = OnePageReportController.GetValve_OrderCode(valve), Remark = "" });
            OnePageReportController.PreviewReport();

            string text = SinglePdfText();
            Assert.Contains("PSV-4711", text);
            Assert.Contains(valve.ArticleNumber, text);
            Assert.Contains("ORD-77", text);
        }

        [Fact]
        public void ProductDatasheetOfACatalogueValveFromTheValveFinder()
        {
            // As FormValveFinder's Product datasheet button does through FormProductDatasheetReportOptions:
            // a throw-away sizing without a project and a valve made from the catalogue row.
            ValveDataSet.ValveRow row = Valves.GetValves((int)Language.English).Valve[0];
            Sizing sizing = Sizing.Create(typeof(AD2000A2Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.AD2000A2);
            Valve valve = Valve.Create(row, sizing);
            Sizing.CurrentSizing = sizing;

            ProductDatasheetReportController.Initialize(new ProductDatasheetReportParameters((int)Language.English, ReportOutputTypes.PDFExport,
                sizing.ParentProject, valve, false, false) { OrderNo = "ORD-78", SerialNo = "", CustomizedNo = "", CustomerNo = "", PELVIRELOrderCode = "", Remark = "", ShowAllFocuses = true });
            ProductDatasheetReportController.PreviewReport();

            string text = SinglePdfText();
            Assert.Contains(valve.ArticleNumber, text);
            Assert.Contains("ORD-78", text);
        }

        [Fact]
        public void SparePartsReportPdfCountsTheProjectsValves()
        {
            Sizing sizing = ReportTests.CreateGasSizing();
            Project project = sizing.ParentProject;

            // As FormReportSparePartsOptions does on OK.
            Valve[] valves;
            SortedDictionary<string, int> valveStat = Project.GetStatByValveIdCount(project, out valves);
            SparePartsReportController.Initialize(new SparePartsReportParameters((int)Language.English, project, ReportOutputTypes.PDFExport, null, valveStat, valves));
            SparePartsReportController.PreviewReport();

            string text = SinglePdfText();
            Assert.Contains("Report test project", text);
            Assert.Contains("Part number", text);
        }

        [Fact]
        public void AllSizingsInOnePdfOverTheProjectsExistingPdfIsWritten()
        {
            typeof(FormMain).GetMethod("UpdatePresetProfiles", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            System.ComponentModel.BackgroundWorker worker = null;
            bool stuck = false;
            string path;
            using (var main = new FormMain())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            // A wait that pumps nothing never ends: after two minutes the report is cancelled, as its Cancel button does.
            using (new System.Threading.Timer(state => { stuck = true; if (worker != null) worker.CancelAsync(); }, null, 120000, Timeout.Infinite))
            {
                main.Show();
                Profile.CurrentProfile.Options.Paths.ProjectsPath = _folder;
                // The sizing is selected in the tree, so the report options check it.
                Sizing.CurrentSizing = ReportTests.CreateGasSizing();
                Project.CurrentProject = Sizing.CurrentSizing.ParentProject;
                path = ReportController.CreateProjectPDFReportPath(Project.CurrentProject);
                File.WriteAllText(path, "an earlier report");
                var clicked = new HashSet<Form>();
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        // OK on the options, Save on the save dialog's offered name, Yes to overwrite it.
                        Button button = form is FormReportOptions ? (Button)form.Controls.Find("buttonOK", true)[0]
                            : form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                        if (button == null)
                            form.DialogResult = DialogResult.Yes;
                        else if (clicked.Add(form))
                        {
                            if (form is FormReportOptions)
                            {
                                var output = (ComboBox)((Xceed.Grid.Cell)typeof(FormReportOptions).GetField("cellOutput", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).CellEditor;
                                output.SelectedIndex = output.Items.Cast<EnumInfo>().ToList().FindIndex(item => item.Equals(ReportOutputTypes.AllPDFExport.ToString()));
                                worker = (System.ComponentModel.BackgroundWorker)typeof(FormReportOptions).GetField("backgroundWorkerReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                            }
                            // Clicked after this tick: Mono ticks no timer again while its Tick runs.
                            form.BeginInvoke(new MethodInvoker(button.PerformClick));
                        }
                    }
                };
                timer.Start();
                // The save dialog opens over the form named FormMain: other tests' main windows are
                // kept out of that lookup meanwhile.
                List<Form> others = Application.OpenForms.OfType<FormMain>().Where(f => f != main).Cast<Form>().ToList();
                others.ForEach(f => f.Name = "");
                try
                {
                    // As Documentation > Report opens it.
                    typeof(FormMain).GetMethod("GenerateReport", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                finally
                {
                    others.ForEach(f => f.Name = "FormMain");
                }
            }
            Assert.False(stuck, "the report waited for its worker without end");
            Assert.Contains("PSV-4711", ReportTests.PdfText(File.ReadAllBytes(path)));
        }

        [Fact]
        public void SparePartForTwoOptionCodesOrForEitherOfTwoFitsAValveWithThem()
        {
            // The valve's codes sort as J24 K10 L44: K10 lies between the two the part needs.
            Assert.True(SpareParts.IsSparePartCorrect(new[] { "J24", "K10", "L44" }, "J24 L44"));
            Assert.True(SpareParts.IsSparePartCorrect(new[] { "J24" }, "J24/J25"));
        }
    }
}
