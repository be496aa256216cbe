/*
 * Validates a Temperature as strictly between 0 K and 1273.15 K. A null value fails with an empty
 * message and a non-Temperature throws. NaN or out-of-window values fail with a message giving
 * both limits in the value's unit.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class GeneralTemperatureRule : Rule
    {
        public GeneralTemperatureRule()
            : base(new Range(new Temperature(0, "K"), new Temperature(1273.15, "K")))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            // Null is checked before GetType, which would otherwise throw on a null reference.
            if ((null == validatedValue))
            {
                errMessage = string.Empty;
                return (false);
            }

            // The type check is exact, so derived temperature types are rejected.
            if (!(validatedValue.GetType() == typeof(Temperature)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectGeneralTemperature"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            // Both ends are exclusive: exactly 0 K or 1273.15 K fails, while 1273.14 K passes.
            if ((validatedValue <= Range.LowLimit) || (validatedValue >= Range.HighLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectGeneralTemperature"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
