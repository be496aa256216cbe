/*
 * Builds the project report: a header of project data, then a detail report over the proxy's
 * "Valves" member with one valve band per item. The valve rows do not read the item being
 * iterated; they read the proxy through proxySource. Before each valve band prints, its handler
 * points the proxy's CurrentValve at Valves[Valve_ItemNo] and raises the counter, and the detail
 * report resets the counter to 0 before it starts, so the proxy's Valve_ properties show one valve
 * after another.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Project report: the project with one entry per valve of its sizings, filled from a
    /// ReportProjectProxy through "bindingSource". The proxy is switched to each valve before the
    /// valve's entry prints.
    /// </summary>
    public class ReportProject : XtraReport
    {
        public BindingSource bindingSource = new BindingSource();

        /// <summary>The proxy itself as the source of the valve entries, which print over the valves.</summary>
        private readonly BindingSource proxySource = new BindingSource();

        public ReportProject()
        {
            DataSource = bindingSource;
            // proxySource passes on whatever bindingSource holds, so the valve rows keep reading
            // the proxy while the detail report walks its Valves list.
            proxySource.DataSource = bindingSource;

            ReportHeaderBand header = ReportLayout.Section<ReportHeaderBand>("ReportHeader", "Project report");
            ReportLayout.AddRows(header, null, new string[,] {
                { "Company", "CompanyName", null },
                { "Project", "ProjectName", null },
                { "Created", "ProjectCreationDate", null } });
            Bands.Add(header);

            DetailReportBand valves = ReportLayout.Section<DetailReportBand>("Valves", "Valves");
            valves.DataMember = "Valves";
            // Resets the counter each time the list starts, so the first valve band reads
            // Valves[0].
            valves.BeforePrint += delegate { Proxy.Valve_ItemNo = 0; };

            DetailBand valve = new DetailBand();
            valve.Name = "Valve";
            // Rows start at the band's current height, so the first row sits at 10; with 17 rows
            // of 18 the band ends 326 high.
            valve.Height = 10;
            ReportLayout.AddRows(valve, proxySource, new string[,] {
                { "Item No.", "Valve_ItemNo", null },
                { "PSV No.", "Valve_PSVNo", null },
                { "Article number", "Valve_ArticleNumber", null },
                { "Code and medium", "Valve_CodeAndMedium", null },
                { "Orifice", "Valve_Orifice", null },
                { "Set pressure", "Valve_SetPressure", null },
                { "Cold differential test pressure", "Valve_CDTP", null },
                { "Back pressure", "Valve_Backpressure", null },
                { "Inlet", "InletConnectionText", null },
                { "Inlet size / rating", "InletConnectionSize", "InletConnectionRating" },
                { "Outlet", "OutletConnectionText", null },
                { "Outlet size / rating", "OutletConnectionSize", "OutletConnectionRating" },
                { "Discharge diameter d0", "Valve_D0", null },
                { "Weight", "Valve_Weight", null },
                { "Accessories", "Valve_AllAccessories", null },
                { "Documentation", "Valve_AllDocumentation", null },
                { "Order code", "Valve_OrderCode", null } });
            valve.BeforePrint += delegate
            {
                // The index is read before it is raised, so the first valve band takes Valves[0]
                // and the next takes Valves[1].
                Proxy.CurrentValve = Proxy.Valves[Proxy.Valve_ItemNo];
                Proxy.Valve_ItemNo++;
            };
            valves.Bands.Add(valve);
            Bands.Add(valves);
        }

        private ReportProjectProxy Proxy
        {
            // Current is the single item bindingSource holds; the cast expects it to be a
            // ReportProjectProxy.
            get { return (ReportProjectProxy)bindingSource.Current; }
        }
    }
}
