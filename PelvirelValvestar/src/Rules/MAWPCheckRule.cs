/*
 * Cross-checks a maximum allowable working pressure against the service condition. It must not be
 * below the set pressure, and 110% of it must not be below the service pressure. The value must be
 * a Pressure, and NaN passes with an empty message.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class MAWPCheckRule : Rule
    {
        private ServiceCondition _serviceCondition;

        public MAWPCheckRule(ServiceCondition serviceCondition)
            : base(new Range(null, null))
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

            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                errMessage = string.Empty;
                return (true);
            }
            // Compared as raw numbers in the value's selected unit, with the set pressure read in
            // that same unit.
            if (validatedValue[validatedValue.SelectedUnit] < _serviceCondition.SetPressure[validatedValue.SelectedUnit])
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSetPressureDueMAWP"), validatedValue.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            // For example, a value of 10 bar_g gives 11 bar_g; a service pressure of 11.5 bar_g
            // then fails, while 11 bar_g passes.
            Pressure overPressure = new Pressure(validatedValue[validatedValue.SelectedUnit] * 1.10, validatedValue.SelectedUnit);
            if (overPressure < _serviceCondition.Pressure)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectOverpressureDueMAWP"), overPressure.ToString(validatedValue.SelectedUnit));
                return (false);
            }
            errMessage = string.Empty;
            return (true);
        }
    }
}
