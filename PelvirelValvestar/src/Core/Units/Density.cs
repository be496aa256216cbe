/*
 * Stores a density as one double in the enum's default unit and converts to or from five other
 * units by one factor each. The base constructors and indexer call ConvertFrom and ConvertTo only
 * for units other than DefaultUnit, and they fire Changed and SelectedUnitChanged themselves. The
 * two conversions use the same factor in opposite directions, so values return unchanged up to
 * rounding. The operators read both sides in kg_m3 and return a new Density selected in kg_m3.
 */
using System;
using System.Linq;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Represent a density unit. The default unit is kilogram per cubic meter [kg/m3].
    /// </summary>
	[Serializable]
	public sealed class Density : PhysicalEntity
	{
        #region Private Constants

        /// <summary>
        /// Each constant is the number of kg/m3 in one of the named unit, e.g. 62.4 lb_ft3 ×
        /// 16.01846 = 999.5519 kg/m3.
        /// </summary>
        private const double g_cm3Tokg_m3 = 1.0e3;
        private const double gr_galTokg_m3 = 1.711806e-2;
        private const double oz_in3Tokg_m3 = 1.729994e+3;
        private const double lb_ft3Tokg_m3 = 1.601846e+1;
        private const double lb_in3Tokg_m3 = 2.76799e+4;

        #endregion

        #region Constructors

        /// <summary>
        /// The value starts as NaN from the base initialization, so ToString returns an empty
        /// string until a value is set.
        /// </summary>
        public Density()
        {
        }

        /// <summary>
        /// The base converts the enum to its name, stores the value through the indexer and then
        /// selects that unit.
        /// </summary>
        public Density(double value, DensityUnit unit)
            : base(value, unit)
        {
        }

        public Density(double value, string unit)
            : base(value, unit)
        {
        }

        #endregion

        #region Operators

        public static Density operator +(Density d1, Density d2)
        {
            // Each operand is converted to kg_m3 before the arithmetic, so mixed selected units
            // combine correctly, and the result is selected in kg_m3.
            return new Density(d1[DensityUnit.kg_m3] + d2[DensityUnit.kg_m3], DensityUnit.kg_m3);
        }


        public static Density operator -(Density d1, Density d2)
        {
            return new Density(d1[DensityUnit.kg_m3] - d2[DensityUnit.kg_m3], DensityUnit.kg_m3);
        }

        public static Density operator *(Density d1, Density d2)
        {
            return new Density(d1[DensityUnit.kg_m3] * d2[DensityUnit.kg_m3], DensityUnit.kg_m3);
        }


        public static Density operator /(Density d1, Density d2)
        {
            return new Density(d1[DensityUnit.kg_m3] / d2[DensityUnit.kg_m3], DensityUnit.kg_m3);
        }

		#endregion

		/// <summary>
        /// Gets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        public override Type UnitType
        {
            // The base reads this during its own constructor, taking the name of the member with
            // value 0 as DefaultUnit, so it cannot depend on instance fields.
            get { return typeof(DensityUnit); }
        }

        #region ConvertFrom

        /// <summary>
        /// Converts a value in the specified unit to the default unit and saves this value.
        /// </summary>
        /// <param name="densityUnit">The specified unit.</param>
        /// <param name="value">The value in the specified unit.</param>
        protected override void ConvertFrom(string densityUnit, double value)
        {
            // DefaultUnit never reaches this method, so it has no case; Enum.Parse is
            // case-sensitive and throws for names that are not defined.
            DensityUnit unit = (DensityUnit)Enum.Parse(typeof(DensityUnit), densityUnit);
            switch (unit)
            {
                case DensityUnit.g_cm3:
                    // Writes the stored value directly, bypassing the read-only check and events
                    // that the calling base setter handles.
                    this.Value = value * g_cm3Tokg_m3;
                    break;
                case DensityUnit.gr_gal:
                    this.Value = value * gr_galTokg_m3;
                    break;
                case DensityUnit.oz_in3:
                    this.Value = value * oz_in3Tokg_m3;
                    break;
                case DensityUnit.lb_ft3:
                    this.Value = value * lb_ft3Tokg_m3;
                    break;
                case DensityUnit.lb_in3:
                    this.Value = value * lb_in3Tokg_m3;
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
        /// <param name="densityUnit">The specified unit.</param>
        /// <returns>The value in the specified unit.</returns>
        protected override double ConvertTo(string densityUnit)
        {
            DensityUnit unit = (DensityUnit)Enum.Parse(typeof(DensityUnit), densityUnit);
            switch (unit)
            {
                case DensityUnit.g_cm3:
                    // Dividing by the factor ConvertFrom multiplies with means 999.5519 kg/m3 read
                    // as lb_ft3 gives 62.4 again.
                    return this.Value / g_cm3Tokg_m3;
                case DensityUnit.gr_gal:
                    return this.Value / gr_galTokg_m3;
                case DensityUnit.oz_in3:
                    return this.Value / oz_in3Tokg_m3;
                case DensityUnit.lb_ft3:
                    return this.Value / lb_ft3Tokg_m3;
                case DensityUnit.lb_in3:
                    return this.Value / lb_in3Tokg_m3;
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        #endregion
    }
}
