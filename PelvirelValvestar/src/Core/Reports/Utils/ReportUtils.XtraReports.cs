using System.Drawing;
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core.Reports.Utils
{
    public static partial class ReportUtils
    {
        /// <summary>
        /// The report fonts lack Chinese glyphs; for a Chinese report every control gets a font
        /// family that has them, keeping size and style.
        /// </summary>
        public static void FixFonts(XtraReport report, Language language)
        {
            if (language != Language.Chinese)
                return;
            foreach (Band band in report.Bands)
                FixFonts(band, "SimSun");
        }

        private static void FixFonts(XRControl control, string familyName)
        {
            if (control.Font != null)
                control.Font = new Font(familyName, control.Font.Size, control.Font.Style, control.Font.Unit);
            foreach (XRControl child in control.Controls)
                FixFonts(child, familyName);
        }
    }
}
