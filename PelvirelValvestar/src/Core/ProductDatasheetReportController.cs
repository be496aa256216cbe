/*
 * Builds a product datasheet report for a valve and then shows, prints or exports it, through
 * static members that forward to one private instance. Initialize sets the thread culture, creates
 * the report, wraps it in a proxy and binds the proxy to the report's "bindingSource" field.
 * PreviewReport then acts on that proxy's current report according to the requested output type.
 * CreateWebReport runs the same Initialize path for one valve and writes a PDF into memory. The
 * proxy is shared static state, so Initialize must run before PreviewReport or CreateReportPath,
 * both of which read ProxyReport.Parameters.
 */
using DevExpress.XtraPrinting;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;
using static Pelvirel.Valvestar.Core.Valves.Components;
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Configuration;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core
{
    public sealed class ProductDatasheetReportController
    {
        #region Singleton
        /// <summary>
        /// Created once when the type is initialised; the public static properties read and write
        /// this object's fields.
        /// </summary>
        private static readonly ProductDatasheetReportController _instance = new ProductDatasheetReportController();
        #endregion

        #region Constructors
        private ProductDatasheetReportController()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Set by Initialize and replaced on every call, so it stays null until the first call.
        /// </summary>
        private ProductDatasheetReportProxy _proxyReport;
        private PrintingSystem _printingSystem;
        /// <summary>
        /// Written only by FillAllPartLists, from the valve passed to it.
        /// </summary>
        private AccessoryList _accessories;
        private InspectionList _inspections;
        private CertificateList _certificates;
        private Valve _currentValve;

        private static ProductDatasheetReportController Instance
        {
            get { return _instance; }
        }

        public static ProductDatasheetReportProxy ProxyReport
        {
            get { return Instance._proxyReport; }
            set { Instance._proxyReport = value; }
        }

        public static PrintingSystem PrintingSystem
        {
            get { return Instance._printingSystem; }
            set { Instance._printingSystem = value; }
        }
        #endregion

        #region Methods
        public static void Initialize(ProductDatasheetReportParameters ProductDatasheetReportParameters)
        {
            // The culture applies to the whole current thread from here on, not only to the
            // report; the profile's separators override the language defaults, so a German culture
            // can still print 1,234.5 if the profile says so.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(ProductDatasheetReportParameters.Language);
            ci.NumberFormat.NumberDecimalSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberDecimalSeparator;
            ci.NumberFormat.NumberGroupSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberGroupSeparator;
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            //XtraReport
            ProductDatasheetReportParameters.Report = ProductDatasheetReportController.CreateReport();

            //ValveReport
            ProxyReport = new ProductDatasheetReportProxy(ProductDatasheetReportParameters);

            // Must follow the proxy assignment, because SetBindingSource reads
            // ProxyReport.CurrentReport.
            SetBindingSource("bindingSource", ProxyReport);
        }

        public static void PreviewReport()
        {
            ((Form)ProxyReport.CurrentReport.PrintingSystem.PreviewFormEx).Shown += PreviewForm_Shown;

            switch (Profile.CurrentProfile.Configuration.PaperSize)
            {
                // Only A4 and Letter are mapped; any other profile value leaves the report's paper
                // kind unchanged.
                case ReportPaperSize.A4: ProxyReport.CurrentReport.PaperKind = System.Drawing.Printing.PaperKind.A4; break;
                case ReportPaperSize.Letter: ProxyReport.CurrentReport.PaperKind = System.Drawing.Printing.PaperKind.Letter; break;
            }


            string path;
            // Output types not listed here fall through and produce nothing.
            switch (ProxyReport.Parameters.ReportOutputType)
            {
                case ReportOutputTypes.Preview: ProxyReport.CurrentReport.ShowPreviewDialog(); break;
                case ReportOutputTypes.Printer: ProxyReport.CurrentReport.PrintDialog(); break;
                case ReportOutputTypes.PDFExport:
                case ReportOutputTypes.AllPDFExport:
                    path = ProductDatasheetReportController.CreateReportPath(ProxyReport.CurrentValve);
                    // The dialog may change the path through ref, and the export runs only when it
                    // returns true.
                    if (ReportSaveDialogController.ShowSaveDialog("pdf", "Reports.PDFFilter", ref path, true))
                    {
                        // MinimizeExportSize selects the lowest JPEG quality for embedded images,
                        // otherwise the highest.
                        ProxyReport.CurrentReport.ExportOptions.Pdf.ImageQuality = (ProxyReport.Parameters.MinimizeExportSize ? PdfJpegImageQuality.Lowest : PdfJpegImageQuality.Highest);
                        ProxyReport.CurrentReport.ExportToPdf(path);
                    }
                    break;
                case ReportOutputTypes.XLSExport:
                    path = ProductDatasheetReportController.CreateReportPath(ProxyReport.CurrentValve);
                    if (ReportSaveDialogController.ShowSaveDialog("xls", "Reports.ExcelFilter", ref path, true))
                    {
                        ProxyReport.CurrentReport.ExportOptions.Xls.UseNativeFormat = true;
                        ProxyReport.CurrentReport.ExportToXls(path);
                        // Only the XLS branch opens the file after exporting it.
                        Utils.StartProcess(path);
                    }
                    break;
            }
        }

        /// <summary>
        /// Finds the field by name on the report's runtime type; returns null when the field is
        /// missing or holds null, and in both cases no data source is set.
        /// </summary>
        private static BindingSource SetBindingSource(string bindingSourceName, object dataSource)
        {
            BindingSource bindingSource = null;
            System.Reflection.FieldInfo fieldInfo = ProxyReport.CurrentReport.GetType().GetField(bindingSourceName);
            if (fieldInfo != null)
            {
                bindingSource = (BindingSource)fieldInfo.GetValue(ProxyReport.CurrentReport);
                if (bindingSource != null)
                {
                    bindingSource.DataSource = dataSource;
                }
            }
            return bindingSource;
        }

        private static void PreviewForm_Shown(object sender, EventArgs e)
        {
            Core.DAL.Drawings.Drawings.UnLoadAllDrawings();
        }

        #region CreateReportPath

        public static DevExpress.XtraReports.UI.XtraReport CreateReport()
        {
            // A new report object is returned on every call.
            return new ReportProductDatasheet();
        }

        public static string CreateReportPath(Valve valve)
        {
            //Dateiname mit gültigen Zeichen abspeichern
            char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
            // For example, sizing text "S1/2 " and article number "A:7" give "S1/2 A:7".
            string fileName = valve.ParentSizing.ToString().Trim() + " " + valve.ArticleNumber;

            int curIndex = fileName.IndexOfAny(invalidChars);
            while (curIndex >= 0)
            {
                // Replace swaps every occurrence of the found character, and the search resumes at
                // the same index; "S1/2 A:7" becomes "S1_2 A_7".
                fileName = fileName.Replace(fileName[curIndex], '_');
                curIndex = fileName.IndexOfAny(invalidChars, curIndex);
            }

            // Both PDF types get a .pdf name in the profile's projects folder, XLS gets .xls; any
            // other type returns the bare name with no folder or extension.
            if (ProxyReport.Parameters.ReportOutputType == ReportOutputTypes.PDFExport || ProxyReport.Parameters.ReportOutputType == ReportOutputTypes.AllPDFExport)
            {
                fileName = System.IO.Path.Combine(Profile.CurrentProfile.Options.Paths.ProjectsPath, fileName + ".pdf");
            }
            else if (ProxyReport.Parameters.ReportOutputType == ReportOutputTypes.XLSExport)
            {
                fileName = System.IO.Path.Combine(Profile.CurrentProfile.Options.Paths.ProjectsPath, fileName + ".xls");
            }

            return fileName;
        }
        #endregion
                
        #region FillAllPartLists
        private static void FillAllPartLists(Valve _valve)
        {
            // Records the valve and its accessory, certificate and inspection lists in the
            // instance fields.
            ProductDatasheetReportController.Instance._currentValve = _valve;
            ProductDatasheetReportController.Instance._accessories = _valve.Components.Accessories;
            ProductDatasheetReportController.Instance._certificates = _valve.Components.Certificates;
            ProductDatasheetReportController.Instance._inspections = _valve.Components.Inspections;
        } 
        #endregion

        #region CreateWebReport
        /// <summary>
        /// True only while CreateWebReport is running, cleared on both success and failure.
        /// </summary>
        public static bool IsWebReportInProcess = false;
        public static MemoryStream CreateWebReport(Valve valve, Language language, bool minimizeFileSize, bool useSectDrawing)
        {
            // Blocks until other report creations finish before this one starts.
            ReportCreationSemaphore.WaitForReportsFinish();
            MemoryStream datasheetStream = new MemoryStream();
            try
            {
                IsWebReportInProcess = true;
                Project currentProject = valve.ParentSizing.ParentProject;
                // Without a parent project nothing is exported and the caller receives an empty
                // stream.
                if (currentProject != null)
                {
                    // The valve's sizing becomes the global current sizing before the parameters
                    // are built.
                    Sizing.CurrentSizing = valve.ParentSizing;

                    var reportParameters =
                        new ProductDatasheetReportParameters((int)language,
                                        ReportOutputTypes.PDFExport, currentProject, valve, minimizeFileSize, useSectDrawing);

                    Initialize(reportParameters);
                    // Set here directly because this path exports without going through
                    // PreviewReport.
                    ProxyReport.CurrentReport.ExportOptions.Pdf.ImageQuality = (minimizeFileSize ? PdfJpegImageQuality.Lowest : PdfJpegImageQuality.Highest);
                    ProxyReport.CurrentReport.ExportToPdf(datasheetStream);
                }
            }
            catch (Exception)
            {
                IsWebReportInProcess = false;
                // On failure the stream is disposed and the caller receives only the exception.
                datasheetStream.Dispose();
                throw;
            }
            // Reset after the try block on the success path; the catch block clears it before
            // rethrowing.
            IsWebReportInProcess = false;
            // On success the caller owns the stream and must dispose it.
            return datasheetStream;
        }
        #endregion

        #endregion
    }
}
