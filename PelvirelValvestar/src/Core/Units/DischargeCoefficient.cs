/*
 * A unitless discharge coefficient whose text form hides values that carry no usable number and
 * otherwise formats them for the current culture.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Discharge coefficient (flow direction).
    /// </summary>
    [Serializable]
    public sealed class DischargeCoefficient : ItemWithoutUnit
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DischargeCoefficient() : base() { }
        public DischargeCoefficient(double value)
            : base(value) { }

        public override string ToString()
        {
            // NaN, infinities and values that Utils.IsZero treats as zero all print as an empty
            // string, so a coefficient of 0 shows as a blank field.
            if (Double.IsNaN(Value) || Double.IsInfinity(Value) || Utils.IsZero(Value))
            {
                return String.Empty;
            }
            else if (SelectedUnitInfo != null)
            {
                // The selected unit's Format string is applied with current-culture separators, so
                // 0.62 prints as 0,62 under a comma-decimal culture.
                return Value.ToString(SelectedUnitInfo.Format, CultureInfo.CurrentCulture.NumberFormat);
            }
            else
            {
                return Value.ToString(CultureInfo.CurrentCulture.NumberFormat);
            }
        }
    }
}
