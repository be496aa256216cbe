/*
 * Gathers the inputs for producing a one-page report on a valve within a project: language, output
 * type, units, report type, and flags for resetting units and minimizing export size. The
 * constructor sets these core settings, while the report object and the order and customer text
 * fields are assigned directly afterwards.
 */
using DevExpress.XtraReports.UI;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Core
{
    public class OnePageReportParameters
    {
        public int Language;
        public Valve Valve;
        public Project Project;
        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it.
        /// </summary>
        public XtraReport Report;
        public ReportOutputTypes ReportOutputType;
        public UnitsInfo UnitsInfo;
        public OnePageReportTypes ReportType;
        public bool ResetUnits;
        public bool MinimizeExportSize;

        /// <summary>
        /// None of these strings are constructor arguments, so each starts as null until a caller
        /// assigns it.
        /// </summary>
        public string OrderNo;
        public string SerialNo;
        public string CustomizedNo;
        public string CustomerNo;
        public string PELVIRELOrderCode;
        public string Remark;

        public OnePageReportParameters(int language, ReportOutputTypes reportOutputType, Project project, Valve valve, UnitsInfo unitsInfo, bool resetUnits, bool minimizeExportSize, OnePageReportTypes reportType)
        {
            this.Language = language;
            this.Project = project;
            this.ReportOutputType = reportOutputType;
            this.Valve = valve;
            this.UnitsInfo = unitsInfo;
            this.ResetUnits = resetUnits;
            this.MinimizeExportSize = minimizeExportSize;
            this.ReportType = reportType;
        }
    }
}
