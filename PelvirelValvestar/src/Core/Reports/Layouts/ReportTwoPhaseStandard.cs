/*
 * Passes three process-data sections to the shared layout in place of a medium section, one for
 * each section of the standard that may apply. Once the base constructor has added them, the
 * constructor finds each one by name and hooks a BeforePrint handler that cancels it unless the
 * proxy's matching visibility flag is set. One static method builds all three sections and picks
 * their rows from the name it is given.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Standard sizing report for two-phase flow (API 520 Annex C): a two-phase sizing has no
    /// medium of its own; the process data of the section that applies (D.2.1, D.2.2 or D.2.3)
    /// takes the medium's place.
    /// </summary>
    public class ReportTwoPhaseStandard : ReportSizingStandard
    {
        public ReportTwoPhaseStandard()
            : base("Sizing report - two-phase flow", CreateProcessDataSection("_ProcessData21", "Process data (D.2.1)"),
                   CreateProcessDataSection("_ProcessData22", "Process data (D.2.2)"), CreateProcessDataSection("_ProcessData23", "Process data (D.2.3)"))
        {
            ((Band)FindControl("_ProcessData21", false)).BeforePrint += delegate(object sender, PrintEventArgs e) { e.Cancel = !Proxy.ProcessDataD21Visible; };
            ((Band)FindControl("_ProcessData22", false)).BeforePrint += delegate(object sender, PrintEventArgs e) { e.Cancel = !Proxy.ProcessDataD22Visible; };
            ((Band)FindControl("_ProcessData23", false)).BeforePrint += delegate(object sender, PrintEventArgs e) { e.Cancel = !Proxy.ProcessDataD23Visible; };
        }

        private ReportProxy Proxy
        {
            // DataSource is the bindingSource the base constructor assigned, so this returns the
            // same proxy as the base class's own Proxy.
            get { return (ReportProxy)((BindingSource)DataSource).Current; }
        }

        private static Band CreateProcessDataSection(string name, string title)
        {
            DetailBand processData = ReportLayout.Section<DetailBand>(name, title);
            // The switch keys on the section name, so the names passed in the constructor must
            // match these cases; any other name falls to default and gets the D.2.3 rows.
            switch (name)
            {
                case "_ProcessData21":
                    // Five rows of 18 under the 30-high title make this band 120 high.
                    ReportLayout.AddRows(processData, null, new string[,] {
                        { "Vapor mass fraction x0", "ProcessDataD21x0", null },
                        { "Specific volume v0", "ProcessDataD21v0", "ProcessDataD21v0Unit" },
                        { "Specific volume evaluated at 90 % v9", "ProcessDataD21v9", "ProcessDataD21v9Unit" },
                        { "Ratio of specific heats k", "ProcessDataD21k", null },
                        { "Omega", "ProcessDataD21Omega", null } });
                    break;
                case "_ProcessData22":
                    // Four rows here make the band 102 high.
                    ReportLayout.AddRows(processData, null, new string[,] {
                        { "Saturation pressure Ps", "ProcessDataD22Ps", "ProcessDataD22PsUnit" },
                        { "Liquid density rho l0", "ProcessDataD22rhol0", "ProcessDataD22rhol0Unit" },
                        { "Density evaluated at 90 % rho9", "ProcessDataD22rho9", "ProcessDataD22rho9Unit" },
                        { "Omega", "ProcessDataD22Omega", null } });
                    break;
                default:
                    ReportLayout.AddRows(processData, null, new string[,] {
                        { "Vapor mass fraction x0", "ProcessDataD23x0", null },
                        { "Specific volume v0", "ProcessDataD23v0", "ProcessDataD23v0Unit" },
                        { "Specific volume evaluated at 90 % v9", "ProcessDataD23v9", "ProcessDataD23v9Unit" },
                        { "Liquid density rho l0", "ProcessDataD23rhol0", "ProcessDataD23rhol0Unit" },
                        { "Omega", "ProcessDataD23Omega", null } });
                    break;
            }
            return processData;
        }
    }
}
