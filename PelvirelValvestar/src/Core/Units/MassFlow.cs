/*
 * Mass flow rate kept internally in kg/h. ConvertFrom multiplies a value by its unit's kg/h factor
 * into Value, and ConvertTo divides Value by that factor, so per-second, per-minute, tonne and
 * pound rates all convert through kg/h. The operators read both operands in kg_h and build a new
 * MassFlow in kg_h. Unit names are strings parsed against MassFlowUnit, whatever the parameter is
 * called.
 */
using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Mass flow rate unit. Basic unit is "kg/h".
    /// </summary>
    [Serializable]
    public sealed class MassFlow : PhysicalEntity
    {
        /// <summary>
        /// Mass flow rate constant in kg / min.
        /// </summary>
        private const double kg_minToKg_h = 60;
        /// <summary>
        /// Mass flow rate constant in kg / s.
        /// </summary>
        private const double kg_sToKg_h = 3600;
        /// <summary>
        /// Mass flow rate constant in t / h.
        /// </summary>
        private const double t_hToKg_h = 1000;
        /// <summary>
        /// Mass flow rate constant in lb / h.
        /// </summary>
        private const double lb_hToKg_h = 0.4535924;
        /// <summary>
        /// Mass flow rate constant in lb / min.
        /// </summary>
        private const double lb_minToKg_h = 27.215544;
        /// <summary>
        /// Mass flow rate constant in lb / s.
        /// </summary>
        private const double lb_sToKg_h = 1632.93264;

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public MassFlow() : base() { }
        public MassFlow(double value, MassFlowUnit unit)
            : base(value, unit) { }
        public MassFlow(double value, string unit)
            : base(value, unit) { }

        /// <summary>
        /// Both rates are taken in kg/h first: 1 kg_s + 1 kg_min gives 3600 + 60 = 3660 kg/h.
        /// </summary>
        public static MassFlow operator +(MassFlow m1, MassFlow m2)
        {
            return new MassFlow(m1[MassFlowUnit.kg_h] + m2[MassFlowUnit.kg_h], MassFlowUnit.kg_h);
        }

        public static MassFlow operator -(MassFlow m1, MassFlow m2)
        {
            return new MassFlow(m1[MassFlowUnit.kg_h] - m2[MassFlowUnit.kg_h], MassFlowUnit.kg_h);
        }

        public static MassFlow operator *(MassFlow m1, MassFlow m2)
        {
            return new MassFlow(m1[MassFlowUnit.kg_h] * m2[MassFlowUnit.kg_h], MassFlowUnit.kg_h);
        }

        public static MassFlow operator /(MassFlow m1, MassFlow m2)
        {
            return new MassFlow(m1[MassFlowUnit.kg_h] / m2[MassFlowUnit.kg_h], MassFlowUnit.kg_h);
        }
        #region IPhysicalEntity Members

        public override Type UnitType
        {
            get { return typeof(MassFlowUnit); }
        }

        protected override void ConvertFrom(string massUnit, double value)
        {
            // The string is parsed as a MassFlowUnit; Enum.Parse throws ArgumentException for any
            // other name, and the match is case-sensitive.
            Enum unit = (MassFlowUnit)Enum.Parse(typeof(MassFlowUnit), massUnit);

            switch ((MassFlowUnit)unit)
            {
                case MassFlowUnit.kg_min:
                    Value = value * kg_minToKg_h;
                    break;
                // Because the base is per hour, a per-second rate multiplies by 3600: 0.5 kg_s
                // becomes 1800 kg/h.
                case MassFlowUnit.kg_s:
                    Value = value * kg_sToKg_h;
                    break;
                // The lb_h factor equals the plain pound-to-kilogram factor, since both sides are
                // already per hour.
                case MassFlowUnit.lb_h:
                    Value = value * lb_hToKg_h;
                    break;
                // The per-minute and per-second pound factors are the lb_h factor times 60 and
                // 3600: 0.4535924 × 60 = 27.215544 and 0.4535924 × 3600 = 1632.93264.
                case MassFlowUnit.lb_min:
                    Value = value * lb_minToKg_h;
                    break;
                case MassFlowUnit.lb_s:
                    Value = value * lb_sToKg_h;
                    break;
                case MassFlowUnit.t_h:
                    Value = value * t_hToKg_h;
                    break;
                // A parsed unit without its own case, kg_h included, throws
                // ArgumentOutOfRangeException with the localized message.
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            };
        }

        protected override double ConvertTo(string massUnit)
        {
            Enum unit = (MassFlowUnit)Enum.Parse(typeof(MassFlowUnit), massUnit);

            switch ((MassFlowUnit)unit)
            {
                case MassFlowUnit.kg_min:
                    return Value / kg_minToKg_h;
                case MassFlowUnit.kg_s:
                    // Reading 7200 kg/h in kg_s divides by 3600 and gives 2.
                    return Value / kg_sToKg_h;
                case MassFlowUnit.lb_h:
                    return Value / lb_hToKg_h;
                case MassFlowUnit.lb_min:
                    return Value / lb_minToKg_h;
                case MassFlowUnit.lb_s:
                    return Value / lb_sToKg_h;
                case MassFlowUnit.t_h:
                    // Reading 2500 kg/h in t_h gives 2.5.
                    return Value / t_hToKg_h;
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            };
        }

        #endregion
    }
}
