/*
 * Validates a set pressure as a Pressure strictly above 0 bar_g. The lower limit takes the value's
 * environmental pressure first. NaN and non-positive values fail with a general-pressure message,
 * and other types throw.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class SetPressureRule : Rule
    {
        public SetPressureRule()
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
            if (!(validatedValue.GetType() == typeof(Pressure)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            Pressure validatedPressure = (Pressure)validatedValue;
            Pressure range_Low = (Pressure)(Range.LowLimit);

            // Done before the NaN check so that both the message and the comparison use the limit
            // with the value's environmental pressure.
            range_Low.SetEnvPressureWithoutEvent(validatedPressure.GetEnvPressure());

            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectGeneralPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            // Exactly 0 bar_g fails; unlike in MAWPRule, a NaN set pressure is an error rather
            // than accepted.
            if ((validatedValue <= Range.LowLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectGeneralPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
