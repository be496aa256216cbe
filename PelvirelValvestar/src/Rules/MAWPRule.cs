/*
 * Validates a maximum allowable working pressure as strictly above 0 bar_g. Null fails with an
 * empty message, NaN passes with an empty message, and a non-Pressure throws.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class MAWPRule : Rule
    {
        public MAWPRule()
            : base(new Range(new Pressure(0, "bar_g"), null))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if ((null == validatedValue))
            {
                errMessage = string.Empty;
                return (false);
            }

            if (!(validatedValue.GetType() == typeof(Pressure)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            Pressure validatedPressure = (Pressure)validatedValue;
            // The lower limit takes the value's environmental pressure before the comparison.
            Pressure range_Low = (Pressure)(Range.LowLimit);

            range_Low.SetEnvPressureWithoutEvent(validatedPressure.GetEnvPressure());

            // Checked through the entity's IsNaN property; a NaN value is accepted here, unlike in
            // SetPressureRule.
            if (validatedValue.IsNaN)
            {
                errMessage = string.Empty;
                return (true);
            }
            // Exactly 0 bar_g fails; any positive gauge value passes.
            if ((validatedValue <= Range.LowLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectMAWP"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
