/*
 * Builds a chart series. Create stores the identifying values passed in (PR, article, colour,
 * lifting device id, orifice, material). It then reads the series outline from the POLYGON table
 * rows that share the given polygon id. Each row becomes one Point, with the P column as x and the
 * T column as y, added in POS order to the lazily created Points list. Rows where T or P is null
 * are skipped. A value that does not parse as an integer stops the load with an exception naming
 * the article, orifice, material, lift id, PR and polygon id.
 */
using System;
using System.Collections.Generic;
using Pelvirel.Valvestar.Core.Sizings.API520;
using System.Data.Common;
using System.Data;
using System.Drawing;

namespace Pelvirel.Valvestar.Core.Chart
{
    public sealed class Series
    {
        private PR _pr;
        private String _articleNumber;
        private Color _color;
        private int _liftingDeviceId;
        private Orifice _orifice;
        private API520Material _material;
        private List<Point> _points;

        public PR PR
        {
            get { return _pr; }
        }

        public String ArticleNumber
        {
            get { return _articleNumber; }
        }

        public Color Color
        {
            get { return _color; }
        }

        public Orifice Orifice
        {
            get { return _orifice; }
        }

        public int LiftinDeviceId
        {
            get { return _liftingDeviceId; }
        }

        public API520Material Material
        {
            get { return _material; }
        }

        public List<Point> Points
        {
            get
            {
                // Created on first access so Points never returns null; a polygon id with no
                // usable rows yields an empty list rather than null.
                if (_points == null)
                {
                    _points = new List<Point>();
                }
                return _points;
            }
        }

        /// <summary>
        /// Only polygonId drives the database query; the other arguments are stored as they are and
        /// appear in the error text if a value fails to parse.
        /// </summary>
        public static Series Create(Orifice orifice, API520Material material, int liftingDeviceId, PR pr, String article, Color color, int polygonId)
        {
            Series s = new Series();
            s._articleNumber = article;
            s._color = color;
            s._liftingDeviceId = liftingDeviceId;
            s._material = material;
            s._orifice = orifice;
            s._pr = pr;
			using (DbCommand cmd = Utils.CreateApplicationCommand("SELECT T, P FROM POLYGON WHERE ID = @ID ORDER BY POS"))
            {
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@ID", polygonId));
                // The connection must be open before ExecuteReader.
                // CommandBehavior.CloseConnection makes closing the reader also close this
                // connection, which matters when a parse failure throws out of the using blocks.
                cmd.Connection.Open();
                using (DbDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // A row with either column null is dropped silently, so the series can
                        // hold fewer points than the polygon has rows.
                        if (!Convert.IsDBNull(reader[0]) && !Convert.IsDBNull(reader[1]))
                        {
                            Int32 x;
                            Int32 y;
                            object o = reader[1];
                            // P is parsed from its text as a whole number, so a value whose text
                            // is, say, 12.5 fails here and throws.
                            if (o == null || o == DBNull.Value || !Int32.TryParse(o.ToString(), out x))
                            {
                                String errorDescription = string.Format(
                                        "Error in pressure chart data! Article {0}, orifice {1}, material {2}, liftID {3}, pr {4}, poligonId {5}.",
                                        article,
                                        orifice,
                                        material,
                                        liftingDeviceId,
                                        pr,
                                        polygonId);
                                throw new Exception(errorDescription);
                            }
                            else
                            {
                                o = reader[0];
                                if (o == null || o == DBNull.Value || !Int32.TryParse(o.ToString(), out y))
                                {
                                    String errorDescription = string.Format(
                                            "Error in temperature chart data! Article {0}, orifice {1}, material {2}, liftID {3}, pr {4}, poligonId {5}.",
                                            article,
                                            orifice,
                                            material,
                                            liftingDeviceId,
                                            pr,
                                            polygonId);
                                    throw new Exception(errorDescription);
                                }
                                else
                                {
                                    // For a row with T = 200 and P = 10 this adds the point (10,
                                    // 200).
                                    s.Points.Add(new Point(x, y));
                                }
                            }
                        }
                    }
                    reader.Close();
                    cmd.Connection.Close();
                }
            }
            return s;
        }
    }
}
