/*
 * Checks an outlet diameter against a minimum taken from the pipe line given at construction. The
 * base range is built with no limits, and Validate does not use it. Any type other than Diameter
 * throws and NaN fails. A value below the line's minimum also fails, with a message that shows
 * that minimum in the value's selected unit.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    /// <summary>
    /// Same check as MinimumInletDiameterRule, with the outlet message. The line's minimum diameter
    /// is included as a valid value.
    /// </summary>
    public sealed class MinimumOutletDiameterRule : Rule
    {
        private Core.Pipes.Line _line;

        public MinimumOutletDiameterRule(Core.Pipes.Line line)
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
            // A missing diameter (NaN) is an error.
            if (validatedValue.IsNaN)
            {
                errMessage = String.Format(Utils.GetResourceString("IncorrectOutletDiameter"), _line.MinimumDiameter.ToString(validatedValue.SelectedUnit));
                return false;
            }
            else
            {
                // Only a lower bound is checked, and there is no maximum. With a minimum of 50 mm,
                // 49 mm fails, while 50 mm and 500 mm pass.
                if (validatedValue < _line.MinimumDiameter)
                {
                    errMessage = String.Format(Utils.GetResourceString("IncorrectOutletDiameter"), _line.MinimumDiameter.ToString(validatedValue.SelectedUnit));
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
