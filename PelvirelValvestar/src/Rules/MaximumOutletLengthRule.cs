/*
 * Checks an outlet length against a range built with a low limit of 0 mm and no high limit. The
 * upper bound comes from the pipe line given to the constructor instead. Validate throws for any
 * type other than Length and fails on NaN. Otherwise it compares the value with both bounds and
 * sets errMessage to the outlet text or to an empty string.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    /// <summary>
    /// Same rule as MaximumInletLengthRule, but with the outlet message. Both limits are exclusive.
    /// </summary>
    public sealed class MaximumOutletLengthRule : Rule
    {
        /// <summary>
        /// The maximum is read from this line at each call, not copied when the rule is built.
        /// </summary>
        private Core.Pipes.Line _line;

        public MaximumOutletLengthRule(Core.Pipes.Line line)
            : base(new Range(new Length(0.0, LengthUnit.mm), null))
        {
            _line = line;
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof(Length))
            {
                throw new ArgumentException("Incorrect type");
            }

            if (validatedValue.IsNaN)
            {
                // An empty value fails here, unlike in LeftExclusiveRangeRule, where NaN passes.
                // Both limits are formatted in the validated value's selected unit.
                errMessage = String.Format(Utils.GetResourceString("IncorrectOutletLength"), Range.LowLimit.ToString(validatedValue.SelectedUnit), _line.MaximumLengthOfStraightLine.ToString(validatedValue.SelectedUnit));
                return false;
            }
            else
            {
                // A length equal to the line's maximum straight length is rejected, and so is 0.
                if (validatedValue >= _line.MaximumLengthOfStraightLine || validatedValue <= this.Range.LowLimit)
                {
                    errMessage = String.Format(Utils.GetResourceString("IncorrectOutletLength"), Range.LowLimit.ToString(validatedValue.SelectedUnit), _line.MaximumLengthOfStraightLine.ToString(validatedValue.SelectedUnit));
                    return false;
                }
                else
                {
                    errMessage = String.Empty;
                    return true;
                }
            }
        }
    }
}
