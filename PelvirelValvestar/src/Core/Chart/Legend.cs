using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using Pelvirel.Valvestar.Core.Sizings.API520;

namespace Pelvirel.Valvestar.Core.Chart
{
    /// <summary>
    /// The legend of an API 520 chart: per body material, one item per valve article of the
    /// orifice and lifting device, each with its pressure ratings, colour and curve (POLYGON id;
    /// -1 for none). Items are read from the API520CHART table, ordered by pressure rating, and
    /// coloured from the chart palette in that order.
    /// </summary>
    public sealed class Legend
    {
        public sealed class LegendItem
        {
            private readonly PR _pr;
            private readonly string _articleNumber;
            private readonly Color _color;
            private readonly int _polygonId;

            public LegendItem(PR pr, string articleNumber, Color color, int polygonId)
            {
                _pr = pr;
                _articleNumber = articleNumber;
                _color = color;
                _polygonId = polygonId;
            }

            public PR PR
            {
                get { return _pr; }
            }

            public string ArticleNumber
            {
                get { return _articleNumber; }
            }

            public Color Color
            {
                get { return _color; }
            }

            public int PolygonId
            {
                get { return _polygonId; }
            }
        }

        private readonly Dictionary<API520Material, List<LegendItem>> _items = new Dictionary<API520Material, List<LegendItem>>();

        public Dictionary<API520Material, List<LegendItem>> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// WC6 and WCB share a chart, so either of them loads both.
        /// </summary>
        public static Legend Create(Orifice orifice, API520Material material, int liftingDeviceId)
        {
            Legend legend = new Legend();
            if (material == API520Material.WC6 || material == API520Material.WCB)
            {
                legend._items[API520Material.WC6] = LoadItems(orifice, API520Material.WC6, liftingDeviceId);
                legend._items[API520Material.WCB] = LoadItems(orifice, API520Material.WCB, liftingDeviceId);
            }
            else
            {
                legend._items[material] = LoadItems(orifice, material, liftingDeviceId);
            }
            return legend;
        }

        private static List<LegendItem> LoadItems(Orifice orifice, API520Material material, int liftingDeviceId)
        {
            List<LegendItem> items = new List<LegendItem>();
            using (DbCommand cmd = Utils.CreateApplicationCommand(
                "SELECT PRINLET, PROUTLET, ARTICLE, POLYGONID FROM API520CHART WHERE ORIFICE = @ORIFICE AND BODYMAT = @BODYMAT AND LIFTDEVID = @LIFTDEVID ORDER BY PRINLET, PROUTLET"))
            {
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@ORIFICE", orifice.ToString()));
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@BODYMAT", (int)material));
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@LIFTDEVID", liftingDeviceId));
                cmd.Connection.Open();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        PR pr = new PR(Convert.ToString(reader[0]), Convert.ToString(reader[1]));
                        int polygonId = Convert.IsDBNull(reader[3]) ? -1 : Convert.ToInt32(reader[3]);
                        Color color = Chart.Colors[items.Count % Chart.Colors.Count];
                        items.Add(new LegendItem(pr, Convert.ToString(reader[2]), color, polygonId));
                    }
                }
                cmd.Connection.Close();
            }
            return items;
        }
    }

    /// <summary>
    /// Inlet and outlet pressure rating (class) of an API 520 valve, shown as "inlet x outlet".
    /// </summary>
    public struct PR
    {
        private readonly string _inlet;
        private readonly string _outlet;

        public PR(string inlet, string outlet)
        {
            _inlet = inlet;
            _outlet = outlet;
        }

        public string Inlet
        {
            get { return _inlet; }
        }

        public string Outlet
        {
            get { return _outlet; }
        }

        public override string ToString()
        {
            return _inlet + " x " + _outlet;
        }
    }

    /// <summary>
    /// Body material of a chart diagram.
    /// </summary>
    public sealed class Material
    {
        private readonly int _id;
        private readonly string _name;

        public Material(int id, string name)
        {
            _id = id;
            _name = name;
        }

        public int Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }
    }
}
