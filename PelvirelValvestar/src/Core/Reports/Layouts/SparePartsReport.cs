using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Spare parts report of a project: the project data, then one line per spare part with the
    /// articles that use it and the counts for one, two and five years of operation, filled from a
    /// SparePartsReportProxy through "bindingSource".
    /// </summary>
    public class SparePartsReport : XtraReport
    {
        public BindingSource bindingSource = new BindingSource();

        public SparePartsReport()
        {
            DataSource = bindingSource;

            ReportHeaderBand header = ReportLayout.Section<ReportHeaderBand>("ReportHeader", "Spare parts");
            ReportLayout.AddRows(header, null, new string[,] {
                { "Project", "ProjectName", null },
                { "Date", "ReportDate", null },
                { "Valvestar version", "ApplicationVersion", null } });
            foreach (string field in new string[] { "ProjectJob", "ProjectCustomer", "ProjectClient", "ProjectPlant", "ProjectLocation", "ProjectJobNo" })
                ReportLayout.AddLine(header, null, field + "Text", field);
            Bands.Add(header);

            DetailReportBand spareParts = ReportLayout.Section<DetailReportBand>("SpareParts", "Spare parts");
            ReportHeaderBand captions = new ReportHeaderBand();
            ReportLayout.AddCaptions(captions, "Part number", "Articles", "Pos.", "Designation", "1 year", "2 years", "5 years");
            spareParts.Bands.Add(captions);
            DetailBand part = new DetailBand();
            ReportLayout.AddLine(part, null, "PartNumber", "ArticleNo", "PosNo", "Designation", "F1Count", "F2Count", "F5Count");
            spareParts.Bands.Add(part);
            spareParts.BeforePrint += delegate
            {
                spareParts.DataSource = ((SparePartsReportProxy)bindingSource.Current).Spare_Parts;
                spareParts.DataMember = "DataTableSpareParts";
            };
            Bands.Add(spareParts);
        }
    }
}
