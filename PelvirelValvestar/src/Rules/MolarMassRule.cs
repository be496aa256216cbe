/*
 * Accepts a MolarMass only when it is a number strictly above 0 kg/kmol; other types throw, and
 * NaN or non-positive values fail with a message giving the zero limit in the value's unit.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class MolarMassRule : Rule
    {
        public MolarMassRule()
            : base(new Range(new MolarMass(0, MolarMassUnit.kg_kmol), null))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(MolarMass)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            // Unlike the flow rules, NaN is reported as an error, so an empty molar mass never
            // validates.
            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectMolarMass"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }
            // A value of exactly 0 fails as well as negatives.
            if ((validatedValue <= Range.LowLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectMolarMass"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
