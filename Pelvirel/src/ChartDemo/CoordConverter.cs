/*
 * Maps chart data coordinates onto a pixel rectangle and lays out labelled grid ticks for four
 * axes. The constructor stores the rectangle and scans every point of every series once, recording
 * the data extents and one Material per diagram; the extents are not rescanned later, even when
 * Left/Top/Width/Height change. Convert scales by pixels per data unit, shifts by a negative
 * minimum and flips Y so larger values sit higher. getGridVals asks GetGridValue for a round step
 * and places a tick at each multiple of it.
 */
using Pelvirel.Valvestar.Core.Chart;
using System;
using System.Collections.Generic;
using System.Drawing;


namespace ChartDemo
{
    public class CoordConverter
    {
        /// <summary>
        /// Target pixel rectangle, read on every Convert and getGridVals call.
        /// </summary>
        private int _width, _height, _top, _left;
        /// <summary>
        /// Data extents; ofsX/ofsY hold the minimum only when it is negative (else 0), and
        /// width/height span from that origin to the maximum.
        /// </summary>
        struct DataRect
        {
            public int maxX;
            public int maxY;
            public int minX;
            public int minY;
            public int ofsX;
            public int ofsY;
            public int width;
            public int height;
        }
        DataRect dataRect;
        private List<Material> _materials;
        public struct Material
        {
            public Material(int from, int to, string name)
            {
                this.from = from;
                this.to = to;
                this.name = name;
            }
            public int from;
            public int to;
            public string name;
        };
        public struct GridVal
        {
            public GridVal(int offset, int value)
            {
                this.offset = offset;
                this.value = value;
            }
            public int offset;
            public int value;
        };
        public CoordConverter(Chart chart, int left, int top, int width, int height)
        {
            this._left = left;
            this._top = top;
            this._width = width;
            this._height = height;
            _materials = new List<Material>();
            SetDataRect(chart);
        }

        public List<Material> Materials
        {
            get { return this._materials; }
        }

        public int Width
        {
            get
            {
                return this._width;
            }
            set
            {
                this._width = value;
            }
        }

        public int Height
        {
            get
            {
                return this._height;
            }
            set
            {
                this._height = value;
            }
        }

        public int Top
        {
            get
            {
                return this._top;
            }
            set
            {
                this._top = value;
            }
        }

        public int Left
        {
            get
            {
                return this._left;
            }
            set
            {
                this._left = value;
            }
        }

        /// <summary>
        /// Example: X from 0 to 100 gives dataRect.width 100; with _width 400 and _left 10, convX
        /// is 4 and X=25 maps to floor(25*4)+10 = 110. Y is the scaled value subtracted from
        /// _height, then shifted by _top.
        /// </summary>
        public Point Convert(Point point)
        {
            double convX = ((double)_width / (double)dataRect.width);
            double convY = ((double)_height / dataRect.height);

            int x = (int)Math.Floor((float)((float)point.X - dataRect.ofsX) * convX) + this._left;
            int y = _height - (int)Math.Round((float)((float)point.Y - dataRect.ofsY) * convY) + this._top;
            return new Point(x, y);
        }

        public Point[] Convert(Point[] points)
        {
            Point[] cPoints = new Point[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                cPoints[i] = Convert(points[i]);
            }
            return cPoints;
        }

        /// <summary>
        /// Extents start at the opposite Int16 limits so the first point replaces them. In each
        /// diagram Max falls to its smallest Y and Min rises to its largest, so a Material gets
        /// from = largest Y and to = smallest Y.
        /// </summary>
        private void SetDataRect(Chart chart)
        {
            dataRect.maxX = Int16.MinValue;
            dataRect.maxY = Int16.MinValue;
            dataRect.minX = Int16.MaxValue;
            dataRect.minY = Int16.MaxValue;
            _materials.Clear();
            foreach (Diagram diagram in chart.Diagrams)
            {
                int Max = Int16.MaxValue;
                int Min = Int16.MinValue;
                foreach (Series series in diagram.Series)
                {
                    foreach (Point p in series.Points)
                    {
                        if (p.X > dataRect.maxX)
                            dataRect.maxX = p.X;

                        if (p.Y > dataRect.maxY)
                            dataRect.maxY = p.Y;

                        if (p.X < dataRect.minX)
                            dataRect.minX = p.X;

                        if (p.Y < dataRect.minY)
                            dataRect.minY = p.Y;

                        if (p.Y < Max)
                            Max = p.Y;

                        if (p.Y > Min)
                            Min = p.Y;
                    }
                }
                _materials.Add(new Material(Min, Max, diagram.Material.Name));
            }
            // A negative minimum becomes the origin; otherwise the scale starts at 0. Example:
            // minX -20 and maxX 80 give ofsX -20 and width 100, so X=-20 lands on the left edge.
            dataRect.ofsX = dataRect.minX < 0 ? dataRect.minX : 0;
            dataRect.ofsY = dataRect.minY < 0 ? dataRect.minY : 0;

            dataRect.width = Math.Abs(dataRect.maxX);
            dataRect.height = Math.Abs(dataRect.maxY);

            if (dataRect.minX < 0)
                dataRect.width += Math.Abs(dataRect.minX);

            if (dataRect.minY < 0)
                dataRect.height += Math.Abs(dataRect.minY);

        }


