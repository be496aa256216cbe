/*
 * Validates an Overpressure: NaN passes, a percentage must be above zero, and any other unit must
 * be at least 0 Pa. Other types throw.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class OverpressureRule : Rule
    {
        public OverpressureRule()
            : base(new Range(new Overpressure(0, "Pa"), null))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(Overpressure)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                return (true);
            }
            // Percent is handled before the range test and strictly: 0 % fails here with a literal
            // "0 [%]" limit in the message, whereas the Pa test below lets exactly zero through.
            if ((validatedValue.SelectedUnit == "percent") && (validatedValue["percent"] <= 0.0))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectGeneralOverpressure"), "0 [%]");
                return (false);
            }
            // The test is non-strict, so a value equal to the limit passes.
            if ((validatedValue < Range.LowLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectGeneralOverpressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
