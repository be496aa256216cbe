/*
 * Gives the shared sizing layout a steam title and one medium section. The section is built in a
 * static method because an argument to the base constructor cannot use the instance.
 */
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>Standard sizing report for saturated, superheated and wet steam.</summary>
    public class ReportSteamStandard : ReportSizingStandard
    {
        public ReportSteamStandard()
            : base("Sizing report - steam", CreateMediumSection())
        {
        }

        private static Band CreateMediumSection()
        {
            // Unlike the gas and liquid sections, this one has no formula row.
            DetailBand medium = ReportLayout.Section<DetailBand>("_SizingMedium", "Medium");
            ReportLayout.AddRows(medium, null, new string[,] {
                { "Designation", "Medium_Name", null },
                { "Isentropic exponent", "Steam_K", null },
                { "Specific volume", "Steam_V", "Steam_VUnit" },
                { "Superheated steam correction factor", "Sizing_Ksh", null } });
            return medium;
        }
    }
}
