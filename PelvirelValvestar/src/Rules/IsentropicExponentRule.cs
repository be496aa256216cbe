/*
 * Accepts a unitless isentropic exponent only if it is a number above zero and not exactly 1.0;
 * other types throw, and each failure reports both excluded values.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class IsentropicExponentRule : Rule
    {
        public IsentropicExponentRule()
            : base(new Range(new ItemWithoutUnit(0), null))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(ItemWithoutUnit)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                // The 1.0 is passed as a second format argument so the message can name it.
                errMessage = string.Format(Utils.GetResourceString("IncorrectIsentropicExponent"), Range.LowLimit.ToString(), 1.0);
                return (false);
            }
            // The value is read through the "free" unit key and compared with 1.0 exactly, so 1.0
            // fails while 1.0000001 passes; 0 and negatives fail through the lower limit.
            if ((validatedValue <= Range.LowLimit) || (validatedValue["free"] == 1.0))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectIsentropicExponent"), Range.LowLimit.ToString(), 1.0);
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
