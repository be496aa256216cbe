using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Reports.Utils
{
    /// <summary>
    /// Helpers shared by the reports.
    /// </summary>
    public static partial class ReportUtils
    {
        /// <summary>
        /// The warnings and errors of the object and of everything it aggregates (a sizing's
        /// valves, medium, lines...), errors first.
        /// </summary>
        public static MessageItem[] GetMessageItems(StatefulObject statefulObject)
        {
            List<MessageItem> errors = new List<MessageItem>();
            List<MessageItem> warnings = new List<MessageItem>();
            foreach (StateItem item in statefulObject.State)
            {
                if (string.IsNullOrEmpty(item.Message))
                    continue;
                if (item.Criticality == StateCriticality.Error)
                    errors.Add(new MessageItem(item.Message, item.Criticality));
                else if (item.Criticality == StateCriticality.Warning)
                    warnings.Add(new MessageItem(item.Message, item.Criticality));
            }
            errors.AddRange(warnings);
            return errors.ToArray();
        }

        /// <summary>
        /// Draws the image at the given size with high-quality resampling. The source image is
        /// disposed.
        /// </summary>
        public static Image SharpSectDrawing(Image drawing, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.DrawImage(drawing, 0, 0, width, height);
            }
            drawing.Dispose();
            return result;
        }
    }
}
