/*
 * Lays out the landscape data sheet in code: a header band with one line of four bound values,
 * then one detail band in which each line of captions is followed by a line of bound values. Every
 * value binds with a null source, so each one reads what bindingSource holds when the report
 * prints.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// One-page valve data sheet, landscape form: the same data as the portrait sheet in lines of
    /// caption and value pairs, filled from an OnePageReportProxy through "bindingSource".
    /// </summary>
    public class Report1PageHorizontal : XtraReport
    {
        public BindingSource bindingSource = new BindingSource();

        public Report1PageHorizontal()
        {
            DataSource = bindingSource;

            ReportHeaderBand header = ReportLayout.Section<ReportHeaderBand>("ReportHeader", "Valve data sheet");
            ReportLayout.AddLine(header, null, "CompanyName", "ProjectName", "ReportDate", "SizingStandard");
            Bands.Add(header);

            DetailBand detail = new DetailBand();
            detail.Name = "Detail";
            // AddCaptions and AddLine split the 650 width by their count: five items give columns
            // 130 apart and 120 wide, so a caption sits over its value only when both lines have
            // the same count.
            ReportLayout.AddCaptions(detail, "Tag No.", "Order No.", "Serial No.", "Customer No.", "Order code");
            ReportLayout.AddLine(detail, null, "TagNo", "OrderNo", "SerialNo", "CustomerNo", "PELVIRELOrderCode");
            // The empty fifth caption keeps the count at five, which gives the set pressure unit a
            // column of its own beside the pressure.
            ReportLayout.AddCaptions(detail, "Type", "Article number", "Orifice", "Set pressure", "");
            ReportLayout.AddLine(detail, null, "ValveType", "Valve_ArticleNumber", "Valve_Orifice", "Valve_SetPressure", "Valve_SetPressureUnit");
            ReportLayout.AddCaptions(detail, "Inlet", "Size", "Rating", "Facing");
            ReportLayout.AddLine(detail, null, "InletConnectionText", "InletConnectionSize", "InletConnectionRating", "InletConnectionFacing");
            ReportLayout.AddCaptions(detail, "Outlet", "Size", "Rating", "Facing");
            ReportLayout.AddLine(detail, null, "OutletConnectionText", "OutletConnectionSize", "OutletConnectionRating", "OutletConnectionFacing");
            ReportLayout.AddCaptions(detail, "d0", "A", "B", "H", "Weight");
            ReportLayout.AddLine(detail, null, "Valve_D0", "Valve_A", "Valve_B", "Valve_H", "Valve_Weight");
            // A single member takes the whole line as one label 640 wide.
            ReportLayout.AddLine(detail, null, "Remark");
            ReportLayout.AddLine(detail, null, "Message1", "Message2", "Message3");
            Bands.Add(detail);
        }
    }
}
