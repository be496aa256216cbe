/*
 * Service conditions for hot-water sizing, which tie the medium temperature to the saturation
 * temperature of water at the service pressure while SaturationState is on, and reset overpressure
 * from the set pressure. Set-pressure and overpressure changes flow through the overridden
 * handlers, which call RecalculateOverpressure and RecalculateMinimalTemperature before or after
 * the base handlers. OnUpdateState checks temperature against HotWaterTemperatureRule and pressure
 * against the steam pressure rule, and adds a state item carrying the rule's message for each
 * failure.
 */
using System;
using Pelvirel.Valvestar;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings.HotWater
{
    /// <summary>
    /// Describes service conditions for Hot-Water (MediumType.TwoPhaseFlow)
    /// </summary>
    [Serializable]
    [PossibleStateItemAttribute(typeof(IncorrectSteamPressureStateItem), false)]
    [PossibleStateItemAttribute(typeof(IncorrectHotWaterTemperatureStateItem), false)]
    public sealed class ServiceConditionHotWater : ServiceCondition
    {
        #region Private fields

        /// <summary>
        /// Backs SaturationState; it is false by default, so temperature is left as entered until
        /// the flag is switched on.
        /// </summary>
        private bool _saturationState;

        #endregion


        #region Public properties

        /// <summary>
        /// Determines whether it considered that the steam is saturated
        /// </summary>
        public bool SaturationState
        {
            get
            {
                return _saturationState;
            }

            set
            {
                _saturationState = value;

                // Turning the flag on sets temperature to saturation at once; turning it off keeps
                // the last value rather than restoring an earlier one.
                if (_saturationState)
                {
                    RecalculateMinimalTemperature();
                }

                // Raised in both cases, so listeners see the flag change even when temperature did
                // not move.
                ItemChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Method recalculates minimal temperature on changing overpressure
        /// </summary>
        protected override void Overpressure_Changed(object sender, EventArgs e)
        {
            base.Overpressure_Changed(sender, e);

            // Runs after the base handler, so the saturation temperature is taken from Pressure as
            // it stands once base handling is done.
            if (SaturationState)
            {
                RecalculateMinimalTemperature();
            }
        }

        #endregion

        #region Service methods

        private void RecalculateMinimalTemperature()
        {
            // Tsatt gives the saturation temperature of water at the service pressure, which is
            // copied into Temperature in Temperature's own selected unit.
            var tempOut = ThermodynamicalPropertiesOfWater.Tsatt(Pressure);

            Temperature[Temperature.SelectedUnit] = tempOut[Temperature.SelectedUnit];
        }

        /// <summary>
        /// Overridden set pressure changed event handler
        /// </summary>
        protected override void SetPressure_Changed(object sender, EventArgs e)
        {
            // Overpressure is reset first, so the temperature update and the base handler both run
            // after the new overpressure is in place.
            RecalculateOverpressure();

            if (SaturationState)
            {
                RecalculateMinimalTemperature();
            }

            base.SetPressure_Changed(sender, e);
        }

        /// <summary>
        /// Method recalculates overpressure for Hot Water
        /// </summary>
        protected override void RecalculateOverpressure()
        {
            // Notifies overpressure about set pressure changed
            Overpressure.SetpressureChanged(SetPressure);

            if (ParentSizing == null)
            {
                return;
            }

            if (Overpressure.PreventChanging)
            {
                return;
            }

            // Recalculate overpressure
            if (SetPressure <= new Pressure(1, PressureUnit.bar_g, ParentSizing.Configuration.EnvironmentalPressure))
            {
                // A set pressure at or below 1 bar(g) gets a fixed 0.1 bar overpressure; for
                // example, 0.5 bar(g) ends with 0.1 bar.
                if (Overpressure.SelectedUnit != "percent")
                {
                    // Converts 0.1 bar into the control's selected unit, so the shown unit is
                    // kept.
                    Overpressure.SetValueWithoutEvent(new Overpressure(0.1, "bar")[Overpressure.SelectedUnit], Overpressure.SelectedUnit);
                }
                else
                {
                    // With percent selected, the value is stored with the bar unit rather than
                    // percent.
                    Overpressure.SetValueWithoutEvent(0.1, "bar");
                }

                Overpressure.Update();
            }
            else
            {
                // Above 1 bar(g), overpressure becomes 10 percent; for example, at 5 bar(g) it
                // ends at 10 percent whatever it was before.
                var os = Overpressure["bar"];
                // A value within 0.01 of 0.1 bar is taken as the fixed low-pressure margin and is
                // replaced through SetValueWithoutEvent; any other value goes through
                // SetValueNotNotify instead.
                if (Math.Abs(os - 0.1) < 0.01)
                {
                    Overpressure.SetValueWithoutEvent(10, "percent");
                }
                else
                {
                    ((IPEControl)Overpressure).SetValueNotNotify(10, "percent");
                }
                Overpressure.Update();
            }

            // Base logic runs last, after the value has been settled here.
            base.RecalculateOverpressure();
        }       

        /// <summary>
        /// Updates the <see cref="Sizings.ServiceCondition.StateManager">StateManager</see>
        /// </summary>
        protected override void OnUpdateState()
        {
            base.OnUpdateState();
            // Checks temperature

            var temperatureRule = new HotWaterTemperatureRule(this);
            // Temperature is checked against the saturation temperature at the current pressure,
            // not only against a fixed range.
            if (!temperatureRule.Validate(Temperature))
            {
                var t = new IncorrectHotWaterTemperatureStateItem(this);
                t.Message = temperatureRule.ErrorMessage;
                AddStateItem(t);
            }


            // The pressure check is separate from the temperature check, so both state items can
            // be added in one update.
            var pressureRule = new IAPWSIF97SteamFullPressureRule(this);
            if (!pressureRule.Validate(Pressure))
            {
                var t = new IncorrectSteamPressureStateItem(this);
                t.Message = pressureRule.ErrorMessage;
                AddStateItem(t);
            }
        }

        #endregion
    }
}
