/*
 * Accepts values in the interval (low, high] of its Range, comparing plain numbers after reading
 * both limits in the value's selected unit. It does no type check, and both limits must be set
 * because each is read in that unit.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public class LeftExclusiveRangeRule : Rule
    {
        #region Constructor
        public LeftExclusiveRangeRule(Range range)
            : base(range)
        {
        }

        #endregion

        #region Methods

        public override bool Validate(PhysicalEntity validatedValue)
        {
            // Unlike the other rules, a NaN value passes with an empty message.
            if (Double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = String.Empty;
                return true;
            }
            else
            {
                double val = validatedValue[validatedValue.SelectedUnit];
                double lowLimit = Range.LowLimit[validatedValue.SelectedUnit];
                double highLimit = Range.HighLimit[validatedValue.SelectedUnit];
                // The first test fails at or below the low limit and the second fails above the
                // high limit: with limits 0 and 10, 0 fails, 10 passes and 10.5 fails.
                if (lowLimit.CompareTo(val) >= 0 || highLimit.CompareTo(val) < 0)
                {
                    errMessage = string.Format(
                        Utils.GetResourceString("IncorrectOutOfRangeWarningText"),
                        lowLimit,
                        highLimit);
                    return false;
                }
                else
                {
                    errMessage = String.Empty;
                    return true;
                }
            }
        }

        #endregion
    }
}
