/*
 * Builds the portrait data sheet as a stack of titled sections, each a band of rows with a caption
 * on the left, the bound value beside it and, where the third entry is not null, a bound unit on
 * the right. The header and five detail bands are built in turn and added to the report, and every
 * row binds with a null source to what bindingSource holds. A band made by ReportLayout.Section
 * starts 30 high for its title and each row adds 18, so the header with four rows ends 102 high.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// One-page valve data sheet, portrait: the valve of a sizing with its order data, pressures,
    /// connections and dimensions, filled from an OnePageReportProxy through "bindingSource".
    /// </summary>
    public class Report1PageVertical : XtraReport
    {
        public BindingSource bindingSource = new BindingSource();

        public Report1PageVertical()
        {
            // No row names a source of its own, so this assignment is the only way the data
            // reaches any label in this report.
            DataSource = bindingSource;

            ReportHeaderBand header = ReportLayout.Section<ReportHeaderBand>("ReportHeader", "Valve data sheet");
            // In each row the caption label sits at x 0, 300 wide, the value at 310, 220 wide, and
            // a unit, when one is given, at 540, 110 wide, all at the same y.
            ReportLayout.AddRows(header, null, new string[,] {
                { "Company", "CompanyName", null },
                { "Project", "ProjectName", null },
                { "Date", "ReportDate", null },
                { "Standard", "SizingStandard", null } });
            Bands.Add(header);

            DetailBand order = ReportLayout.Section<DetailBand>("Order", "Order");
            ReportLayout.AddRows(order, null, new string[,] {
                { "Tag No.", "TagNo", null },
                { "Order No.", "OrderNo", null },
                { "Serial No.", "SerialNo", null },
                { "Customer No.", "CustomerNo", null },
                { "Order code", "PELVIRELOrderCode", null },
                { "Remark", "Remark", null } });
            Bands.Add(order);

            DetailBand valve = ReportLayout.Section<DetailBand>("Valve", "Valve");
            ReportLayout.AddRows(valve, null, new string[,] {
                { "Product group", "ValveProductGroup", null },
                { "Type", "ValveType", null },
                { "Article number", "Valve_ArticleNumber", null },
                { "Orifice", "Valve_Orifice", null },
                { "Manufacturer", "Valve_Manufacturer", null },
                { "Set pressure", "Valve_SetPressure", "Valve_SetPressureUnit" },
                { "Cold differential test pressure", "Valve_CDTP", "Valve_CDTPUnit" },
                { "Discharge diameter d0", "Valve_D0", "Valve_D0Unit" },
                { "Weight", "Valve_Weight", "Valve_WeightUnit" } });
            Bands.Add(valve);

            DetailBand connections = ReportLayout.Section<DetailBand>("Connections", "Connections");
            ReportLayout.AddRows(connections, null, new string[,] {
                { "Inlet", "InletConnectionText", null },
                { "Inlet size", "InletConnectionSize", null },
                { "Inlet rating", "InletConnectionRating", null },
                { "Inlet facing", "InletConnectionFacing", null },
                { "Outlet", "OutletConnectionText", null },
                { "Outlet size", "OutletConnectionSize", null },
                { "Outlet rating", "OutletConnectionRating", null },
                { "Outlet facing", "OutletConnectionFacing", null } });
            Bands.Add(connections);

            DetailBand dimensions = ReportLayout.Section<DetailBand>("Dimensions", "Dimensions");
            ReportLayout.AddRows(dimensions, null, new string[,] {
                { "A", "Valve_A", "Valve_AUnit" },
                { "B", "Valve_B", "Valve_BUnit" },
                { "H", "Valve_H", "Valve_HUnit" } });
            Bands.Add(dimensions);

            DetailBand messages = ReportLayout.Section<DetailBand>("Messages", "Messages");
            // Each message gets a line of its own; a one-member line spans the full width as a
            // label 640 wide, and the three lines grow the band from 30 to 84.
            ReportLayout.AddLine(messages, null, "Message1");
            ReportLayout.AddLine(messages, null, "Message2");
            ReportLayout.AddLine(messages, null, "Message3");
            Bands.Add(messages);
        }
    }
}
