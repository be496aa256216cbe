/*
 * Heat flow rate kept internally in watts. ConvertFrom multiplies by a unit's watt factor into
 * Value, and ConvertTo divides Value by that factor, so Btu_h, Btu_s, cal_s and kW convert through
 * W. The operators read both operands in W and return a new HeatFlowRate in W. Unit names are
 * strings parsed against HeatFlowRateUnit before the switch.
 */
using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Heat flow rate unit. Basic unit is "W".
    /// </summary>
    [Serializable]
    public sealed class HeatFlowRate : PhysicalEntity
    {
        /// <summary>
        /// Flow rate constant in Btu / h.
        /// </summary>
        private const double Btu_hToW = 0.2930711;
        /// <summary>
        /// Flow rate constant in Btu / s.
        /// </summary>
        private const double Btu_sToW = 1055.056;
        /// <summary>
        /// Flow rate constant in cal / s.
        /// </summary>
        private const double cal_sToW = 4.1868;
        /// <summary>
        /// Flow rate constant in kW.
        /// </summary>
        private const double kWToW = 1000.0;

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public HeatFlowRate() : base() { }
        public HeatFlowRate(double value, HeatFlowRateUnit unit)
            : base(value, unit) { }
        public HeatFlowRate(double value, string unit)
            : base(value, unit) { }

        /// <summary>
        /// Both operands are taken in W first: 0.5 kW + 200 W gives 700 W.
        /// </summary>
        public static HeatFlowRate operator +(HeatFlowRate u1, HeatFlowRate u2)
        {
            return new HeatFlowRate(u1[HeatFlowRateUnit.W] + u2[HeatFlowRateUnit.W], HeatFlowRateUnit.W);
        }

        public static HeatFlowRate operator -(HeatFlowRate u1, HeatFlowRate u2)
        {
            return new HeatFlowRate(u1[HeatFlowRateUnit.W] - u2[HeatFlowRateUnit.W], HeatFlowRateUnit.W);
        }

        public static HeatFlowRate operator *(HeatFlowRate u1, HeatFlowRate u2)
        {
            return new HeatFlowRate(u1[HeatFlowRateUnit.W] * u2[HeatFlowRateUnit.W], HeatFlowRateUnit.W);
        }

        public static HeatFlowRate operator /(HeatFlowRate u1, HeatFlowRate u2)
        {
            return new HeatFlowRate(u1[HeatFlowRateUnit.W] / u2[HeatFlowRateUnit.W], HeatFlowRateUnit.W);
        }

        #region IPhysicalEntity Members

        public override Type UnitType
        {
            get { return typeof(HeatFlowRateUnit); }
        }

        protected override void ConvertFrom(string heatFlowRateUnit, double value)
        {
            // A name that is not in HeatFlowRateUnit makes Enum.Parse throw ArgumentException
            // before the switch is reached.
            Enum unit = (HeatFlowRateUnit)Enum.Parse(typeof(HeatFlowRateUnit), heatFlowRateUnit);

            switch ((HeatFlowRateUnit)unit)
            {
                // The Btu_h factor is the Btu_s factor divided by 3600 (1055.056 / 3600 ≈
                // 0.2930711), so 3600 Btu_h and 1 Btu_s both give about 1055.056 W.
                case HeatFlowRateUnit.Btu_h:
                    Value = value * Btu_hToW;
                    break;
                case HeatFlowRateUnit.Btu_s:
                    Value = value * Btu_sToW;
                    break;
                case HeatFlowRateUnit.cal_s:
                    Value = value * cal_sToW;
                    break;
                case HeatFlowRateUnit.kW:
                    Value = value * kWToW;
                    break;
                // A parsed unit without a case, W itself included, throws
                // ArgumentOutOfRangeException with the localized message.
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        protected override double ConvertTo(string heatFlowRateUnit)
        {
            Enum unit = (HeatFlowRateUnit)Enum.Parse(typeof(HeatFlowRateUnit), heatFlowRateUnit);

            switch ((HeatFlowRateUnit)unit)
            {
                case HeatFlowRateUnit.Btu_h:
                    // 1 W read in Btu_h gives 1 / 0.2930711 ≈ 3.412.
                    return Value / Btu_hToW;
                case HeatFlowRateUnit.Btu_s:
                    return Value / Btu_sToW;
                case HeatFlowRateUnit.cal_s:
                    return Value / cal_sToW;
                case HeatFlowRateUnit.kW:
                    // 1500 W read in kW gives 1.5.
                    return Value / kWToW;
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        #endregion
    }
}
