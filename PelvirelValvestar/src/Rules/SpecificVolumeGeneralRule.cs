/*
 * Accepts a SpecificVolume only when it is a number strictly above 0 m3/kg; other types throw, and
 * NaN or non-positive values fail with a message giving the limit in the value's unit.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    /// <summary>
    /// Not sealed, so it can be derived from, and its Validate override can be overridden again by
    /// subclasses.
    /// </summary>
    public class SpecificVolumeGeneralRule : Rule
    {
        public SpecificVolumeGeneralRule()
            : base(new Range(new SpecificVolume(0, SpecificVolumeUnit.m3_kg), null))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(SpecificVolume)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSpecificVolume"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }
            // Zero itself fails, as do negatives.
            if ((validatedValue <= Range.LowLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSpecificVolume"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
