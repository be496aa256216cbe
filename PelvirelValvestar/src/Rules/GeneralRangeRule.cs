/*
 * Checks any physical entity against a caller-supplied inclusive range by comparing raw numbers in
 * the value's selected unit. NaN counts as valid here, so an empty entry passes.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public class GeneralRangeRule : Rule
    {
        /// <summary>
        /// Both limits must be set, because Validate indexes LowLimit and HighLimit directly.
        /// </summary>
        public GeneralRangeRule(Range range)
            : base(range)
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Empty;
                return (true);
            }

            double selectedUnitValue = validatedValue[validatedValue.SelectedUnit];
            double selectedUnitLowLimit = Range.LowLimit[validatedValue.SelectedUnit];
            double selectedUnitHighLimit = Range.HighLimit[validatedValue.SelectedUnit];

            // The bounds are inclusive: with limits 10 and 20, both 10 and 20 pass while 9.9
            // fails, and the message prints the bare numbers without units.
            if ((selectedUnitValue < selectedUnitLowLimit) || (selectedUnitValue > selectedUnitHighLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectOutOfRangeWarningText"), selectedUnitLowLimit, selectedUnitHighLimit);
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
