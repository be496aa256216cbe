/*
 * Validates an environmental pressure, which must be a PressureA strictly above 0 Pa; other types
 * throw, and NaN or zero fails with a general-pressure message.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class EnvironmentalPressureRule : Rule
    {
        /// <summary>
        /// The limit is a PressureA like the validated value, and this rule sets no environmental
        /// pressure on it before comparing.
        /// </summary>
        public EnvironmentalPressureRule()
            : base(new Range(new PressureA(0, "Pa"), null))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(PressureA)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectGeneralPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }
            // A value of exactly 0 Pa is rejected along with negatives; the message shows the
            // limit in the value's selected unit.
            if ((validatedValue <= Range.LowLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectGeneralPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
