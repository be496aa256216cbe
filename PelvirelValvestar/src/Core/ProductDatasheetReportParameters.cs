using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Settings passed around for printing or exporting a product datasheet for one valve of a
    /// project.
    /// </summary>
    public class ProductDatasheetReportParameters
    {
        /// <summary>
        /// Datasheet language for the report
        /// </summary>
        public int Language;

        ///<summary>
        ///Active <see cref="Valve"/> , for which you want to create the datasheet.
        ///</summary>
        public Valve Valve;

        /// <summary>
        /// Active <see cref="Project"/>
        /// </summary>
        public Project Project;

        /// <summary>
        /// <see cref="XtraReport"/> , prepared for print.
        /// </summary>
        public XtraReport Report;

        /// <summary>
        /// Export type.
        /// </summary>
        public ReportOutputTypes ReportOutputType;

        /// <summary>
        /// Minimize the size of the exported documents.
        /// </summary>
        public bool MinimizeExportSize;

        /// <summary>
        /// Sectional drawing or simple drawing should be generated.
        /// </summary>
        public bool IsDrawingSectional;

        /// <summary>
        /// Should all focuses be shown?
        /// </summary>
        public bool ShowAllFocuses;

        /// <summary>
        /// Order number.
        /// </summary>
        public string OrderNo;

        public string SerialNo;

        public string CustomizedNo;

        public string CustomerNo;

        /// <summary>
        /// Order code.
        /// </summary>
        public string PELVIRELOrderCode;

        public string Remark;

        /// <summary>
        /// OrderNo, SerialNo, CustomizedNo, CustomerNo, PELVIRELOrderCode, Remark and Report are
        /// not set here. They stay null until assigned. ShowAllFocuses always starts false.
        /// </summary>
        public ProductDatasheetReportParameters(int language, ReportOutputTypes reportOutputType, Project project, Valve valve, bool minimizeExportSize, bool isDrawingSectional)
        {
            Language = language;
            Project = project;
            ReportOutputType = reportOutputType;
            Valve = valve;
            MinimizeExportSize = minimizeExportSize;
            IsDrawingSectional = isDrawingSectional;
            ShowAllFocuses = false;
        }
    }
}
