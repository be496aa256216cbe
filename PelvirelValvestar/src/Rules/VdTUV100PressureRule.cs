/*
 * Checks a pressure against the fixed range 4 to 150 bar(g) and also fails NaN. On failure it
 * leaves a message naming both limits in the value's own unit.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Rules
{
    [Serializable()]
    public sealed class VdTUV100PressureRule : Rule
    {
        public VdTUV100PressureRule(ServiceCondition serviceCondition)
            : base(new Range(new Pressure(4.0, "bar_g"), new Pressure(150.0, "bar_g")))
        {}

        public override bool Validate(PhysicalEntity validatedValue)
        {
            // Any entity other than Pressure throws ArgumentException; because the type is
            // compared exactly, subclasses of Pressure throw as well.
            if (validatedValue.GetType() != typeof(Pressure))
                throw new ArgumentException("Incorrect type");

            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectVdTUV100Pressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }

            // Both limits are inclusive, so 4 bar(g) passes and 3.9 bar(g) fails; the message is
            // cleared on success.
            if (validatedValue < Range.LowLimit || validatedValue > Range.HighLimit)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectVdTUV100Pressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }
            else
                errMessage = string.Empty;

            return true;
        }
    }
}
