/*
 * Stores an angle as one double in the enum's default unit and converts to or from six other angle
 * units, each by a single factor. The base constructors and indexer call ConvertFrom and ConvertTo
 * only for units other than the default, and they raise the change events themselves. ConvertTo
 * divides by the same factor that ConvertFrom multiplies by, so a value returns unchanged apart
 * from floating-point rounding. The operators read both operands in rad and return a new Angle
 * selected in rad.
 */
using System;
using System.Linq;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Represent an angle unit. The default unit is radian [rad].
    /// </summary>
    [Serializable]
    public sealed class Angle : PhysicalEntity
    {
        #region Private Constants

        /// <summary>
        /// Each constant is the number of rad in one of the named unit, e.g. 90 degree gives 90 ×
        /// 0.01745329 = 1.5707961 rad.
        /// </summary>
        private const double degreeTorad = 1.745329e-2;
        private const double gonTorad = 1.570796e-2;
        private const double milTorad = 9.817477e-4;
        private const double minuteTorad = 2.908882e-4;
        private const double secondTorad = 4.848137e-6;
        private const double rTorad = 6.283185e+0; //revolution = vollkreis
        #endregion

        #region Constructors

        /// <summary>
        /// The base initialization leaves the value at NaN, so IsNaN stays true until a value is
        /// set.
        /// </summary>
        public Angle()
        {
        }

        /// <summary>
        /// The base turns the enum into its name and stores the value through the indexer, which
        /// calls ConvertFrom unless that name is DefaultUnit.
        /// </summary>
        public Angle(double value, AngleUnit unit)
            : base(value, unit as Enum)
        {
        }

        public Angle(double value, string unit)
            : base(value, unit)
        {
        }
		#endregion

		#region Operators

		public static Angle operator +(Angle a1, Angle a2)
		{
			// Each side is read in rad whatever its selected unit, e.g. 90 degree + 100 gon =
			// 1.5707961 + 1.570796 = 3.1415921 rad, and the result is selected in rad.
			return new Angle(a1[AngleUnit.rad] + a2[AngleUnit.rad], AngleUnit.rad);
		}

		public static Angle operator -(Angle a1, Angle a2)
		{
			return new Angle(a1[AngleUnit.rad] - a2[AngleUnit.rad], AngleUnit.rad);
		}

		public static Angle operator *(Angle a1, Angle a2)
		{
			return new Angle(a1[AngleUnit.rad] * a2[AngleUnit.rad], AngleUnit.rad);
		}

		public static Angle operator /(Angle a1, Angle a2)
		{
			return new Angle(a1[AngleUnit.rad] / a2[AngleUnit.rad], AngleUnit.rad);
		}

		#endregion

		/// <summary>
        /// Gets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        public override Type UnitType
        {
            // The base constructor reads this before any Angle constructor body runs, taking the
            // name of the member with value 0 as DefaultUnit, so it must return a constant.
            get { return typeof(AngleUnit); }
        }

        #region ConvertFrom

        /// <summary>
        /// Converts a value in the specified unit to the default unit and saves this value.
        /// </summary>
        /// <param name="angleUnit">The specified unit.</param>
        /// <param name="value">The value in the specified unit.</param>
        protected override void ConvertFrom(string angleUnit, double value)
        {
            // There is no case for DefaultUnit because the base never routes it here; Enum.Parse
            // throws on an undefined name, and a numeric string that parses to an undefined value
            // reaches the default throw.
            AngleUnit unit = (AngleUnit)Enum.Parse(typeof(AngleUnit), angleUnit);
            switch (unit)
            {
                case AngleUnit.degree:
                    // Writes Value directly and raises no event; the calling base setter raises
                    // Changed afterwards.
                    this.Value = value * degreeTorad;
                    break;
                case AngleUnit.gon:
                    this.Value = value * gonTorad;
                    break;
                case AngleUnit.mil:
                    this.Value = value * milTorad;
                    break;
                case AngleUnit.minute:
                    this.Value = value * minuteTorad;
                    break;
                case AngleUnit.rev:
                    this.Value = value * rTorad;
                    break;
                case AngleUnit.second:
                    this.Value = value * secondTorad;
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
        /// <param name="angleUnit">The specified unit.</param>
        /// <returns>The value in the specified unit.</returns>
        protected override double ConvertTo(string angleUnit)
        {
            AngleUnit unit = (AngleUnit)Enum.Parse(typeof(AngleUnit), angleUnit);
            switch (unit)
            {
                case AngleUnit.degree:
                    // Dividing by the factor used in ConvertFrom turns 1.5707961 rad back into 90
                    // degree.
                    return this.Value / degreeTorad;
                case AngleUnit.gon:
                    return this.Value / gonTorad;
                case AngleUnit.mil:
                    return this.Value / milTorad;
                case AngleUnit.minute:
                    return this.Value / minuteTorad;
                case AngleUnit.rev:
                    return this.Value / rTorad;
                case AngleUnit.second:
                    return this.Value / secondTorad;
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        #endregion
    }
}
