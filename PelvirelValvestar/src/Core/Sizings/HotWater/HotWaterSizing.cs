using System;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings.HotWater
{
    /// <summary>
    /// Class describes the Hot-Water sizing
    /// </summary>
    [Serializable]
    [SizingInfo(Standard.HotWater, false, MediumType.TwoPhaseFlow, false, "Sizing.HotWater.Name")]
    public class HotWaterSizing : Sizing
    {
        /// <summary>
        /// Constructs Hot-Water sizing
        /// </summary>
        public HotWaterSizing()
        {
            // Calculations are dispatched through the Hot-Water calculation handler.
            CalculateHandler = Calculations.HotWater.AddCalculation;
        }

        /// <summary>
        /// Updates the <see cref="Sizing.StateManager">StateManager</see>
        /// </summary>
        protected override void OnUpdateState()
        {
            base.OnUpdateState();
        }

        /// <summary>
        /// Creates <see cref="ServiceConditionHotWater">service condition</see> for the Hot-Water sizing
        /// </summary>
        public override ServiceCondition CreateServiceCondition(MediumType mediumType)
        {
            ServiceConditionHotWater serCon;
            Mediums.HotWater medium;
            switch (mediumType)
            {
                #region Two-phase flow
                // Only TwoPhaseFlow gets a service condition. Any other medium type throws
                // ArgumentOutOfRangeException.
                case MediumType.TwoPhaseFlow:
                    // Initialize service condition
                    serCon = new ServiceConditionHotWater();
                    // The set pressure starts as NaN in the sizing's pressure unit, so it stays
                    // undefined until entered.
                    serCon.ParentSizing = this;

                    // Initialize set pressure
                    serCon.SetPressure = new Pressure(
                        double.NaN,
                        UnitsInfo[typeof(Pressure)].Unit,
                        Configuration.EnvironmentalPressure
                    );

                    // Define medium with link to this service condition
                    medium = (Mediums.HotWater)Medium;

                    // Define pressure
                    medium.Pressure = serCon.Pressure;

                    // Initialize constant back pressure
                    serCon.BackPressureConstant = new Pressure(
                        0,
                        UnitsInfo[typeof(Pressure)].Unit,
                        Configuration.EnvironmentalPressure
                    );
                    // The medium takes its pressure from the service condition's Pressure and its
                    // back pressure from the constant back pressure, which starts at 0.
                    medium.BackPressure = serCon.BackPressureConstant;

                    // Initialize inlet temperature
                    medium.Temperature = new Temperature();
                    // Setup temperature of the medium
                    serCon.SetupTemperature(medium.Temperature);
                    break;
                #endregion
                default:
                    throw new ArgumentOutOfRangeException();

            }
            return serCon;
        }


        /// <summary>
        /// Creates medium for the sizing
        /// </summary>
        public override Medium CreateMedium(MediumType medium)
        {
            switch (medium)
            {
                case MediumType.TwoPhaseFlow:
                    // The medium is linked to this sizing on creation. The Medium cast in
                    // CreateServiceCondition relies on this type.
                    return new Mediums.HotWater() { ParentSizing = this };
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Creates calculation result
        /// </summary>
        public override CalculationResult CreateCalculationResult()
        {
            // The result is linked to this sizing. Without that link Recalculate returns
            // immediately.
            return new HotWaterCalculationResult() { ParentSizing = this };
        }
    }
}
