/*
 * Mass kept internally in kilograms. ConvertFrom multiplies a value by its unit's kilogram factor
 * into Value, and ConvertTo divides Value by the same factor, so g, gr, lb, oz and t all convert
 * through kg. The operators read both operands in kg and return a new Mass in kg. Unit strings are
 * parsed against MassUnit before the switch.
 */
using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Mass unit. Basic unit is "kg".
    /// </summary>
    [Serializable]
    public sealed class Mass : PhysicalEntity
    {
        /// <summary>
        /// Mass constant in grams.
        /// </summary>
        private const double gToKg = 0.001;
        /// <summary>
        /// Mass constant in tonnes (metric).
        /// </summary>
        private const double tToKg = 1000;
        /// <summary>
        /// Mass constant in grains.
        /// </summary>
        private const double grToKg = 0.00006479891;
        /// <summary>
        /// Mass constant in ounces.
        /// </summary>
        private const double ozToKg = 0.02834952;
        /// <summary>
        /// Mass constant in pounds.
        /// </summary>
        private const double lbToKg = 0.4535924;

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public Mass() : base() { }
        public Mass(double value, MassUnit unit)
            : base(value, unit) { }
        public Mass(double value, string unit)
            : base(value, unit) { }

        /// <summary>
        /// Both masses are normalised to kg, so 1 t + 500 g gives 1000.5 kg.
        /// </summary>
        public static Mass operator +(Mass m1, Mass m2)
        {
            return new Mass(m1[MassUnit.kg] + m2[MassUnit.kg], MassUnit.kg);
        }

        public static Mass operator -(Mass m1, Mass m2)
        {
            return new Mass(m1[MassUnit.kg] - m2[MassUnit.kg], MassUnit.kg);
        }

        public static Mass operator *(Mass m1, Mass m2)
        {
            return new Mass(m1[MassUnit.kg] * m2[MassUnit.kg], MassUnit.kg);
        }

        public static Mass operator /(Mass m1, Mass m2)
        {
            return new Mass(m1[MassUnit.kg] / m2[MassUnit.kg], MassUnit.kg);
        }

        #region IPhysicalEntity Members

        public override Type UnitType
        {
            get { return typeof(MassUnit); }
        }

        protected override void ConvertFrom(string massUnit, double value)
        {
            // A string that is not a MassUnit name makes Enum.Parse throw ArgumentException, and
            // names are matched case-sensitively.
            Enum unit = (MassUnit)Enum.Parse(typeof(MassUnit), massUnit);

            switch ((MassUnit)unit)
            {
                case MassUnit.g:
                    Value = value * gToKg;
                    break;
                case MassUnit.gr:
                    Value = value * grToKg;
                    break;
                case MassUnit.lb:
                    Value = value * lbToKg;
                    break;
                case MassUnit.oz:
                    Value = value * ozToKg;
                    break;
                // Tonnes multiply by 1000, so 2.5 t becomes 2500 kg.
                case MassUnit.t:
                    Value = value * tToKg;
                    break;
                default:
                    // A parsed unit without its own case, kg included, throws
                    // ArgumentOutOfRangeException with the localized message.
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            };
        }

        protected override double ConvertTo(string massUnit)
        {
            Enum unit = (MassUnit)Enum.Parse(typeof(MassUnit), massUnit);

            switch ((MassUnit)unit)
            {
                case MassUnit.g:
                    return Value / gToKg;
                case MassUnit.gr:
                    return Value / grToKg;
                case MassUnit.lb:
                    // 1 kg read in lb gives 1 / 0.4535924 ≈ 2.2046.
                    return Value / lbToKg;
                case MassUnit.oz:
                    return Value / ozToKg;
                case MassUnit.t:
                    return Value / tToKg;
                default:
                    // Mirrors ConvertFrom, so each unit here also needs a case there for values to
                    // round-trip.
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            };
        }

        #endregion
    }
}
