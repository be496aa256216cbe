/*
 * Two temperature rules for steam. The saturated-steam rule has a fixed window from 0 C up to a
 * steam maximum. The superheated-steam rule takes as its lower bound the saturation temperature
 * computed for the service condition's pressure. Both require a Temperature and throw otherwise,
 * and NaN fails in both. The superheated rule reads the service condition and sizing on each call,
 * so its bound moves with the current pressure.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    /// <summary>
    /// Accepts temperatures above 0 C and at most Steam.ISO4126SuperheatedSteamMaxTemperature;
    /// exactly 0 C fails, and the maximum itself passes.
    /// </summary>
    public sealed class ISO4126SaturatedSteamTemperatureRule : Rule
    {
        public ISO4126SaturatedSteamTemperatureRule()
            : base(new Range(new Temperature(0, "C"), Steam.ISO4126SuperheatedSteamMaxTemperature))
        {
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(Temperature)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamTemperature"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            if ((validatedValue <= Range.LowLimit) || (validatedValue > Range.HighLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamTemperature"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }

    /// <summary>
    /// Bounds a superheated temperature between the current saturation temperature and the shared
    /// steam maximum.
    /// </summary>
    public sealed class ISO4126SuperheatedSteamTemperatureRule : Rule
    {
        #region " "

        /// <summary>
        /// Supplies the pressure used to compute the saturation temperature.
        /// </summary>
        private ServiceCondition _serviceCondition;

        private Sizing _sizing;

        #endregion

        public ISO4126SuperheatedSteamTemperatureRule(ServiceCondition serviceCondition, Sizing sizing)
            : base(new Range(Steam.ISO4126SuperheatedSteamMinTemperature, Steam.ISO4126SuperheatedSteamMaxTemperature))
        {
            this._serviceCondition = serviceCondition;

            this._sizing = sizing;
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(Temperature)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            // Computed before the NaN check because the NaN message also shows it as the lower
            // bound.
            Temperature saturatedTemperature = SaturatedSteam.GetSaturatedTemperature(_serviceCondition.Pressure, this._sizing);

            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamTemperature"), saturatedTemperature.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            // Fails if the value is not strictly above saturation, if it exceeds the maximum, or
            // if saturation already reaches the maximum so that no valid value remains; the
            // message quotes saturation as the lower bound.
            if ((validatedValue <= saturatedTemperature) || (validatedValue > Range.HighLimit) || (saturatedTemperature >= Range.HighLimit))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamTemperature"), saturatedTemperature.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            // Repeats the first two tests and adds one: when saturation lies below the rule's
            // fixed minimum, the value must also exceed that minimum, and this message quotes the
            // fixed minimum instead.
            if ((validatedValue <= saturatedTemperature) || (validatedValue > Range.HighLimit) || ((saturatedTemperature < Range.LowLimit) && (validatedValue <= Range.LowLimit)))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamTemperature"), Range.LowLimit.ToString(validatedValue.SelectedUnit), Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
