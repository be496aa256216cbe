/*
 * Builds one-page valve reports with DevExpress XtraReports and sends them to preview, a printer,
 * PDF or Excel files, or an in-memory PDF stream for web callers. All state lives in one private
 * instance behind static properties. Initialize sets the thread culture, creates the report, wraps
 * it in the proxy and binds the proxy to the report's bindingSource field; PreviewReport,
 * CreateReportPath and the export branches then read that shared proxy. CreateWebReport waits on
 * the report-creation semaphore and runs the same Initialize path to fill a memory stream. A
 * second group of private properties builds code strings from a valve's connections, accessories,
 * inspections and certificates, which FillAllPartLists must store in the shared instance first.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Pelvirel.Valvestar.Core.Valves;
using static Pelvirel.Valvestar.Core.Valves.Components;
using System.IO;
using System.Drawing.Printing;
using System.Threading;
using System.Reflection;
using System.Globalization;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// OnePageReportController is a singleton class,
    /// observing Valvestar reporting services,
    /// controlling reports creation and operating
    /// report instances over them.
    /// </summary>
    public sealed class OnePageReportController
    {
        #region Internal members

        /// <summary>
        /// Created once when the type is initialized, and the private constructor allows no other
        /// instance, so every static property below reads and writes these same fields.
        /// </summary>
        static readonly OnePageReportController _instance = new OnePageReportController();
        /// <summary>
        /// Set by Initialize and read by every reporting method; it keeps the last report until the
        /// next Initialize replaces it.
        /// </summary>
        private OnePageReportProxy _proxyReport;
        private PrintingSystem _printingSystem;
        /// <summary>
        /// These four fields are filled together by FillAllPartLists and read by the Valve_*
        /// properties; they hold whatever valve was passed in last.
        /// </summary>
        private AccessoryList _accessories;
        private InspectionList _inspections;
        private CertificateList _certificates;
        private Valve _currentValve;
        /// <summary>
        /// Public and static, so code on any thread can read it while CreateWebReport is running.
        /// </summary>
        public static bool IsWebReportInProcess = false;
        
        #endregion

        #region Constructors

        private OnePageReportController()
        {

        }

        #endregion


        /// <summary>
        /// Singleton pattern instantiation.
        /// </summary>
        private static OnePageReportController Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Read or write access to Valvestar reporting proxy.
        /// </summary>
        public static OnePageReportProxy ProxyReport
        {
            get
            {
                return Instance._proxyReport;
            }
            set
            {
                Instance._proxyReport = value;
            }
        }

        /// <summary>
        /// Read or write access to Printing System.
        /// </summary>
        public static PrintingSystem PrintingSystem
        {
            get
            {
                return Instance._printingSystem;
            }
            set
            {
                Instance._printingSystem = value;
            }
        }

        /// <summary>
        /// Initialize report controller. Use this method to create a report and assign
        /// a report value object.
        /// </summary>
        /// <param name="OnePageReportParameters">Report parameters.</param>
        public static void Initialize(OnePageReportParameters OnePageReportParameters)
        {
            // If CultureInfo does not recognize the language value, this throws before the thread
            // culture or the proxy has changed.
            CultureInfo customCulture = new CultureInfo(OnePageReportParameters.Language);
            //Number format unification
            customCulture.NumberFormat.NumberDecimalSeparator = Profiles.Profile.CurrentProfile.Options.NumberFormat.NumberDecimalSeparator;
            // The profile's separators override the language's defaults, so a culture that
            // normally writes 1.234,5 prints 1,234.5 if the profile sets '.' as decimal and ',' as
            // group separator.
            customCulture.NumberFormat.NumberGroupSeparator = Profiles.Profile.CurrentProfile.Options.NumberFormat.NumberGroupSeparator;
            // Only the calling thread changes, and nothing restores the old culture, so later
            // formatting on this thread keeps it.
            Thread.CurrentThread.CurrentCulture = customCulture;
            Thread.CurrentThread.CurrentUICulture = customCulture;
            // The report is created after the culture is set and before the proxy, because the
            // proxy is built from these parameters and needs Report filled in.
            OnePageReportParameters.Report = CreateReport(OnePageReportParameters.ReportType);
            ProxyReport = new OnePageReportProxy(OnePageReportParameters);
            // Must follow the ProxyReport assignment, since SetBindingSource reaches the report
            // through ProxyReport; the proxy itself becomes the data source.
            SetBindingSource("bindingSource", ProxyReport);
        }
        
        /// <summary>
        /// Preview created report a standard Print Preview form.
        /// </summary>
        public static void PreviewReport()
        {
            ((Form)ProxyReport.CurrentReport.PrintingSystem.PreviewFormEx).FormClosed += new FormClosedEventHandler(PreviewForm_FormClosed);

            // Any paper size other than A4 or Letter leaves the report's PaperKind as it was
            // designed.
            switch (Profiles.Profile.CurrentProfile.Configuration.PaperSize)
            { 
                case ReportPaperSize.A4:
                    ProxyReport.CurrentReport.PaperKind = PaperKind.A4;
                    break;
                case ReportPaperSize.Letter:
                    ProxyReport.CurrentReport.PaperKind = PaperKind.Letter;
                    break;
            }

            // Output types with no case below fall to default and produce nothing.
            switch (ProxyReport.Parameters.ReportOutputType)
            {
                default:
                    break;
                        
                //Preview report
                case ReportOutputTypes.Preview:
                    ProxyReport.CurrentReport.ShowPreviewDialog();
                    break;

                //Print report
                case ReportOutputTypes.Printer:
                    ProxyReport.CurrentReport.PrintDialog();
                    break;

                //Export report to PDF
                case ReportOutputTypes.PDFExport:
                case ReportOutputTypes.AllPDFExport:
                    {
                        // The dialog gets this suggested path by ref and may change it; export
                        // runs only when the dialog returns true.
                        string pdfPath = CreateReportPath(ProxyReport.CurrentValve);
                        if (ReportSaveDialogController.ShowSaveDialog("pdf", "Reports.PDFFilter", ref pdfPath, true))
                        {
                            // With MinimizeExportSize true images are stored at the lowest JPEG
                            // quality, with false at the highest.
                            PdfJpegImageQuality imageQuality = ProxyReport.Parameters.MinimizeExportSize ? 
                                PdfJpegImageQuality.Lowest : 
                                PdfJpegImageQuality.Highest;

                            PdfExportOptions pdfExportOptions = new PdfExportOptions();
                            pdfExportOptions.Compressed = true;
                            pdfExportOptions.ImageQuality = imageQuality;
                            pdfExportOptions.NeverEmbeddedFonts = "Tahoma";
                            pdfExportOptions.DocumentOptions.Application = Utils.GetAppProductLine();
                            pdfExportOptions.DocumentOptions.Author = "PELVIREL GmbH & Co. KG";

                            ExportOptions exportOptions = ProxyReport.CurrentReport.ExportOptions;

                            // Copying the options onto the report's own export options keeps them
                            // equal to the ones passed to this export.
                            exportOptions.Pdf.Assign(pdfExportOptions);
                            
                            ProxyReport.CurrentReport.ExportToPdf(pdfPath, pdfExportOptions);
                        }
                    }
                    break;

                //Export report to Excel
                case ReportOutputTypes.XLSExport:
                    {
                        string xlsPath = CreateReportPath(ProxyReport.CurrentValve);
                        if (ReportSaveDialogController.ShowSaveDialog("xls", "Reports.ExcelFilter", ref xlsPath, true))
                        {
                            
                            ExportOptions exportOptions = ProxyReport.CurrentReport.ExportOptions;

                            exportOptions.Xls.UseNativeFormat = true;
                            ProxyReport.CurrentReport.ExportToXls(xlsPath);
                            // The saved Excel file is handed to Utils.StartProcess; the PDF branch
                            // does no such step.
                            Utils.StartProcess(xlsPath);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets BindingSource object to fit a data.
        /// </summary>
        /// <param name="bindingSourceName">BindingSource name.</param>
        /// <param name="dataSource">Data source to set.</param>
        /// <returns>Changed BindingSource object.</returns>
        private static BindingSource SetBindingSource(string bindingSourceName, object dataSource)
        {
            BindingSource bindingSource = null;

            // GetField without binding flags finds only public fields, so a missing or non-public
            // field makes this return null without binding anything.
            FieldInfo field = ProxyReport.CurrentReport.GetType().GetField(bindingSourceName);
            if (field != null)
            {
                // The cast throws InvalidCastException if the field holds something other than a
                // BindingSource.
                bindingSource = (BindingSource)field.GetValue(ProxyReport.CurrentReport);
                if (bindingSource != null)
                {
                    bindingSource.DataSource = dataSource;
                }
            }

            return bindingSource;
        }

        
        /// <summary>
        /// Unloads all drawings and releases the current valve once the preview form closes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs that contains the event data.</param>
        private static void PreviewForm_FormClosed(object sender, EventArgs e)
        {
            // This runs when the preview form closes, so a regeneration in the open preview still
            // finds the current valve and drawings.
            DAL.Drawings.Drawings.UnLoadAllDrawings();
            ProxyReport.CurrentValve = null;
        }

        /// <summary>
        /// Creates report by report type.
        /// </summary>
        /// <param name="reportType">Report type.</param>
        /// <returns>Report instance.</returns>
        public static DevExpress.XtraReports.UI.XtraReport CreateReport(OnePageReportTypes reportType)
        {
            DevExpress.XtraReports.UI.XtraReport xtraReport = null;

            // Any other report type leaves xtraReport null, and the caller gets null back.
            switch (reportType)
            {
                case OnePageReportTypes.Vertical:
                    xtraReport = new Report1PageVertical(); 
                    break;

                case OnePageReportTypes.Horizontal:
                    xtraReport = new Report1PageHorizontal(); 
                    break;
            }

            return xtraReport;
        }

        /// <summary>
        /// Compute report file path from valve and its data.
        /// </summary>
        /// <returns>File path.</returns>
        public static string CreateReportPath(Valve valve)
        {
            char[] invalidPathChars = Path.GetInvalidFileNameChars();
            // For a project shown as "Plant A/B" and article number "123" this gives "Plant A/B
            // 123", which the loop turns into "Plant A_B 123".
            string filePath = valve.ParentSizing.ParentProject.ToString().Trim() + " " + valve.ArticleNumber;

            int index = filePath.IndexOfAny(invalidPathChars);
            // Replace swaps every occurrence of the found character at once, so the search can
            // resume at the same index; the loop ends when no invalid character is left.
            while (index >= 0)
            {
                filePath = filePath.Replace(filePath[index], '_');
                index = filePath.IndexOfAny(invalidPathChars, index);
            }


            // Reads ProxyReport.Parameters, so Initialize must have run first; for Preview and
            // Printer the bare name comes back with no folder or extension.
            if (ProxyReport.Parameters.ReportOutputType == ReportOutputTypes.PDFExport ||
                ProxyReport.Parameters.ReportOutputType == ReportOutputTypes.AllPDFExport)
            {
                // Example: the name above becomes "Plant A_B 123.pdf" inside the profile's
                // projects folder.
                filePath = Path.Combine(Profiles.Profile.CurrentProfile.Options.Paths.ProjectsPath, filePath + ".pdf");
            }
            else if (ProxyReport.Parameters.ReportOutputType == ReportOutputTypes.XLSExport)
            {
                filePath = Path.Combine(Profiles.Profile.CurrentProfile.Options.Paths.ProjectsPath, filePath + ".xls");
            }

            return filePath;
        }

        /*WEB REPORT*/

        public static MemoryStream CreateWebReport(Valve valve, Language language, UnitsByStandard preset, bool resetUnits, 
            OnePageReportTypes reportType,
            string orderNo, string serialNo, string customizedNo, string customerNo, string orderCode, string remark)
        {
            // Waits for other report creation to finish before this method changes the shared
            // static state.
            ReportCreationSemaphore.WaitForReportsFinish();

            // If the valve's project is null, nothing is written and the caller gets this stream
            // back empty.
            MemoryStream stream = new MemoryStream();

            try
            {
                // This flag is static and shared by all threads. It is cleared after the try, or in
                // the catch before the error is rethrown, so it goes back to false even when creation fails.
                IsWebReportInProcess = true;

                Projects.Project proj = valve.ParentSizing.ParentProject;
                if (proj != null)
                {
                    // reporType is the output type and is always PDF here; the reportType
                    // parameter chooses the page layout.
                    ReportOutputTypes reporType = ReportOutputTypes.PDFExport;
                    CreateReport(reportType);
                    // Sets the global current sizing to the valve's own sizing before the
                    // parameters are built.
                    Sizings.Sizing.CurrentSizing = valve.ParentSizing;
                    Initialize(new OnePageReportParameters((int)language, reporType, proj, valve,
                        Profiles.Profile.CurrentProfile.Options.UnitsInfo[preset], resetUnits, false, reportType)
                    {
                        OrderNo = orderNo,
                        SerialNo = serialNo,
                        CustomizedNo = customizedNo,
                        CustomerNo = customerNo,
                        PELVIRELOrderCode = orderCode,
                        Remark = remark
                    }
                     );
                    // The quality is set on the report's export options, which ExportToPdf(stream)
                    // below uses, matching the choice PreviewReport makes.
                    ProxyReport.CurrentReport.ExportOptions.Pdf.ImageQuality = ProxyReport.Parameters.MinimizeExportSize ?
                                PdfJpegImageQuality.Lowest :
                                PdfJpegImageQuality.Highest;
                    ProxyReport.CurrentReport.ExportToPdf(stream);
                }
            }
            catch
            {
                IsWebReportInProcess = false;
                throw;
            }

            // Reached only when creation succeeded; the catch has already cleared the flag on
            // failure.
            IsWebReportInProcess = false;
            
            return stream;
        }

        private static string Valve_AllAccessories
        {
            get
            {
                // Codes of selected accessories are joined with no separator in list order; a null
                // list or no selection gives an empty string.
                string sRes = "";
                if (Instance._accessories != null)
                {
                    foreach (Accessory a in Instance._accessories)
                    {
                        if (a != null && a.Selected)
                            sRes += a.Code;
                    }
                }
                return sRes;
            }
        }

        private static string Valve_AllDocumentation
        {
            get
            {
                // Inspection codes come first and certificate codes after them, each joined with
                // no separator.
                string sRes = "";
                if (Instance._inspections != null)
                {
                    foreach (Inspection i in Instance._inspections)
                    {
                        if (i != null && i.Selected)
                            sRes += i.Code;
                    }
                }

                if (Instance._certificates != null)
                {
                    foreach (Certificate c in Instance._certificates)
                    {
                        if (c != null && c.Selected)
                            sRes += c.Code;
                    }
                }

                return sRes;
            }
        }

        /// <summary>
        /// Gets Code and Medium type.
        /// </summary>
        private static  string Valve_CodeAndMedium
        {
            get
            {
                string strRes = "";

                // A valve that is both ASME and VdTUV gives "3", ASME alone "1", anything else
                // "2", including VdTUV without ASME.
                if (Instance._currentValve.IsASME && Instance._currentValve.IsVdTUV)
                    strRes = "3";
                else if (Instance._currentValve.IsASME)
                    strRes = "1";
                else
                    strRes = "2";

                strRes += ".";

                // Gas adds "1", Liquid "2", and any other medium "3", so an ASME-only valve with a
                // liquid medium gives "1.2".
                if (Instance._currentValve.ParentSizing.MediumType == MediumType.Gas)
                    strRes += "1";
                else if (Instance._currentValve.ParentSizing.MediumType == MediumType.Liquid)
                    strRes += "2";
                else
                    strRes += "3";

                return strRes;
            }
        }

        /// <summary>
        /// Gets Order Code.
        /// </summary>
        private static string Valve_OrderCode
        {
            get
            {
                // Reads the valve stored by FillAllPartLists; with none stored this throws
                // NullReferenceException.
                return Instance._currentValve.OrderCode;
            }
        }

        /// <summary>
        /// Gets Option code section.
        /// </summary>
        private static string Valve_OptionCode
        {
            get
            {
                string strRes = "";

                // Null connections are skipped, so the result is inlet code, outlet code,
                // accessory codes and documentation codes, in that order.
                if (Instance._currentValve.InletConnection != null)
                    strRes += Instance._currentValve.InletConnection.CodeInlet;
                if (Instance._currentValve.OutletConnection != null)
                    strRes += Instance._currentValve.OutletConnection.CodeOutlet;

                strRes += Valve_AllAccessories;
                strRes += Valve_AllDocumentation;

                return strRes;
            }
        }

        private static void FillAllPartLists(Valve _valve)
        {
            // Replaces whatever the previous call stored, so the Valve_* properties always
            // describe the most recent valve.
            Instance._currentValve = _valve;
            Instance._accessories = _valve.Components.Accessories;
            Instance._certificates = _valve.Components.Certificates;
            Instance._inspections = _valve.Components.Inspections;
        }

        public static String GetValve_OrderCode(Valve _valve)
        {
            // The valve is stored before Valve_OrderCode is read, since that property reads the
            // shared field and not the argument.
            FillAllPartLists(_valve);
            return Valve_OrderCode;
        }
    }
}
