/*
 * Accepts a Pressure above 0 bar_g and up to the set pressure given at construction, so zero fails
 * and the set pressure itself passes. Any other type throws ArgumentException.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class MviPressureRule : Rule
    {
        public MviPressureRule(Pressure setPressure)
            : base(new Range(new Pressure(0.0, "bar_g"), setPressure))
        {

        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof(Pressure))
            {
                throw new ArgumentException("Incorrect type");
            }

            Pressure p = (Pressure)validatedValue;
            Pressure limitP = (Pressure)this.Range.LowLimit;
            // Before comparing, the value's environment pressure is copied onto the Range's low
            // limit without raising its change event. This way the zero gauge limit is judged
            // against the same environment pressure as the value.
            limitP.SetEnvPressureWithoutEvent(p.GetEnvPressure());
            if (Double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectMviPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }
            else
            {
                // With a 10 bar_g set pressure, 0 and 10.5 fail and 10 passes.
                if (validatedValue <= Range.LowLimit || validatedValue > Range.HighLimit)
                {
                    errMessage = string.Format(Utils.GetResourceString("IncorrectMviPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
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
