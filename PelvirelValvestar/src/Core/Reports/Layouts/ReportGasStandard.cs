/*
 * Gives the shared sizing layout a gas title and one medium section. The section is built in a
 * static method because an argument to the base constructor cannot use the instance.
 */
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>Standard sizing report for gases.</summary>
    public class ReportGasStandard : ReportSizingStandard
    {
        public ReportGasStandard()
            : base("Sizing report - gas", CreateMediumSection())
        {
        }

        private static Band CreateMediumSection()
        {
            // The liquid and steam reports give their medium sections this same name.
            DetailBand medium = ReportLayout.Section<DetailBand>("_SizingMedium", "Medium");
            ReportLayout.AddRows(medium, null, new string[,] {
                { "Designation", "Medium_Name", null },
                { "Formula", "Medium_Formula", null },
                { "Molar mass", "Gas_Molarmass", "Gas_MolarmassUnit" },
                { "Isentropic exponent", "Gas_K", null },
                { "Compressibility factor", "Gas_Z", null } });
            return medium;
        }
    }
}
