/*
 * Pipeline diameter modelled as a Length, with its own operators so that combining two diameters
 * gives a Diameter rather than a Length. Each operator reads both operands in metres, and GetArea
 * turns the diameter into a circular cross-section area in mm².
 */
using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Diameter (pipeline).
    /// </summary>
    [Serializable]
    public sealed class Diameter : Length
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public Diameter() : base() { }
        public Diameter(double value, LengthUnit unit)
            : base(value, unit) { }
        public Diameter(double value, string unit)
            : base(value, unit) { }

        /// <summary>
        /// Both operands are read in m and the result is built in m, so 50 mm + 0.1 m gives a
        /// Diameter of 0.15 m. A Diameter mixed with a plain Length resolves to Length's operator
        /// instead.
        /// </summary>
        public static Diameter operator +(Diameter l1, Diameter l2)
        {
            return new Diameter(l1[LengthUnit.m] + l2[LengthUnit.m], LengthUnit.m);
        }

        public static Diameter operator -(Diameter l1, Diameter l2)
        {
            return new Diameter(l1[LengthUnit.m] - l2[LengthUnit.m], LengthUnit.m);
        }

        public static Diameter operator *(Diameter l1, Diameter l2)
        {
            return new Diameter(l1[LengthUnit.m] * l2[LengthUnit.m], LengthUnit.m);
        }

        public static Diameter operator /(Diameter l1, Diameter l2)
        {
            return new Diameter(l1[LengthUnit.m] / l2[LengthUnit.m], LengthUnit.m);
        }

        public Area GetArea()
        {
            // Reads the diameter in mm and applies π·d²/4, so 100 mm gives π·10000/4 ≈ 7853.98
            // mm².
            return new Area(Math.PI * System.Math.Pow(this["mm"], 2) / 4.0, AreaUnit.mm2);
        }
    }
}
