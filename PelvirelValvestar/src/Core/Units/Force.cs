/*
 * Force kept internally in newtons. ConvertFrom scales an incoming value by its unit's newton
 * factor into Value, and ConvertTo divides Value by the same factor, so dyn, kgf, kp, lbf and ozf
 * all pass through N. The operators read both operands in N and build a new Force in N. Unit
 * strings are parsed against ForceUnit before a factor is chosen.
 */
using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Force unit. Basic unit is "N".
    /// </summary>
    [Serializable]
    public sealed class Force : PhysicalEntity
    {
        /// <summary>
        /// Force constant in dynes.
        /// </summary>
        private const double dynToN = 1e-5;
        /// <summary>
        /// Force constant in kilograms-force.
        /// </summary>
        private const double kgfToN = 9.80665;
        /// <summary>
        /// Force constant in kilopounds (kp).
        /// </summary>
        private const double kpToN = 9.80665;
        /// <summary>
        /// Force constant in ounces-force.
        /// </summary>
        private const double ozfToN = 0.2780139;
        /// <summary>
        /// Force constant in pounds-force.
        /// </summary>
        private const double lbfToN = 4.448222;

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public Force() : base() { }
        public Force(double value, ForceUnit unit)
            : base(value, unit) { }
        public Force(double value, string unit)
            : base(value, unit) { }

        /// <summary>
        /// Operands are normalised to N before adding, so 1 kgf + 1 N gives 10.80665 N.
        /// </summary>
        public static Force operator +(Force f1, Force f2)
        {
            return new Force(f1[ForceUnit.N] + f2[ForceUnit.N], ForceUnit.N);
        }

        public static Force operator -(Force f1, Force f2)
        {
            return new Force(f1[ForceUnit.N] - f2[ForceUnit.N], ForceUnit.N);
        }

        public static Force operator *(Force f1, Force f2)
        {
            return new Force(f1[ForceUnit.N] * f2[ForceUnit.N], ForceUnit.N);
        }

        public static Force operator /(Force f1, Force f2)
        {
            return new Force(f1[ForceUnit.N] / f2[ForceUnit.N], ForceUnit.N);
        }

        #region IPhysicalEntity Members

        public override Type UnitType
        {
            get { return typeof(ForceUnit); }
        }

        protected override void ConvertFrom(string forceUnit, double value)
        {
            // Enum.Parse throws ArgumentException for a string that is not a ForceUnit name; the
            // match is case-sensitive.
            Enum unit = (ForceUnit)Enum.Parse(typeof(ForceUnit), forceUnit);

            switch ((ForceUnit)unit)
            {
                case ForceUnit.dyn:
                    Value = value * dynToN;
                    break;
                case ForceUnit.kgf:
                    Value = value * kgfToN;
                    break;
                // kp uses the same 9.80665 factor as kgf, so the two units always give identical
                // newton values.
                case ForceUnit.kp:
                    Value = value * kpToN;
                    break;
                case ForceUnit.lbf:
                    Value = value * lbfToN;
                    break;
                case ForceUnit.ozf:
                    Value = value * ozfToN;
                    break;
                // A parsed ForceUnit without a case here, N included, throws
                // ArgumentOutOfRangeException with the localized message.
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            };
        }

        protected override double ConvertTo(string forceUnit)
        {
            Enum unit = (ForceUnit)Enum.Parse(typeof(ForceUnit), forceUnit);

            switch ((ForceUnit)unit)
            {
                case ForceUnit.dyn:
                    // Dividing by the 1e-5 factor turns 1 N into 100000 dyn.
                    return Value / dynToN;
                case ForceUnit.kgf:
                    return Value / kgfToN;
                case ForceUnit.kp:
                    return Value / kpToN;
                case ForceUnit.lbf:
                    // 4.448222 N read in lbf gives 1.
                    return Value / lbfToN;
                case ForceUnit.ozf:
                    return Value / ozfToN;
                default:
                    // Kept in step with ConvertFrom: a unit handled on one side but not the other
                    // would fail only in one direction.
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            };
        }

        #endregion
    }
}
