/*
 * Draws a chart's legend as a grid of colored cells in a Windows Forms control. Assigning Chart
 * sets the control's height, rebuilds the cell table through PrepareCells and requests a repaint.
 * OnPaint then hands its Graphics to DrawItems, which lays the table out in fixed-height rows and
 * equal-width columns. The cell table is the only state shared by building and drawing, and the
 * Chart setter fills it before any paint that has a chart to draw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core.Chart;
using static Pelvirel.Valvestar.Core.Chart.Legend;

namespace Valvestar.UI.Components.SelectionChart {
    public class LegendView : System.Windows.Forms.UserControl {
        /// <summary>
        /// One grid entry: a fill color and the centered text drawn on it. A default Cell has
        /// Color.Empty, which is fully transparent, so only its border and text show.
        /// </summary>
        struct Cell {
            public Color color;
            public string text;
        }

        #region Constants
        /// <summary>
        /// Pixel height of every row, used both for the control's Height and for each row's
        /// vertical offset.
        /// </summary>
        const int rowHeight = 16;
        #endregion

        #region Fields
        private Chart _chart;
        /// <summary>
        /// Jagged table indexed [row][column]: row 0 holds the first material's PR values, and each
        /// later row holds one material's name followed by its article numbers.
        /// </summary>
        private Cell[][] _cells;
        #endregion

        #region Properties
        /// <summary>
        /// Get or set the Chart to display.
        /// </summary>
        public Chart Chart {
            get { return _chart; }
            // Assigning null only clears the field, leaving height and cells unchanged with no
            // repaint, so later paints draw nothing.
            set {
                _chart = value;
                if (_chart != null) {
                    // One row per diagram plus the header row, plus one pixel so the last row's
                    // bottom border stays visible; for example, 3 diagrams give 4 * 16 + 1 = 65.
                    Height = (_chart.Diagrams.Count + 1) * rowHeight + 1;
                    PrepareCells();
                    Invalidate();
                }
            }
        }
        #endregion

        #region Construction/Destruction
        public LegendView() {
            InitializeComponent();
        }
        #endregion


        private void PrepareCells() {
            _cells = new Cell[_chart.Legend.Items.Count + 1][];

            Dictionary<Pelvirel.Valvestar.Core.Sizings.API520.API520Material, List<LegendItem>>.Enumerator i = _chart.Legend.Items.GetEnumerator();
            // An empty legend leaves a single empty header cell. Otherwise the first material
            // supplies both the header row and its own article row.
            if (!i.MoveNext()) {
                _cells[0] = new Cell[1];
                return;
            }
            {
                // The first material's item count fixes the column count for every row, with
                // column 0 added for the material name.
                int count = i.Current.Value.Count;
                _cells[0] = new Cell[count + 1];
                _cells[1] = new Cell[count + 1];

                _cells[1][0].text = i.Current.Key.ToString();
                int index = 1;
                foreach (LegendItem it in i.Current.Value) {
                    _cells[0][index].color = it.Color;
                    _cells[0][index].text = it.PR.ToString();

                    _cells[1][index].color = it.Color;
                    _cells[1][index].text = it.ArticleNumber;
                    ++index;
                }

                // Rows from 2 on hold the remaining materials in enumeration order, with article
                // numbers only and no header of their own.
                int y = 2;
                while (i.MoveNext()) {
                    _cells[y] = new Cell[count + 1];

                    _cells[y][0].text = i.Current.Key.ToString();
                    index = 1;
                    foreach (LegendItem it in i.Current.Value) {
                        _cells[y][index].color = it.Color;
                        _cells[y][index].text = it.ArticleNumber;
                        ++index;
                    }

                    ++y;
                }
            }
        }

        /// <summary>
        /// Method for drawing all the items of the legend.
        /// </summary>
        private void DrawItems(Graphics g) {
            using (Font f = new Font("Tahoma", 8, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204)) {
                using (Brush bBlack = new SolidBrush(Color.Black)) {
                    using (Brush bWhite = new SolidBrush(Color.White)) {
                        using (StringFormat format = new StringFormat()) {
                            format.Alignment = StringAlignment.Center;

                            // Integer division of the width by the header row's length; with Width
                            // 394 and 4 columns each cell is 98 pixels wide, leaving 2 pixels
                            // unpainted at the right.
                            int w = Width / _cells[0].Length;
                            for (int y = 0; y < _cells.Length; ++y) {
                                for (int x = 0; x < _cells[y].Length; ++x) {
                                    using (Brush b = new SolidBrush(_cells[y][x].color)) {
                                        // Cell (y, x) starts at (x * w, y * 16), so row 2, column
                                        // 1 starts at (98, 32).
                                        g.FillRectangle(b, x * w, y * rowHeight, w, rowHeight);
                                    }

                                    System.Drawing.Brush spinBrush = bBlack;
                                    // Text is white on these four dark fills and black on every
                                    // other color, including transparent empty cells.
                                    if (_cells[y][x].color == Color.Blue
                                        || _cells[y][x].color == Color.Green
                                        || _cells[y][x].color == Color.Gray
                                        || _cells[y][x].color == Color.Brown
                                        ) {
                                        spinBrush = bWhite;
                                    }
                                    using (Pen p = new Pen(Color.Black)) {
                                        g.DrawRectangle(p, x * w, y * rowHeight, w, rowHeight);
                                    }

                                    // The x coordinate is the cell's center because the format
                                    // centers text horizontally; y is the row's top, so the text
                                    // is not centered vertically.
                                    g.DrawString(_cells[y][x].text, f, spinBrush, x * w + w / 2, y * rowHeight, format);
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;

            // Before any chart is assigned, _cells is still null, so this return also keeps
            // DrawItems from reading it.
            if (_chart == null) {
                return;
            }

            DrawItems(g);
        }

        protected override void OnResize(EventArgs e) {
            // Column widths are derived from Width, so any resize needs a full repaint.
            base.OnResize(e);
            Invalidate();
        }


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;


        #region Component Designer generated code        
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // LegendView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LegendView";
            this.Size = new System.Drawing.Size(394, 69);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
