/*
 * Validation rule that accepts a hot-water temperature only above 0 °C and at most the saturation
 * temperature of water at the linked service condition's pressure. The base range has no upper
 * limit; the upper bound is computed on each Validate call, so it follows pressure changes.
 */
using System;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    /// <summary>
    /// Class describes validation rule for Hot-Water temperature
    /// </summary>
    public sealed class HotWaterTemperatureRule : Rule
    {
        private ServiceCondition _serviceCondition;

        /// <summary>
        /// Constructor of class HotWaterTemperatureRule
        /// </summary>
        public HotWaterTemperatureRule(ServiceCondition serviceCondition)
            : base(new Range(new Temperature(0, "C"), null))
        {
            _serviceCondition = serviceCondition;
        }

        /// <summary>
        /// Validates temperature for Hot-Water
        /// </summary>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            // This is an exact type check, so subclasses of Temperature fail it as well.
            if (validatedValue.GetType() != typeof(Temperature))
            {
                throw new ArgumentException("Incorrect type");
            }
           var trequired = ThermodynamicalPropertiesOfWater.Tsatt(_serviceCondition.Pressure);
            // NaN fails before the comparisons and gets the same message as an out-of-range value,
            // listing the low limit and the saturation temperature in the value's unit.
            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = String.Format(Valvestar.Core.Utils.GetResourceString("IncorrectHotWaterTemperature"), Range.LowLimit.ToString(validatedValue.SelectedUnit), trequired.ToString(validatedValue.SelectedUnit));
                return false;
            }
            // The low limit is exclusive and the saturation limit inclusive: 0 °C fails, while a
            // value equal to Tsatt passes.
            if (validatedValue <= Range.LowLimit || validatedValue > trequired)
            {
                errMessage = String.Format(Valvestar.Core.Utils.GetResourceString("IncorrectHotWaterTemperature"), Range.LowLimit.ToString(validatedValue.SelectedUnit), trequired.ToString(validatedValue.SelectedUnit));
                return false;
            }

            // Cleared on success, so a message from an earlier failed call does not remain.
            errMessage = String.Empty;
            return true;
        }
    }

}
