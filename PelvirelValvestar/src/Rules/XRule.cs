/*
 * Validates a unitless factor against a fixed range of 0.9 to 1.0 that is built in the
 * constructor. Validate throws for any type other than ItemWithoutUnit and reports NaN as an
 * error. A missing or out-of-range value gets the same IncorrectX message, with both limits
 * formatted without a unit.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    /// <summary>
    /// Accepts values from 0.9 to 1.0, with both ends included, unlike KcRule, which excludes its
    /// low end.
    /// </summary>
    public sealed class XRule : Rule
    {
        public XRule()
            : base(new Range(new ItemWithoutUnit(0.9), new ItemWithoutUnit(1.0)))
        {

        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof(ItemWithoutUnit))
            {
                throw new ArgumentException("Incorrect type");
            }

            if (Double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectX"), Range.LowLimit.ToString(), Range.HighLimit.ToString());
                return false;
            }
            else
            {
                // For example, 0.95 and 0.9 pass, while 0.89 and 1.01 fail.
                if (validatedValue < Range.LowLimit || validatedValue > Range.HighLimit)
                {
                    errMessage = string.Format(Utils.GetResourceString("IncorrectX"), Range.LowLimit.ToString(), Range.HighLimit.ToString());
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
