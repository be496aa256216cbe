/*
 * Accepts a Density only when it is a number strictly above 0 kg/m3; any other entity type throws,
 * and NaN or non-positive values fail with a message giving the limit in the value's unit.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class DensityRule : Rule
    {
        public DensityRule()
            : base(new Range(new Density(0, DensityUnit.kg_m3), null))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            // The type match is exact, so subclasses of Density are rejected too.
            if (!(validatedValue.GetType() == typeof(Density)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectDensity"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }
            // The comparison is strict: a density of exactly zero fails, as does any negative
            // value, whatever unit it was entered in.
            if ((validatedValue <= Range.LowLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectDensity"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
