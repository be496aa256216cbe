/*
 * Gives the shared sizing layout a liquid title and one medium section. The section is built in a
 * static method because an argument to the base constructor cannot use the instance.
 */
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>Standard sizing report for liquids.</summary>
    public class ReportLiquidStandard : ReportSizingStandard
    {
        public ReportLiquidStandard()
            : base("Sizing report - liquid", CreateMediumSection())
        {
        }

        private static Band CreateMediumSection()
        {
            // The name matches the medium section of the gas and steam reports; only the rows
            // differ.
            DetailBand medium = ReportLayout.Section<DetailBand>("_SizingMedium", "Medium");
            ReportLayout.AddRows(medium, null, new string[,] {
                { "Designation", "Medium_Name", null },
                { "Formula", "Medium_Formula", null },
                { "Density", "Liquid_Density", "Liquid_DensityUnit" },
                { "Viscosity", "Liquid_Viscosity", "Liquid_ViscosityUnit" } });
            return medium;
        }
    }
}
