/*
 * Stores an area as one double in the enum's default unit and converts to or from five other
 * units. It multiplies by a per-unit factor on the way in and divides by the same factor on the
 * way out. The base constructors and indexer reach these conversions only for units other than the
 * default, and they raise the events themselves. The operators work on m2 values and return a new
 * Area selected in m2, and GetDiameter turns the area into the diameter of a circle.
 */
using System;
using System.Linq;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Represent an area unit. The default unit is square meter [m2].
    /// </summary>
	[Serializable]
	public sealed class Area : PhysicalEntity
	{
        #region Private Constants

        /// <summary>
        /// Each factor is the number of m2 in one of the named unit, e.g. 3 cm2 × 1.0e-4 = 0.0003
        /// m2.
        /// </summary>
        private const double mm2ToM2 = 1.0e-6d;
        private const double cm2ToM2 = 1.0e-4d;
        private const double ft2ToM2 = 9.290304e-2d;
        private const double in2ToM2 = 6.4516e-4d;
        private const double yd2ToM2 = 0.8361274d;

        #endregion

        #region Constructors

        public Area()
        {
        }

        /// <summary>
        /// The enum is passed to the base as an Enum, which stores the value in the default unit
        /// and selects that unit.
        /// </summary>
        public Area(double value, AreaUnit unit)
            : base(value, unit)
        {
        }

        public Area(double value, string unit)
            : base(value, unit)
        {
        }
        #endregion

        #region Operators


        public static Area operator +(Area a1, Area a2)
        {
            // Both operands are read in m2 regardless of their selected units, and a null operand
            // throws when it is indexed.
            return new Area(a1[AreaUnit.m2] + a2[AreaUnit.m2], AreaUnit.m2);
        }


        public static Area operator -(Area a1, Area a2)
        {
            return new Area(a1[AreaUnit.m2] - a2[AreaUnit.m2], AreaUnit.m2);
        }

        public static Area operator *(Area a1, Area a2)
        {
            return new Area(a1[AreaUnit.m2] * a2[AreaUnit.m2], AreaUnit.m2);
        }


        public static Area operator /(Area a1, Area a2)
        {
            return new Area(a1[AreaUnit.m2] / a2[AreaUnit.m2], AreaUnit.m2);
        }

		#endregion

		/// <summary>
        /// Gets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        public override Type UnitType
        {
            // The base constructor reads this to name DefaultUnit after the member with value 0,
            // before any Area constructor body runs.
            get { return typeof(AreaUnit); }
        }

        #region GetDiameter
        public Diameter GetDiameter()
        {
            // Solves A = πd²/4 for d using the area in mm2, e.g. 78.5398 mm2 gives √(4 × 78.5398 /
            // π) = √100 = 10 mm; a NaN area gives a NaN diameter.
            return new Diameter(Math.Sqrt(this[AreaUnit.mm2]*4/Math.PI),LengthUnit.mm);
        }

        #endregion

        #region ConvertFrom

        /// <summary>
        /// Converts a value in the specified unit to the default unit and saves this value.
        /// </summary>
        /// <param name="areaUnit">The specified unit.</param>
        /// <param name="value">The value in the specified unit.</param>
        protected override void ConvertFrom(string areaUnit, double value)
        {
            // The default unit never gets here, so it has no case; an undefined name makes
            // Enum.Parse throw before the switch is reached.
            AreaUnit unit = (AreaUnit)Enum.Parse(typeof(AreaUnit), areaUnit);
            switch (unit)
            {
                case AreaUnit.cm2:
                    // Sets Value without raising events; the base setter that called this raises
                    // Changed afterwards.
                    this.Value = value * cm2ToM2;
                    break;
                case AreaUnit.ft2:
                    this.Value = value * ft2ToM2;
                    break;
                case AreaUnit.in2:
                    this.Value = value * in2ToM2;
                    break;
                case AreaUnit.mm2:
                    this.Value = value * mm2ToM2;
                    break;
                case AreaUnit.yd2:
                    this.Value = value * yd2ToM2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        #endregion

        #region ConvertTo

        /// <summary>
        /// Converts the from the default unit to the specified unit.
        /// </summary>
        /// <param name="areaUnit">The specified unit.</param>
        /// <returns>The value in the specified unit.</returns>
        protected override double ConvertTo(string areaUnit)
        {
            AreaUnit unit = (AreaUnit)Enum.Parse(typeof(AreaUnit), areaUnit);
            switch (unit)
            {
                case AreaUnit.cm2:
                    // Divides by the same factor that ConvertFrom multiplies by, so 0.0003 m2 read
                    // as cm2 gives back 3.
                    return this.Value / cm2ToM2;
                case AreaUnit.ft2:
                    return this.Value / ft2ToM2;
                case AreaUnit.in2:
                    return this.Value / in2ToM2;
                case AreaUnit.mm2:
                    return this.Value / mm2ToM2;
                case AreaUnit.yd2:
                    return this.Value / yd2ToM2;
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        #endregion
    }
}
