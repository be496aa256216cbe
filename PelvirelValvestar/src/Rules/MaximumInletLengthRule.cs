/*
 * Accepts a Length strictly between 0 mm and the line's maximum straight length. The upper bound
 * is read from the line on every call rather than stored in Range, whose high limit stays null, so
 * changes to the line take effect at once.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class MaximumInletLengthRule : Rule
    {
        private Core.Pipes.Line _line;

        public MaximumInletLengthRule(Core.Pipes.Line line)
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

            // NaN fails, with the message showing both bounds in the value's selected unit.
            if (validatedValue.IsNaN)
            {
                errMessage = String.Format(Utils.GetResourceString("IncorrectInletLength"), Range.LowLimit.ToString(validatedValue.SelectedUnit), _line.MaximumLengthOfStraightLine.ToString(validatedValue.SelectedUnit));
                return false;
            }
            else
            {
                // Both ends are excluded: with a 500 mm maximum, 0 and 500 fail and 250 passes.
                if (validatedValue >= _line.MaximumLengthOfStraightLine || validatedValue <= this.Range.LowLimit)
                {
                    errMessage = String.Format(Utils.GetResourceString("IncorrectInletLength"), Range.LowLimit.ToString(validatedValue.SelectedUnit), _line.MaximumLengthOfStraightLine.ToString(validatedValue.SelectedUnit));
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
