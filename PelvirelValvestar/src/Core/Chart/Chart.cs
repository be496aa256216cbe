/*
 * Builds the data for a chart of one orifice. Chart.Create stores the orifice, lifting device id,
 * pressure and temperature, builds a Legend, and then adds one Diagram per material. Each Diagram
 * holds a Series for every legend item of its material that has a polygon. The legend has to exist
 * before the diagrams because Diagram.Create reads its items by material. The service point marks
 * pressure in psi-g and temperature in °F, each rounded up to a whole number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Pelvirel.Valvestar.Core.Sizings.API520;

namespace Pelvirel.Valvestar.Core.Chart
{
    public sealed class Chart
    {
        #region Fields

        /// <summary>
        /// Shared palette of ten colors filled once by the static constructor; the list is mutable
        /// and static, so a change to it affects every chart.
        /// </summary>
        internal static readonly List<Color> Colors = new List<Color>();

        private List<Diagram> _diagrams;

        private Orifice _orifice;

        private Int32 _liftingDeviceId;

        private Legend _legend;

        private Units.Temperature _temperature;

        private Units.Pressure _pressure;

        private Point _serviceCondition;

        #endregion

        static Chart()
        {
            Colors.Add(Color.Yellow);
            Colors.Add(Color.Green);
            Colors.Add(Color.Blue);
            Colors.Add(Color.Gray);
            Colors.Add(Color.Orange);
            Colors.Add(Color.Magenta);
            Colors.Add(Color.Red);
            Colors.Add(Color.Pink);
            Colors.Add(Color.Brown);
            Colors.Add(Color.Silver);
        }

        #region Properties

        /// <summary>
        /// Created on first access, so callers never see null.
        /// </summary>
        public List<Diagram> Diagrams
        {
            get
            {
                if (_diagrams == null)
                {
                    _diagrams = new List<Diagram>();
                }

                return _diagrams;
            }
        }

        public Orifice Orifice
        {
            get
            {
                return _orifice;
            }
        }

        public Legend Legend
        {
            get
            {
                return _legend;
            }
        }

        public Int32 LiftinDeviceId
        {
            get
            {
                return _liftingDeviceId;
            }
        }

        /// <summary>
        /// Setting Temperature or Pressure does not recompute ServiceCondition, which keeps the
        /// values given to Create.
        /// </summary>
        public Units.Temperature Temperature
        {
            get
            {
                return _temperature;
            }
            set
            {
                _temperature = value;
            }
        }

        public Units.Pressure Pressure
        {
            get
            {
                return _pressure;
            }
            set
            {
                _pressure = value;
            }
        }

        public Point ServiceCondition
        {
            get
            {
                return _serviceCondition;
            }
        }

        #endregion

        #region Methods

        public static Chart Create(Orifice orifice, API520Material material, Int32 liftingDeviceId, Units.Pressure pressure, Units.Temperature temperature)
        {
            Chart chart = new Chart();
            chart._orifice = orifice;
            chart._liftingDeviceId = liftingDeviceId;
            chart._legend = Legend.Create(orifice, material, liftingDeviceId);
            chart._pressure = pressure;
            chart._temperature = temperature;
            // Ceiling rounds up: 14.2 psi-g and 212.1 °F give the point (15, 213).
            chart._serviceCondition = new Point((Int32)Math.Ceiling(pressure["psi_g"]), (Int32)Math.Ceiling(temperature["F"]));

            // WC6 and WCB share one chart: either material yields two diagrams, WC6 first and WCB
            // second, and Diagram.Create looks up legend items for each of them.
            if (material == API520Material.WC6 || material == API520Material.WCB)
            {
                chart.Diagrams.Add(Diagram.Create(orifice, API520Material.WC6, liftingDeviceId, chart.Legend));
                chart.Diagrams.Add(Diagram.Create(orifice, API520Material.WCB, liftingDeviceId, chart.Legend));
            }
            else
            {
                chart.Diagrams.Add(Diagram.Create(orifice, material, liftingDeviceId, chart.Legend));
            }

            return chart;
        }

        #endregion
    }

    public class Diagram
    {
        #region Fields

        private Material _material;

        private List<Series> _series;

        #endregion

        #region Properties

        public Material Material
        {
            get
            {
                return _material;
            }
            set
            {
                _material = value;
            }
        }

        /// <summary>
        /// Created on first access, so Create can add to it directly.
        /// </summary>
        public List<Series> Series
        {
            get
            {
                if (_series == null)
                {
                    _series = new List<Series>();
                }

                return _series;
            }
        }

        #endregion

        #region Methods

        public static Diagram Create(Orifice orifice, API520Material material, Int32 liftingDeviceId, Legend legend)
        {
            Diagram diagram = new Diagram();
            // The material id is the enum's integer value and its name is the enum member's name.
            diagram.Material = new Material((int)material, material.ToString());

            foreach (Legend.LegendItem item in legend.Items[material])
            {
                // Legend items with PolygonId -1 get no series, so they appear in the legend but
                // not in the diagram.
                if (item.PolygonId != -1)
                {
                    // Each series takes the legend item's color, which keeps series and legend
                    // entries matched.
                    Series series = Core.Chart.Series.Create(orifice, material, liftingDeviceId, item.PR, item.ArticleNumber, item.Color, item.PolygonId);
                    diagram.Series.Add(series);
                }
            }

            return diagram;
        }

        #endregion
    }
}
