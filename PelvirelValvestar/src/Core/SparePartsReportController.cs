/*
 * Builds a spare-parts report for a project's valves and sends it to a preview, a printer, a PDF
 * file or an Excel file, or to a PDF memory stream for web requests. Initialize sets the thread
 * culture, builds a SparePartsReportProxy from the parameters and binds that proxy as the data
 * source of a new SparePartsReport. PreviewReport must follow Initialize; it produces the output,
 * then disposes the report and clears the static ProxyReport. The proxy's constructor fills a
 * DataSetSpareParts with three things: valve totals per sizing, spare-part rows per valve, and
 * part rows merged across valves. SparePart.CalculateSparePartsCount scales every count by the
 * number of valves. All controller state is static and held in one private instance, so a second
 * Initialize replaces the proxy of the first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DevExpress.XtraPrinting;

namespace Pelvirel.Valvestar.Core
{
   /// <summary>
   /// Static facade over a single private instance. ProxyReport is the state that Initialize
   /// creates and that PreviewReport reads and then clears.
   /// </summary>
   public sealed class SparePartsReportController
   {
          #region Fields
      /// <summary>
      /// Created eagerly by the static initializer. The private constructor keeps it the only
      /// instance.
      /// </summary>
      private static readonly SparePartsReportController _instance = new SparePartsReportController();
      private SparePartsReportProxy _proxyReport = null;
      private DevExpress.XtraPrinting.PrintingSystem _printingSystem;
      /// <summary>
      /// CreateWebReport raises this flag for the length of a web export and lowers it on both the
      /// success path and the exception path.
      /// </summary>
      static public bool IsWebReportInProcess = false;
          #endregion
          #region Constructors
      private SparePartsReportController()
      {
      }
          #endregion

          #region Properties
      private static SparePartsReportController Instance
      {
        get
        {
          return _instance;
        }
      }

      /// <summary>
      /// Set by Initialize and cleared by PreviewReport. PreviewReport, SetBindingSource and
      /// PreviewForm_FormClosed all dereference it, so Initialize must run before them.
      /// </summary>
      public static SparePartsReportProxy ProxyReport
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

          #endregion
          #region Methods
      /// <summary>
      /// Order matters here. The proxy must exist before SetBindingSource reads
      /// ProxyReport.CurrentReport. That property returns reportParameters.Report, so the new
      /// report assigned just before the binding is the one the proxy's data is bound to.
      /// </summary>
      public static void Initialize(SparePartsReportParameters reportParameters)
      {
        // Language is an int, so this calls the CultureInfo(int) constructor, which takes a
        // culture identifier. An unknown identifier throws before any state changes.
        System.Globalization.CultureInfo Culture = new System.Globalization.CultureInfo(reportParameters.Language);
        // The profile's separators replace the culture's own. Numbers then follow the user's
        // options, while other formatting follows the report language.
        Culture.NumberFormat.NumberDecimalSeparator = Profiles.Profile.CurrentProfile.Options.NumberFormat.NumberDecimalSeparator;
        Culture.NumberFormat.NumberGroupSeparator = Profiles.Profile.CurrentProfile.Options.NumberFormat.NumberGroupSeparator;

        // Both cultures are set on the calling thread only and are not restored afterwards. This
        // also applies to web requests that run through CreateWebReport.
        System.Threading.Thread.CurrentThread.CurrentCulture = Culture;
        System.Threading.Thread.CurrentThread.CurrentUICulture = Culture;

        // The proxy constructor fills the whole data set here. A valve whose article number is
        // missing from ValveStat therefore surfaces as an exception from Initialize.
        ProxyReport = new SparePartsReportProxy(reportParameters);
        // Replaces whatever report the caller passed in. The proxy holds this same parameters
        // object, so CurrentReport now returns this new instance.
        reportParameters.Report = CreateReport();
        // The return value is not used. If the report has no public field named bindingSource, the
        // report is left without data and no error is raised.
        SetBindingSource("bindingSource", ProxyReport);
      }

      /// <summary>
      /// Shows, prints or exports the report that Initialize prepared, chosen by the parameters'
      /// ReportOutputType. It then disposes the report and clears ProxyReport, so Initialize is
      /// needed again before the next call.
      /// </summary>
      public static void PreviewReport()
      {
        ((System.Windows.Forms.Form)ProxyReport.CurrentReport.PrintingSystem.PreviewFormEx).FormClosed += new System.Windows.Forms.FormClosedEventHandler(PreviewForm_FormClosed);
                ((DevExpress.XtraBars.BarManager)ProxyReport.CurrentReport.PrintingSystem.PreviewFormEx.PrintBarManager).AllowCustomization = false;
                // Only A4 and Letter are mapped. Any other profile value leaves the report's own
                // paper kind unchanged.
                switch (Profiles.Profile.CurrentProfile.Configuration.PaperSize)
                {
                    case ReportPaperSize.A4: { ProxyReport.CurrentReport.PaperKind = System.Drawing.Printing.PaperKind.A4; break; }
                    case ReportPaperSize.Letter: { ProxyReport.CurrentReport.PaperKind = System.Drawing.Printing.PaperKind.Letter; break; }
                }
        // Output types not listed in this switch go straight to the cleanup below and produce no
        // output.
        switch (ProxyReport.Parameters.ReportOutputType)
        {
          case ReportOutputTypes.Preview:
                    {
                        // Removes the listed save and send commands from the preview's toolbar
                        // before it is shown.
                        ProxyReport.CurrentReport.PrintingSystem.SetCommandVisibility(
              new PrintingSystemCommand[]{
                        PrintingSystemCommand.SaveFile,
                        PrintingSystemCommand.SaveGraphic,
                        PrintingSystemCommand.SendMail,
                        PrintingSystemCommand.SendGraphic,
                        PrintingSystemCommand.SendFile}, CommandVisibility.None);

                        // Returns only after the preview window closes. The FormClosed handler
                        // therefore runs before the cleanup after this switch.
                        ProxyReport.CurrentReport.ShowPreviewDialog();

            break;
          }
          case ReportOutputTypes.Printer:
                    {
                        ProxyReport.CurrentReport.PrintDialog();
            break;
          }
          case ReportOutputTypes.PDFExport:
          // AllPDFExport is handled exactly like PDFExport, including the default path, which is
          // built for PDFExport.
          case ReportOutputTypes.AllPDFExport:
                    {
                        // A default path is built from the project and offered in the save dialog,
                        // which can change it through the ref argument. If the dialog returns
                        // false, the export is skipped.
                        string fileName = ReportProjectController.CreateReportPath(ProxyReport.CurrentProject, ReportOutputTypes.PDFExport);
            if (ReportSaveDialogController.ShowSaveDialog("pdf", "Reports.PDFFilter", ref fileName, true))
            {
              ProxyReport.CurrentReport.ExportToPdf(fileName);
            }
            break;
          }
          case ReportOutputTypes.XLSExport:
                    {
                        string fileName = ReportProjectController.CreateReportPath(ProxyReport.CurrentProject, ReportOutputTypes.XLSExport);
            if (ReportSaveDialogController.ShowSaveDialog("xls", "Reports.ExcelFilter", ref fileName, true))
            {
              // Native Excel format is switched on before the export. The saved file is then
              // opened with Utils.StartProcess.
              ProxyReport.CurrentReport.ExportOptions.Xls.UseNativeFormat = true;
              ProxyReport.CurrentReport.ExportToXls(fileName);
              Utils.StartProcess(fileName);
            }
            break;
          }
        }
        // Runs for every output type, including when the save dialog was cancelled.
        ProxyReport.CurrentReport.Dispose();
        ProxyReport.Parameters = null;
        // ProxyReport is nulled last because the lines above still reach the report and the
        // parameters through it.
        ProxyReport = null;
      }

        /// <summary>
        /// Handler attached in PreviewReport. It dereferences ProxyReport, which is still set
        /// because PreviewReport is still inside the modal preview call. It also unloads all
        /// drawings when the preview closes.
        /// </summary>
        private static void PreviewForm_FormClosed(object sender, EventArgs e)
        { ProxyReport.CurrentProject = null; DAL.Drawings.Drawings.UnLoadAllDrawings(); }

        /// <summary>
        /// Looks up the public field bindingSourceName on the report's runtime type by reflection
        /// and points that BindingSource at dataSource. It returns null and changes nothing when
        /// the field does not exist or holds null. A field of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private static System.Windows.Forms.BindingSource SetBindingSource(string bindingSourceName
          , object dataSource)
      {
        System.Windows.Forms.BindingSource bindingSource = null;
        System.Reflection.FieldInfo fieldInfo = ProxyReport.CurrentReport.GetType().GetField(bindingSourceName);
        if (fieldInfo != null)
        {
          bindingSource = (System.Windows.Forms.BindingSource)fieldInfo.GetValue(ProxyReport.CurrentReport);
          if (bindingSource != null)
          {
            bindingSource.DataSource = dataSource;
          }
        }
        return bindingSource;
      }

      /// <summary>
      /// Each call builds a new report instance, and the caller is responsible for disposing it.
      /// </summary>
      public static DevExpress.XtraReports.UI.XtraReport CreateReport()
      {
        return new SparePartsReport();
      }

      /// <summary>
      /// Waits for running report jobs and then sets the web flag while it builds the report. Any
      /// exception is rethrown after the flag is cleared; a project-less valve skips the work and
      /// the caller gets an empty stream. The stream is not rewound, so its position is at the end
      /// after a successful export.
      /// </summary>
      public static System.IO.MemoryStream CreateWebReport(Valves.Valve valve, Language language)
      {
          ReportCreationSemaphore.WaitForReportsFinish();
        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
        try
        {
          IsWebReportInProcess = true;
          // A valve whose ParentSizing is null throws here, inside the try block, so the flag is
          // still cleared.
          Projects.Project project = valve.ParentSizing.ParentProject;
          if(project != null)
          {
            // This report only fills the parameters constructor. Initialize replaces
            // reportParameters.Report with a new report, and this first instance is disposed right
            // after Initialize returns.
            DevExpress.XtraReports.UI.XtraReport report = CreateReport();
                        // Sets the static current sizing to the valve's sizing. It is not restored
                        // afterwards.
                        Sizings.Sizing.CurrentSizing = valve.ParentSizing;

                        Valves.Valve[] valves;
            // Returns the valve counts per article number and, through the out parameter, the
            // valve list. The proxy looks up each valve's ArticleNumber in this dictionary.
            SortedDictionary<string, int> ValveStat = Projects.Project.GetStatByValveIdCount(project, out valves);
            // The Language enum is cast to its int value, which Initialize passes to CultureInfo
            // as a culture identifier.
            SparePartsReportParameters reportParameters =
                new SparePartsReportParameters((int)language, project, ReportOutputTypes.PDFExport, report, ValveStat, valves);
           
            Initialize(reportParameters);
            report.Dispose();
            // The export uses ProxyReport.CurrentReport, the report created inside Initialize and
            // bound to the proxy data. It is written to memoryStream at the highest JPEG quality.
            ProxyReport.CurrentReport.ExportOptions.Pdf.ImageQuality = PdfJpegImageQuality.Highest;
            ProxyReport.CurrentReport.ExportToPdf(memoryStream);
            // The stream is separate from the report, so disposing the report here leaves the
            // exported bytes in memoryStream.
            ProxyReport.CurrentReport.Dispose();
          }
        }
        catch(Exception)
        {
          IsWebReportInProcess = false;
          throw;
        }
        // Cleared here on success; the catch clears it before rethrowing.
        IsWebReportInProcess = false;
        return memoryStream;
      }
          #endregion
   }

    /// <summary>
    /// Plain holder that callers pass to Initialize. The proxy keeps this same object, so replacing
    /// Report after construction changes what CurrentReport returns.
    /// </summary>
    public class SparePartsReportParameters
    {
      /// <summary>
      /// Culture identifier passed to CultureInfo. CreateWebReport sets it from a Language enum.
      /// </summary>
      public int Language;
        public Projects.Project Project;
      public ReportOutputTypes ReportOutputType;
      public DevExpress.XtraReports.UI.XtraReport Report;
      /// <summary>
      /// Valve count per article number. Every valve in Valves needs a key here, or the proxy
      /// constructor throws KeyNotFoundException.
      /// </summary>
      public SortedDictionary<string, int> ValveStat;
      public Valves.Valve[] Valves;

      public SparePartsReportParameters(int language,
          Projects.Project project,
        ReportOutputTypes reportOutputType,
        DevExpress.XtraReports.UI.XtraReport report
        ,SortedDictionary<string, int> valveStat
        , Valves.Valve[] valves)
      {
        Language = language;
        Project = project;
        ReportOutputType = reportOutputType;
        Report = report;
        ValveStat = valveStat;
        Valves = valves;
      }
    }

    /// <summary>
    /// Read-only spare part for one valve, with the F1, F2 and F5 counts already scaled by the
    /// valve count.
    /// </summary>
    public class ValveSparePart
    {
      #region Fields
      private string _articleNumber;
      private string _partNumber;
      private int _posNo;
      private string _designation;
      private int _f1Count;
      private int _f2Count;
      private int _f5Count;
      #endregion
      #region Properties
      public string PartNumber
      {
        get
        {
          return _partNumber;
        }
      }

      public string ArticleNumber
      {
          get
          {
              return _articleNumber;
          }
      }

      public int PosNo
      {
        get
        {
          return _posNo;
        }
      }

      public string Designation
      {
        get
        {
          return _designation;
        }
      }

      public int F1Count
      {
        get
        {
          return _f1Count;
        }
      }

      public int F2Count
      {
        get
        {
          return _f2Count;
        }
      }

      public int F5Count
      {
        get
        {
          return _f5Count;
        }
      }
      #endregion
      #region Constructors
      public ValveSparePart(string articleNumber, string partNumber, int posNo, string designation
        , int f1Count, int f2Count, int f5Count)
      {
        _articleNumber = articleNumber;
        _partNumber = partNumber;
        _posNo = posNo;
        _designation = designation;
        _f1Count = f1Count;
        _f2Count = f2Count;
        _f5Count = f5Count;
      }
      #endregion
    }

    /// <summary>
    /// Data source bound to the report. Its constructor builds all DataSetSpareParts tables up
    /// front, and its properties expose project fields, logos, the report date and the current
    /// valve to the report layout.
    /// </summary>
    public class SparePartsReportProxy
    {
      #region Fields

      private SparePartsReportParameters _SparePartsReportParameters;
        private Projects.Project _project;
        private Valves.Valve _valve;
      private SortedDictionary<string, int> _valveStat;
      private Valves.Valve[] _valves;
      private ValveSparePart[] _valveSpareParts;
      private DataSetSpareParts _spareParts;
      #endregion
      #region Constructors
      /// <summary>
      /// Fills the data set in three steps. First come the valve totals per sizing. Next, each
      /// valve gets one row with its spare-part child rows. Last, part rows are merged across all
      /// valves.
      /// </summary>
      public SparePartsReportProxy(SparePartsReportParameters ReportParameters)
      {
        Parameters = ReportParameters;
        _valves = Parameters.Valves;
        _valveStat = Parameters.ValveStat;
        _spareParts = new DataSetSpareParts();
        this.CurrentProject = Parameters.Project;
        // A null project, or one without sizings, leaves DataTableSizings empty.
        GetValvesBySizingCount(CurrentProject, _spareParts);

        // A valve with no spare parts still gets a valve row, just without child rows.
        foreach (Valves.Valve valve in _valves)
        {
          DataSetSpareParts.DataTableValvesRow row = _spareParts.DataTableValves.AddDataTableValvesRow(valve.ArticleNumber);

          // The merge loop below calls this again, so the parts list is fetched twice for each
          // valve.
          SparePart[] spareParts = SpareParts.GetSpareParts(valve);

          if (spareParts != null)
          {
            // Reallocated for each valve that has parts. After the loop it holds only the entries
            // of the last such valve.
            _valveSpareParts = new ValveSparePart[spareParts.GetLength(0)];
            int i = 0;

            foreach (SparePart spare in spareParts)
            {
              // Each count is scaled by the number of valves with this article number. For
              // example, F1Count 2, F1PerValve 3 and 5 valves give ceil(2 × 5 / 3) = 4.
              int F1Count = spare.CalculateSparePartsCount(spare.F1Count, _valveStat[valve.ArticleNumber], spare.F1PerValve),
                  F2Count = spare.CalculateSparePartsCount(spare.F2Count, _valveStat[valve.ArticleNumber], spare.F2PerValve),
                  F5Count = spare.CalculateSparePartsCount(spare.F5Count, _valveStat[valve.ArticleNumber], spare.F5PerValve);
              _valveSpareParts.SetValue(new ValveSparePart(
                  valve.ArticleNumber, spare.PartNumber, spare.PosNo, spare.Designation, F1Count, F2Count, F5Count), i); i++;
              // The child row references the valve row created above, which links the part to its
              // valve in the data set.
              _spareParts.DataTableValvesSpareParts.AddDataTableValvesSparePartsRow(spare.PartNumber, row, spare.PosNo
                , spare.Designation, F1Count, F2Count, F5Count);
            }
          }
        }

        // The second pass builds DataTableSpareParts, with one row per part number across all
        // valves.
        foreach (Valves.Valve valve in _valves)
        {
          SparePart[] spareParts = SpareParts.GetSpareParts(valve);

          if (spareParts != null)
          {
            foreach (SparePart spare in spareParts)
            {
              int F1Count = spare.CalculateSparePartsCount(spare.F1Count, _valveStat[valve.ArticleNumber], spare.F1PerValve),
                  F2Count = spare.CalculateSparePartsCount(spare.F2Count, _valveStat[valve.ArticleNumber], spare.F2PerValve),
                  F5Count = spare.CalculateSparePartsCount(spare.F5Count, _valveStat[valve.ArticleNumber], spare.F5PerValve);


              bool exists = false;
              // A linear search over the existing rows by part number, so the cost grows with the
              // number of parts times the number of rows.
              foreach (DataSetSpareParts.DataTableSparePartsRow row in _spareParts.DataTableSpareParts)
              {
                if (row.PartNumber == spare.PartNumber)
                {
                    // Stops a valve's counts from being added twice when its list contains the
                    // same part number more than once. For example, part P with counts 2, 1, 0 on
                    // V1 and 1, 1, 1 on V2 ends as ArticleNo "V1, V2" with counts 3, 2, 1.
                    if(!row.ArticleNo.Contains(valve.ArticleNumber))
                    {
                        row.ArticleNo += ", " + valve.ArticleNumber;
                        row.F1Count += F1Count;
                        row.F2Count += F2Count;
                        row.F5Count += F5Count;
                    }
                    // Marked as found even when nothing was added, so no second row is ever
                    // created for the part.
                    exists = true;
                  break;
                }
              }
              // A new row takes its position and designation from the first valve that listed the
              // part.
              if (!exists)
                _spareParts.DataTableSpareParts.AddDataTableSparePartsRow(spare.PartNumber, valve.ArticleNumber,spare.PosNo
                , spare.Designation, F1Count,F2Count,F5Count);
            }
            spareParts = null;
          }
        }
      }
      
          #endregion
      #region Properties
      /// <summary>
      /// PreviewReport sets this to null after output. CurrentReport and CurrentReportOutputType
      /// then throw NullReferenceException.
      /// </summary>
      public SparePartsReportParameters Parameters
        {
            get { return _SparePartsReportParameters; }
            set { _SparePartsReportParameters = value; }
        }

        public Projects.Project CurrentProject
      {
        get
        {
                return _project;
        }
        set
        {
                _project = value;
        }
      }

        public DataSetSpareParts Spare_Parts
    {
      get
      {
        return _spareParts;
      }
      set{
        _spareParts = value;
      }
    }
        /// <summary>
        /// Nothing in this class assigns it. It must be set before any Valve_ property is read, or
        /// those properties throw NullReferenceException.
        /// </summary>
        public Valves.Valve CurrentValve
      {
            set { _valve = value; }
            get { return _valve; }
      }

      public DevExpress.XtraReports.UI.XtraReport CurrentReport
      {
        get
        {
          return Parameters.Report;
        }
      }

      public ReportOutputTypes CurrentReportOutputType
      {
        get
        {
          return Parameters.ReportOutputType;
        }
      }

      /// <summary>
      /// Formatted with Utils.GlobalShortDateFormat under the thread culture that Initialize set.
      /// </summary>
      public string ReportDate
      {
        get
        {
          return DateTime.Today.ToString(Utils.GlobalShortDateFormat);
        }
      }

        public string ProjectName
        {
            get
            {
                // These project properties assume a current project; PreviewForm_FormClosed sets it to
                // null when the preview closes, so reading them afterwards throws.
                return CurrentProject.Name;
            }
        }

      public string ApplicationVersion
      {
        get
        {
          return CurrentProject.ProjectInfo.ApplicationVersion;
        }
      }
      #region ProjectJob
      /// <summary>
      /// Each project field comes as a pair that reads the same Fields entry. The plain property
      /// returns the entry's Value, and the Text property returns its Designation.
      /// </summary>
      public string ProjectJob
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Commission].Value;
        }
      }

      public string ProjectJobText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Commission].Designation;
        }
      }
      #endregion
      #region ProjectCustomer
      public string ProjectCustomer
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Customer].Value;
        }
      }

      public string ProjectCustomerText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Customer].Designation;
        }
      }
      #endregion
      #region ProjectClient
      public string ProjectClient
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Client].Value;
        }
      }

      public string ProjectClientText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Client].Designation;
        }
      }
      #endregion
      #region ProjectProject_site
      public string ProjectProject_site
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Project_site].Value;
        }
      }

      public string ProjectProject_siteText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Project_site].Designation;
        }
      }
      #endregion
      #region ProjectPlant
      public string ProjectPlant
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Plant].Value;
        }
      }

      public string ProjectPlantText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Plant].Designation;
        }
      }
      #endregion
      #region ProjectLocation
      public string ProjectLocation
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Location].Value;
        }
      }

      public string ProjectLocationText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Location].Designation;
        }
      }
      #endregion
      #region ProjectContractor
      public string ProjectContractor
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Contractor].Value;
        }
      }

      public string ProjectContractorText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Contractor].Designation;
        }
      }
      #endregion
      #region ProjectProject_reference
      public string ProjectProject_reference
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Project_reference].Value;
        }
      }

      public string ProjectProject_referenceText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Project_reference].Designation;
        }
      }
      #endregion
      #region ProjectDoc
      public string ProjectDoc
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Doc].Value;
        }
      }

      public string ProjectDocText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Doc].Designation;
        }
      }
      #endregion
      #region ProjectPlace_of_installation
      public string ProjectPlace_of_installation
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Place_of_installation].Value;
        }
      }

      public string ProjectPlace_of_installationText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Place_of_installation].Designation;
        }
      }
      #endregion
      #region ProjectJobNo
      public string ProjectJobNo
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Job].Value;
        }
      }

      public string ProjectJobNoText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Job].Designation;
        }
      }
      #endregion
      #region Protected_equipment
      public string ProjectProtected_equipment
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Protected_equipment].Value;
        }
      }

      public string ProjectProtected_equipmentText
      { 
        get
        {
            return CurrentProject.Fields[Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Protected_equipment].Designation;
        }
      }
      #endregion

      /// <summary>
      /// Left maps to LogoImage2 and right maps to LogoImage1. Both return null when the profile
      /// has no logotypes.
      /// </summary>
      public System.Drawing.Image LogoImageLeft
      {
        get
        {
            if (Profiles.Profile.CurrentProfile.Logotypes == null)
            { return null; }

            return Profiles.Profile.CurrentProfile.Logotypes.LogoImage2;
        }
      }

      public System.Drawing.Image LogoImageRight
      {
        get
        {
            if (Profiles.Profile.CurrentProfile.Logotypes == null)
            { return null; }

            return Profiles.Profile.CurrentProfile.Logotypes.LogoImage1;
        }
      }

      /// <summary>
      /// The same dictionary object as the parameters' ValveStat, not a copy.
      /// </summary>
      public SortedDictionary<string, int> ValveStat
      {
          get { return _valveStat; }
      }

      

      public string Valve_ArticleNumber
      {
        get
        {
          return CurrentValve.ArticleNumber;
        }
      }

      public string Valve_ArticleNumberCustomized
      {
          get
          {
              return CurrentValve.ArticleNumberCustomized;
          }
      }

      /// <summary>
      /// Returns the quantity as a string, unlike QuantityOfValves, which GetValvesBySizingCount
      /// adds up as a number.
      /// </summary>
      public string Valve_QuantityOfValves
      {
        get
        {
          return CurrentValve.QuantityOfValvesStringType;
        }
      }

      public string Valve_ASMENBGS
      {
          get
          {
              return CurrentValve.ASMENBGS;
          }
     }

       public string Valve_ASMENBL
      {
          get
          {
              return CurrentValve.ASMENBL;
          }
     }

       public Valves.LiftCharacteristic Valve_LiftCharacteristicGasAD2000A2
      {
               get
               {
                   return CurrentValve.LiftCharacteristicGasAD2000A2;
              }
     }

       public Valves.LiftCharacteristic Valve_LiftCharacteristicGasAPI
      {
               get
               {
                   return CurrentValve.LiftCharacteristicGasAPI;
              }
     }

       public Valves.LiftCharacteristic Valve_LiftCharacteristicLiquidAD2000A2
      {
               get
               {
                   return CurrentValve.LiftCharacteristicLiquidAD2000A2;
              }
     }

       public Valves.LiftCharacteristic Valve_LiftCharacteristicLiquidAPI
      {
               get
               {
                   return CurrentValve.LiftCharacteristicLiquidAPI;
              }
     }

      public Valves.Bonnet Valve_Bonnet
      {
        get
        {
          return CurrentValve.Bonnet;
        }
      }

	   public Valves.LiftingDevice Valve_LiftingDevice
      {
        get
        {
          return CurrentValve.LiftingDevice;
        }
      }


      public Valves.Body Valve_Body
      {
          get
          {
              return CurrentValve.Body;
          }
      }

      public string Valve_Manufacturer
      {
          get
          {
              return CurrentValve.Manufacturer;
          }
      }


      /// <summary>
      /// These three properties also throw when the current valve's Orifice is null.
      /// </summary>
      public string Valve_Orifice_ASME
      {
        get
        {
          return CurrentValve.Orifice.ASME;
        }
      }
      public string Valve_Orifice_LEO_GS
      {
        get
        {
          return CurrentValve.Orifice.LEO_GS;
        }
      }
      public string Valve_Orifice_LEO_L
      {
        get
        {
          return CurrentValve.Orifice.LEO_L;
        }
      }

	  public Units.ItemWithoutUnit Valve_SBMAX
      {
          get
          {
              return CurrentValve.SBMAX;
          }
      }

      public Units.ItemWithoutUnit Valve_SBMIN
      {
          get
          {
              return CurrentValve.SBMIN;
          }
      }

      public String Valve_TUVLISTNO
      {
          get
          {
              return CurrentValve.TUVLISTNO;
          }
      }

      //valves

      public Valves.Valve[] Valves
      {
        get
        {
          return _valves;
        }
      }
		
      #endregion
      #region Methods
      /// <summary>
      /// Adds one DataTableSizings row per article number in each sizing. The row holds the summed
      /// QuantityOfValves for that article in that sizing, labelled with the sizing's ToString and
      /// its TagNo. For example, a sizing with valves A×2, A×3 and B×1 adds rows (A, 5) and (B, 1),
      /// in key order because dictValves is a SortedList.
      /// </summary>
      public static void GetValvesBySizingCount(Projects.Project project,DataSetSpareParts dataSetSpareParts)
        {
            Sizings.Sizing sizing;
            SortedList<string, int> dictValves = new SortedList<string, int>();
            if (project != null && project.Sizings != null && project.Sizings.Count > 0)
            {
            foreach (Sizings.Sizing currentSizing in project.Sizings)
            {
                sizing = currentSizing;
                {
                    foreach (Valves.Valve valve in sizing.Valves)
                    {
                        if (dictValves.ContainsKey(valve.ArticleNumber))
                        {
                            dictValves[valve.ArticleNumber] += valve.QuantityOfValves;
                        }
                        else
                        {
                            dictValves.Add(valve.ArticleNumber, valve.QuantityOfValves);
                        }
                    }
                    foreach (String valvenumber in dictValves.Keys)
                    {
                        dataSetSpareParts.DataTableSizings.AddDataTableSizingsRow(sizing.ToString() + " " + sizing.TagNo, valvenumber, dictValves[valvenumber]);
                    }
                    // Cleared after each sizing so that totals never carry over from one sizing to
                    // the next.
                    dictValves.Clear();
                }
            }
        }
        }
      #endregion
    }

    /// <summary>
    /// Spare part with three counts, F1, F2 and F5. Each count comes with a per-valve number, and
    /// CalculateSparePartsCount divides the valve count by that number when scaling.
    /// </summary>
    public class SparePart
    {
      #region Fields
        private string _partNumber;
        private int _posNo;
        private string _designation;
        private int _count;
        private string _optionCode;
        private double _partSize;
         private string _groupDesignation;
         private int _f1Count;
         private int _f1PerValve;
         private int _f2Count;
         private int _f2PerValve;
         private int _f5Count;
         private int _f5PerValve;
      #endregion
      #region Properties
        public string PartNumber
        {
            get
            {
                return _partNumber;
            }
        }
        public int PosNo
        {
            get
            {
                return _posNo;
            }
        }
        public string Designation
        {
            get
            {
                return _designation;
            }
        }
        public int Count
        {
            get
            {
                return _count;
            }
        }
        public string OptionCode
        {
            get
            {
                return _optionCode;
            }
        }
        public double PartSize
        {
            get
            {
                return _partSize;
            }
        }
        public string GroupDesignation
        {
            get
            {
                return _groupDesignation;
            }
        }
        public int F1Count
        {
            get
            {
                return _f1Count;
            }
        }
        public int F1PerValve
        {
            get
            {
                return _f1PerValve;
            }
        }
        public int F2Count
        {
            get
            {
                return _f2Count;
            }
        }
        public int F2PerValve
        {
            get
            {
                return _f2PerValve;
            }
        }
        public int F5Count
        {
            get
            {
                return _f5Count;
            }
        }
        public int F5PerValve
        {
            get
            {
                return _f5PerValve;
            }
        }

        /// <summary>
        /// Formatted under the current thread culture.
        /// </summary>
        public string F1ForReport
        {
            get
            {
                return _f1Count.ToString();
            }
        }

        public string F2ForReport
        {
            get
            {
                return _f2Count.ToString();
            }
        }

        public string F5ForReport
        {
            get
            {
                return _f5Count.ToString();
            }
        }
      #endregion
      #region Constructors
        public SparePart(string partNumber, int posNo, string designation, int count, string optionCode, double partSize, string groupDesignation
            , int f1Count, int f1PerValve, int f2Count, int f2PerValve, int f5Count, int f5PerValve)
      {
        _partNumber = partNumber;
        _posNo = posNo;
        _designation = designation;
        _count = count;
        _optionCode = optionCode;
        _partSize = partSize;
        _groupDesignation = groupDesignation;
         _f1Count = f1Count;
         _f1PerValve = f1PerValve;
         _f2Count = f2Count;
         _f2PerValve = f2PerValve;
         _f5Count = f5Count;
         _f5PerValve = f5PerValve;
      }
      #endregion

      /// <summary>
      /// Scales a part count to valvesCount valves as count × valvesCount / perValve, rounded up.
      /// </summary>
      public int CalculateSparePartsCount(int f125Count, int valvesCount, int f125PerValvesCount)
      {
          int result = 0;
          double count = (double)f125Count;
          double vCount = (double)valvesCount;
          double f125perv = (double)f125PerValvesCount;
          // If either value is zero the method returns 0 before the special case below, so that
          // case never applies to a zero count.
          if (f125Count == 0 || f125PerValvesCount == 0)
          {
              return result;
          }
          // For position 57 with a Count of 1, the result is exactly one part per valve, whatever
          // the count and per-valve arguments are.
          if (PosNo == 57 && _count == 1)
          {
              return valvesCount;
          }

              double doublecalc = count * (vCount / f125perv);
              // For example, 2 × (5 / 3) = 3.33 rounds up to 4. A product that Utils.IsZero treats
              // as zero, such as when valvesCount is 0, gives 1 instead.
              result = (Utils.IsZero(doublecalc)) ? 1 : (int)Math.Ceiling(doublecalc);

          return result;
      }

      /// <summary>
      /// Overwrites the stored F counts with values scaled to quantityOfValves, so repeated calls
      /// compound. For example, F1 of 1 with F1PerValve 1 becomes 4 after one call with 4, and 16
      /// after a second call. The return value is only whether quantityOfValves exceeds 1.
      /// </summary>
      public bool ReCalculateCountAccToQuantity(int quantityOfValves)
      {
          bool result = quantityOfValves > 1;
          _f1Count = CalculateSparePartsCount(_f1Count, quantityOfValves, _f1PerValve);
          _f2Count = CalculateSparePartsCount(_f2Count, quantityOfValves, _f2PerValve);
          _f5Count = CalculateSparePartsCount(_f5Count, quantityOfValves, _f5PerValve);
          return result;
      }
    }
}
