/*
 * Accepts a unitless compressibility value only when it is a number strictly greater than zero;
 * NaN and zero both fail with one message naming the zero limit.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class CompresibilityRule : Rule
    {
        /// <summary>
        /// The range has no upper limit, so only LowLimit is ever read.
        /// </summary>
        public CompresibilityRule()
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
            // There is no type check here, so any PhysicalEntity is indexed by its own selected
            // unit.
            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectCompresibility"), Range.LowLimit.ToString());
                return (false);
            }
            if ((validatedValue <= Range.LowLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectCompresibility"), Range.LowLimit.ToString());
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
