/*
 * Validates a StandardVolumeFlow as strictly above 0 m3/h. NaN passes without a message being set,
 * other types throw, and zero or negative flows fail.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class StandardVolumeFlowRule : Rule
    {
        /// <summary>
        /// The upper end is open, so only LowLimit is read.
        /// </summary>
        public StandardVolumeFlowRule()
            : base(new Range(new StandardVolumeFlow(0, StandardVolumeFlowUnit.m3_h), null))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(StandardVolumeFlow)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            // A NaN flow is accepted, unlike a NaN density or molar mass, which fail.
            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                return (true);
            }

            // The test is strict: exactly 0 m3/h fails, and any positive flow passes.
            if ((validatedValue <= Range.LowLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectStandardVolumeFlow"), Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
