using System.Drawing;
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Builds the plain layouts of the report classes: a section is a band with its title and a
    /// vertical list of caption, value and unit labels, each value bound to a property of the data
    /// by name. Positions and sizes are in hundredths of an inch.
    /// </summary>
    internal static class ReportLayout
    {
        private const int RowHeight = 18;
        private static readonly Font TitleFont = new Font("Arial", 11f, FontStyle.Bold);

        /// <summary>
        /// A section band named as the profile's report preferences name it; its Tag is the title
        /// that the section lists show.
        /// </summary>
        public static T Section<T>(string name, string title) where T : Band, new()
        {
            T band = new T();
            band.Name = name;
            band.Tag = title;
            // A detail report prints its title once, in a header band of its own, above its records.
            Band titleBand = band;
            if (band is DetailReportBand)
            {
                titleBand = new ReportHeaderBand();
                band.Bands.Add(titleBand);
            }
            titleBand.Controls.Add(new XRLabel { Text = title, Font = TitleFont, Location = new Point(0, 6), Size = new Size(650, 22) });
            titleBand.Height = 30;
            return band;
        }

        /// <summary>
        /// Adds one row per entry { caption, member, unit member or null }. A null dataSource binds
        /// to the data of the report or detail band the row prints in.
        /// </summary>
        public static void AddRows(Band band, object dataSource, string[,] rows)
        {
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                band.Controls.Add(new XRLabel { Text = rows[i, 0], Location = new Point(0, band.Height), Size = new Size(300, RowHeight) });
                band.Controls.Add(Bound(dataSource, rows[i, 1], 310, band.Height, 220));
                if (rows[i, 2] != null)
                    band.Controls.Add(Bound(dataSource, rows[i, 2], 540, band.Height, 110));
                band.Height += RowHeight;
            }
        }

        /// <summary>Adds a line of labels side by side, each bound to one member.</summary>
        public static void AddLine(Band band, object dataSource, params string[] members)
        {
            int width = 650 / members.Length;
            for (int i = 0; i < members.Length; i++)
                band.Controls.Add(Bound(dataSource, members[i], i * width, band.Height, width - 10));
            band.Height += RowHeight;
        }

        /// <summary>Adds a line of fixed captions side by side (the heading of a list).</summary>
        public static void AddCaptions(Band band, params string[] captions)
        {
            int width = 650 / captions.Length;
            for (int i = 0; i < captions.Length; i++)
                band.Controls.Add(new XRLabel { Text = captions[i], Location = new Point(i * width, band.Height), Size = new Size(width - 10, RowHeight) });
            band.Height += RowHeight;
        }

        private static XRLabel Bound(object dataSource, string member, int x, int y, int width)
        {
            XRLabel label = new XRLabel { Location = new Point(x, y), Size = new Size(width, RowHeight) };
            label.DataBindings.Add(new XRBinding("Text", dataSource, member));
            return label;
        }
    }
}
