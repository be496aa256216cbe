/*
 * Checks a full-pressure entry against a fixed window of 15 to 3000 psi_g, with the window test
 * reading the pressure held by the shared service condition. The passed value must be a Pressure
 * and supplies the environmental pressure and the display unit. A NaN passed value fails before
 * the window test, and both failures report the two limits in the passed value's unit.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class ASMEVIIISuperheatedSteamFullPressureRule : Rule
    {
        /// <summary>
        /// Read on every Validate call, so the outcome follows whatever pressure the service
        /// condition holds at that moment.
        /// </summary>
        private ServiceCondition _serviceCondition;

        public ASMEVIIISuperheatedSteamFullPressureRule(ServiceCondition serviceCondition)
            : base(new Range(new Pressure(15, "psi_g"), new Pressure(3000, "psi_g")))
        {
            this._serviceCondition = serviceCondition;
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
            // Both limits take the validated value's environmental pressure before they are
            // compared or printed in its unit.
            range_Low.SetEnvPressureWithoutEvent(validatedPressure.GetEnvPressure());
            range_High.SetEnvPressureWithoutEvent(validatedPressure.GetEnvPressure());

            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectFullPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            if ((_serviceCondition.Pressure < Range.LowLimit) || (_serviceCondition.Pressure > Range.HighLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectFullPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
