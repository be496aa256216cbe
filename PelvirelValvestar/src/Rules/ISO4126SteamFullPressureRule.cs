/*
 * Checks a full pressure against a fixed window of 1 to 220 bar_a by testing the pressure held by
 * the shared service condition. The passed value must be a Pressure and supplies the environmental
 * pressure and the display unit. A NaN passed value fails before the window test, and both
 * failures report the two limits in the passed value's unit.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class ISO4126SteamFullPressureRule : Rule
    {
        /// <summary>
        /// Read on each call, so the result tracks the service condition's current pressure.
        /// </summary>
        private ServiceCondition _serviceCondition;

        public ISO4126SteamFullPressureRule(ServiceCondition serviceCondition)
            : base(new Range(new Pressure(1, "bar_a"), new Pressure(220, "bar_a")))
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
            // The limits take the passed value's environmental pressure before they are compared
            // or formatted.
            range_Low.SetEnvPressureWithoutEvent(validatedPressure.GetEnvPressure());
            range_High.SetEnvPressureWithoutEvent(validatedPressure.GetEnvPressure());

            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectFullPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            // Both ends are inclusive: a service pressure of exactly 1 or 220 bar_a passes, while
            // 0.99 or 220.01 fails.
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
