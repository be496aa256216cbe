/*
 * Percentage value built on the shared PhysicalEntity base. The constructors hand the value and
 * unit to the base, and UnitType tells the base to resolve unit names against PercentageUnit. The
 * four operators read both operands in percent through the base indexer and return a new percent
 * object.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
    [Serializable]
    public sealed class Percentage : PhysicalEntity
    {
        public Percentage() : base() {}
        public Percentage(double value, PercentageUnit unit) : base(value, unit) {}
        public Percentage(double value, String unit) : base(value, unit) {}

        /// <summary>
        /// Neither operand is changed. The raw percent numbers are combined, so 30 percent + 20
        /// percent gives 50 percent, and 30 percent * 20 percent gives 600 percent.
        /// </summary>
        public static Percentage operator +(Percentage m1, Percentage m2)
        {
            return new Percentage(m1[PercentageUnit.percent] + m2[PercentageUnit.percent], PercentageUnit.percent);
        }

        public static Percentage operator -(Percentage m1, Percentage m2)
        {
            return new Percentage(m1[PercentageUnit.percent] - m2[PercentageUnit.percent], PercentageUnit.percent);
        }

        public static Percentage operator *(Percentage m1, Percentage m2)
        {
            return new Percentage(m1[PercentageUnit.percent] * m2[PercentageUnit.percent], PercentageUnit.percent);
        }

        public static Percentage operator /(Percentage m1, Percentage m2)
        {
            return new Percentage(m1[PercentageUnit.percent] / m2[PercentageUnit.percent], PercentageUnit.percent);
        }

        public override Type UnitType
        {
            get { return typeof(PercentageUnit); }
        }

        protected override void ConvertFrom(string percentageUnit, double value)
        {
        }

        protected override double ConvertTo(string percentageUnit)
        {
            throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
        }
    }
}
