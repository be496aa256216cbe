using System.Drawing;

namespace Valvestar.UI.Components.SelectionChart
{
    public class Polygon
    {
        public Point[] points;
        public Color color;
        public object data;

        /** This function tests if a point is in a polygone/Area (r=true if thepoint is inside the polygone) **/
        public static bool PointInPolygon(Point p, Point[] poly)
        {
            int counter = 0;
            for (int i = 0; i < poly.Length; i++)
            {
                // tests if the edge crosses the horizontal line through the point
                if (((poly[i].Y <= p.Y) && (poly[(i + 1) % poly.Length].Y > p.Y))
                    || ((poly[i].Y > p.Y) && (poly[(i + 1) % poly.Length].Y <= p.Y)))
                {
                    // The divisor is nonzero because the test above requires the edge ends to
                    // differ in Y.
                    float delta = (float)(p.Y - poly[i].Y) / (float)(poly[(i + 1) % poly.Length].Y - poly[i].Y);
                    if (p.X < poly[i].X + delta * (poly[(i + 1) % poly.Length].X - poly[i].X))
                    {
                        counter++;
                    }
                }
            }
            // Even-odd rule: an odd number of crossings to the right of the point means it is
            // inside; an empty polygon gives false.
            return counter % 2 == 1; // odd or even

        }

        public Polygon(Point[] points, Color color, object data)
        {
            this.points = points;
            this.color = color;
            this.data = data;
        }
    }
}
