/*
 * Draws a pressure-temperature chart on a panel and lets the user pick a valve by clicking its
 * area. The chart is built once in the constructor from the orifice, material, lifting device and
 * the sizing's set pressure and temperature. Each paint rebuilds the screen polygons and the
 * coordinate converter from the panel's current size. It then draws grid lines with labels, the
 * filled areas with the chosen one outlined thick in black, and a red cross at the service
 * condition. A click hit-tests the polygons from the top one down, stores the series, shows its
 * article number, enables OK and repaints. OK stays disabled until something is chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ChartDemo;
using Pelvirel.Valvestar.Core.Chart;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Valvestar.UI.Components.SelectionChart;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// API 526 selection chart: the pressure-temperature areas of the valves of one orifice, body
	/// material and lifting device, with the service condition of the sizing marked. A click on an
	/// area chooses that valve; ArticleNumber then holds its article number.
	/// </summary>
	public class FormValveSelectionChart : Form
	{
		/// <summary>
		/// Plot inset: left 40, top 20, and plot width and height are the client size minus 80,
		/// e.g. a 600×400 panel gives a 520×320 plot.
		/// </summary>
		private const int ChartMargin = 40;

		private Chart _chart;
		/// <summary>
		/// Rebuilt on every paint; the click handler tests against the last build, so its order is
		/// also the drawing order.
		/// </summary>
		private readonly List<Polygon> _polygons = new List<Polygon>();
		private CoordConverter _converter;
		/// <summary>
		/// Null until the first click that hits an area.
		/// </summary>
		private Series _selectedSeries;

		public FormValveSelectionChart(Sizing sizing, API520Material material, int liftingDeviceId, Orifice orifice)
		{
			InitializeComponent();
			this.Text = Core.Utils.GetResourceString("ButtonSelectionChart");
			this.buttonOk.Text = Core.Utils.GetResourceString("ButtonOk");
			this.buttonCancel.Text = Core.Utils.GetResourceString("ButtonCancel");

			_chart = Chart.Create(orifice, material, liftingDeviceId, sizing.ServiceCondition.SetPressure, sizing.ServiceCondition.Temperature);
			legendView.Chart = _chart;
			buttonOk.Enabled = false;
		}

		/// <summary>
		/// Article number of the chosen valve, or null while none is chosen.
		/// </summary>
		public string ArticleNumber
		{
			get { return _selectedSeries == null ? null : _selectedSeries.ArticleNumber; }
		}

		/// <summary>
		/// Converts the series of every diagram into screen polygons for the current panel size.
		/// </summary>
		private void BuildPolygons()
		{
			_polygons.Clear();
			// Math.Max keeps the plot size at least 1 when the panel is smaller than the margins.
			_converter = new CoordConverter(_chart, ChartMargin, ChartMargin / 2,
				Math.Max(1, panelChart.ClientSize.Width - 2 * ChartMargin), Math.Max(1, panelChart.ClientSize.Height - 2 * ChartMargin));
			foreach (Diagram diagram in _chart.Diagrams)
			{
				foreach (Series series in diagram.Series)
				{
					// A series needs at least three points to enclose an area; shorter series are
					// neither drawn nor clickable.
					if (series.Points.Count > 2)
					{
						_polygons.Add(new Polygon(_converter.Convert(series.Points.ToArray()), series.Color, series));
					}
				}
			}
		}

		private void panelChart_Paint(object sender, PaintEventArgs e)
		{
			// Rebuilding here keeps polygons and converter in step with any resize before the
			// click handler uses them.
			BuildPolygons();
			Graphics g = e.Graphics;
			using (Pen gridPen = new Pen(Color.LightGray))
			{
				foreach (CoordConverter.GridVal val in _converter.getGridVals(CoordConverter.Axis.Left, 30))
				{
					g.DrawLine(gridPen, _converter.Left, val.offset, _converter.Left + _converter.Width, val.offset);
					g.DrawString(val.value.ToString(), Font, Brushes.Black, 2, val.offset - 6);
				}
				foreach (CoordConverter.GridVal val in _converter.getGridVals(CoordConverter.Axis.Bottom, 60))
				{
					g.DrawLine(gridPen, val.offset, _converter.Top, val.offset, _converter.Top + _converter.Height);
					g.DrawString(val.value.ToString(), Font, Brushes.Black, val.offset - 10, _converter.Top + _converter.Height + 2);
				}
			}
			foreach (Polygon polygon in _polygons)
			{
				// Alpha 160 of 255 keeps overlapping areas visible through each other.
				using (Brush brush = new SolidBrush(Color.FromArgb(160, polygon.color)))
				{
					g.FillPolygon(brush, polygon.points);
				}
				// The chosen series gets a black 3-pixel outline; every other series gets a
				// 1-pixel outline in its own colour.
				using (Pen pen = new Pen(polygon.data == _selectedSeries ? Color.Black : polygon.color, polygon.data == _selectedSeries ? 3 : 1))
				{
					g.DrawPolygon(pen, polygon.points);
				}
			}
			// The service condition: x is the pressure in psig, y the temperature in °F.
			Point sc = _converter.Convert(_chart.ServiceCondition);
			g.DrawLine(Pens.Red, sc.X - 6, sc.Y, sc.X + 6, sc.Y);
			g.DrawLine(Pens.Red, sc.X, sc.Y - 6, sc.X, sc.Y + 6);
		}

		private void panelChart_MouseClick(object sender, MouseEventArgs e)
		{
			// The last polygon drawn is on top, so it is tested first.
			for (int i = _polygons.Count - 1; i >= 0; i--)
			{
				if (Polygon.PointInPolygon(e.Location, _polygons[i].points))
				{
					// The Polygon carries its Series as data, so the cast recovers the series
					// behind the clicked area.
					_selectedSeries = (Series)_polygons[i].data;
					labelArticle.Text = _selectedSeries.ArticleNumber;
					buttonOk.Enabled = true;
					// Repaint so the thick outline moves to the newly chosen area.
					panelChart.Invalidate();
					return;
				}
			}
		}

		private void panelChart_Resize(object sender, EventArgs e)
		{
			// Invalidate makes the next paint rebuild the polygons at the new size.
			panelChart.Invalidate();
		}

		#region Designer required
		private Panel panelChart;
		private LegendView legendView;
		private Panel panelButtons;
		private Label labelArticle;
		private Button buttonOk;
		private Button buttonCancel;

		private void InitializeComponent()
		{
			this.panelChart = new System.Windows.Forms.Panel();
			this.legendView = new LegendView();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.labelArticle = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelChart
			// 
			this.panelChart.BackColor = System.Drawing.SystemColors.Window;
			this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelChart.Name = "panelChart";
			this.panelChart.Paint += new System.Windows.Forms.PaintEventHandler(this.panelChart_Paint);
			this.panelChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelChart_MouseClick);
			this.panelChart.Resize += new System.EventHandler(this.panelChart_Resize);
			// 
			// legendView
			// 
			this.legendView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.legendView.Name = "legendView";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.labelArticle);
			this.panelButtons.Controls.Add(this.buttonOk);
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(600, 40);
			// 
			// labelArticle
			// 
			this.labelArticle.Location = new System.Drawing.Point(10, 12);
			this.labelArticle.Name = "labelArticle";
			this.labelArticle.Size = new System.Drawing.Size(300, 16);
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(420, 8);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 24);
			this.buttonOk.TabIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(510, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 1;
			// 
			// FormValveSelectionChart
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(600, 520);
			this.Controls.Add(this.panelChart);
			this.Controls.Add(this.legendView);
			this.Controls.Add(this.panelButtons);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.Name = "FormValveSelectionChart";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
