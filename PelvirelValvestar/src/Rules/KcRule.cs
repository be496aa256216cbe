/*
 * Checks a unitless value against the interval (0, 1]: zero is rejected and one is accepted. Only
 * an exact ItemWithoutUnit is allowed; any other type, including a subclass, throws
 * ArgumentException.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class KcRule : Rule
    {
        public KcRule()
            : base(new Range(new ItemWithoutUnit(0.0), new ItemWithoutUnit(1.0)))
        {

        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof(ItemWithoutUnit))
            {
                throw new ArgumentException("Incorrect type");
            }

            // NaN fails with the same range message rather than passing.
            if (Double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectKc"), Range.LowLimit.ToString(), Range.HighLimit.ToString());
                return false;
            }
            else
            {
                // For example 0.0 and 1.2 fail while 0.5 and 1.0 pass; ErrorMessage is cleared on
                // success.
                if (validatedValue <= Range.LowLimit || validatedValue > Range.HighLimit)
                {
                    errMessage = string.Format(Utils.GetResourceString("IncorrectKc"), Range.LowLimit.ToString(), Range.HighLimit.ToString());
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