        /// <summary>
        /// grad = ceil(realLen * range / displayLen) is the data length covered by range pixels,
        /// and the largest ladder step not above grad is returned. Example: 100, 400, 50 give grad
        /// 13 and step 10. A grad below 2 yields 5000.
        /// </summary>
        private int GetGridValue(int realLen, int displayLen, int range)
        {
            double convertion = (double)displayLen / range;
            int grad = (int)Math.Ceiling(realLen / convertion);
            int retval = 5000;
            if ((grad / 2000) > 0)
                retval = 2000;
            else if ((grad / 1000) > 0)
                retval = 1000;
            else if ((grad / 500) > 0)
                retval = 500;
            else if ((grad / 250) > 0)
                retval = 250;
            else if ((grad / 200) > 0)
                retval = 200;
            else if ((grad / 100) > 0)
                retval = 100;
            else if ((grad / 50) > 0)
                retval = 50;
            else if ((grad / 25) > 0)
                retval = 25;
            else if ((grad / 20) > 0)
                retval = 20;
            else if ((grad / 10) > 0)
                retval = 10;
            else if ((grad / 5) > 0)
                retval = 5;
            else if ((grad / 2) > 0)
                retval = 2;
            return retval;

        }

        public enum Axis
        {
            Top,
            Right,
            Bottom,
            Left
        }
        /// <summary>
        /// Integer arithmetic truncates toward zero: 100 gives 37 and 0 gives -17.
        /// </summary>
        private int Farenh2Cels(int degree)
        {
            return (degree - 32) * 5 / 9;
        }
        /// <summary>
        /// Divides by 14.504 and rounds: 150 gives 10.
        /// </summary>
        private int Psig2Bar(int value)
        {
            return (int)Math.Round(value / 14.504);
        }
        /// <summary>
        /// Ticks come out from the highest value down, roughly pixes apart. Right and Top convert
        /// the Y and X extents and rebuild the span from them, so their labels are in converted
        /// units over the same pixel length.
        /// </summary>
        public List<GridVal> getGridVals(Axis axis, int pixes)
        {
            List<GridVal> retval = new List<GridVal>();
            int len = 0;
            int displayLen = 0;
            int maxVal = 0, minVal = 0;

            switch (axis)
            {
                case Axis.Left:
                    len = dataRect.height;
                    displayLen = this._height;
                    maxVal = dataRect.maxY;
                    minVal = dataRect.minY;
                    break;
                case Axis.Bottom:
                    len = dataRect.width;
                    displayLen = this._width;
                    maxVal = dataRect.maxX;
                    minVal = dataRect.minX;
                    break;
                case Axis.Right:
                    displayLen = _height;
                    maxVal = Farenh2Cels(dataRect.maxY);
                    minVal = Farenh2Cels(dataRect.minY);
                    len = maxVal;
                    if (minVal < 0)
                        len += Math.Abs(minVal);
                    break;
                case Axis.Top:
                    displayLen = _width;
                    maxVal = Psig2Bar(dataRect.maxX);
                    minVal = Psig2Bar(dataRect.minX);
                    len = maxVal;
                    if (minVal < 0)
                        len += Math.Abs(minVal);
                    break;
                default:
                    throw new Exception("Not implemented");
            }
            int grid = GetGridValue(len, displayLen, pixes);

            int offset = minVal < 0 ? minVal : 0;
            // conv is data units per pixel. Example (Left): Y 0 to 100, _height 400, _top 10,
            // pixes 50 give grid 10 and conv 0.25; j=100 maps to 10 and j=0 to 410.
            double conv = (double)len / (double)displayLen;
            for (int j = maxVal; j >= minVal; j--)
            {
                // A negative multiple also has remainder 0, so negative ticks are kept.
                if (j % grid == 0)
                {
                    int value = 0;
                    if (axis == Axis.Left || axis == Axis.Right)
                        value = (int)(this._height - Math.Floor((j - offset) / conv) + this._top);
                    if (axis == Axis.Bottom || axis == Axis.Top)
                        value = (int)Math.Floor((j - offset) / conv) + this._left;
                    retval.Add(new GridVal(value, j));
                }
            }
            return retval;
        }
    }
}
