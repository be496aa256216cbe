/*
 * Validates a constant back pressure as at least 0 bar_a and strictly below the service
 * condition's pressure. The value must be a Pressure; the lower limit takes its environmental
 * pressure, and a NaN value fails. Both failure messages show the zero limit and the current
 * service pressure in the value's selected unit.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class ConstantBackPressureRule : Rule
    {
        #region " "

        /// <summary>
        /// The upper bound comes from this condition at validation time, so changing its pressure
        /// changes what is accepted.
        /// </summary>
        private ServiceCondition _serviceCondition;

        #endregion

        public ConstantBackPressureRule(ServiceCondition serviceCondition)
            : base(new Range(new Pressure(0, "bar_a"), null))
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

            range_Low.SetEnvPressureWithoutEvent(validatedPressure.GetEnvPressure());

            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectConstantBackPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), _serviceCondition.Pressure.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            // Zero itself passes, but a value equal to the service pressure fails: with a service
            // pressure of 5 bar_a, 4.9 passes and 5.0 fails.
            if ((validatedValue < Range.LowLimit) || (validatedValue >= _serviceCondition.Pressure))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectConstantBackPressure"), Range.LowLimit.ToString(validatedValue.SelectedUnit), _serviceCondition.Pressure.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
