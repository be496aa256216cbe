/*
 * Validates a Pressure against a window above 0 MPa_a and up to 22 MPa_a. The value must be a
 * Pressure, and both limits first take its environmental pressure. A NaN value then fails, and the
 * window test applies to the passed value itself. Every failure uses the full-pressure message.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class IAPWSIF97SteamPressureRule : Rule
    {
        public IAPWSIF97SteamPressureRule()
            : base(new Range(new Pressure(0, "MPa_a"), new Pressure(22, "MPa_a")))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(Pressure)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }
            Pressure validatedPressure = (Pressure)validatedValue;
            Pressure range_Low = (Pressure)(Range.LowLimit);
            Pressure range_High = (Pressure)(Range.HighLimit);
            // The environmental pressure is set on both limits before the NaN check, so this runs
            // even for values that go on to fail.
            range_Low.SetEnvPressureWithoutEvent(validatedPressure.GetEnvPressure());
            range_High.SetEnvPressureWithoutEvent(validatedPressure.GetEnvPressure());

            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectFullPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            // The lower bound is exclusive and the upper inclusive: 0 MPa_a fails, 22 MPa_a passes
            // and 22.01 MPa_a fails.
            if ((validatedValue <= Range.LowLimit) || (validatedValue > Range.HighLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectFullPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
