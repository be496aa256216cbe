/*
 * Accepts a Diameter no smaller than the line's minimum diameter, read from the line on each call;
 * the Range given to the base has no limits and is not used here.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class MinimumInletDiameterRule : Rule
    {
        private Core.Pipes.Line _line;

        public MinimumInletDiameterRule(Core.Pipes.Line line)
            : base(new Range(null, null))
        {
            _line = line;
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof(Diameter))
            {
                throw new ArgumentException("Incorrect type");
            }
            // NaN fails, and the message shows the minimum in the value's selected unit.
            if (validatedValue.IsNaN)
            {
                errMessage = String.Format(Utils.GetResourceString("IncorrectInletDiameter"), _line.MinimumDiameter.ToString(validatedValue.SelectedUnit));
                return false;
            }
            else
            {
                // A value equal to the minimum passes: with a 50 mm minimum, 49 fails and 50
                // passes.
                if (validatedValue < _line.MinimumDiameter)
                {
                    errMessage = String.Format(Utils.GetResourceString("IncorrectInletDiameter"), _line.MinimumDiameter.ToString(validatedValue.SelectedUnit));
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
