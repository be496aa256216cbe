/*
 * Sizing for the VdTÜV 100 standard, registered for two-phase flow only. It wires
 * Calculations.VdTUV100.AddCalculation as its calculation handler and creates the matching service
 * condition, medium and calculation result, each linked back to this sizing. Any other medium type
 * throws ArgumentOutOfRangeException.
 */
using System;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Dictionary;

namespace Pelvirel.Valvestar.Core.Sizings.VdTUV100
{
    [Serializable()]
    [SizingInfo(Standard.VdTÜV_100_2, false, MediumType.TwoPhaseFlow, false, "Sizing.VdTÜV.Name")]
    [PossibleStateItem(typeof(Mediums.WarningVdTUV100MediumStateItem), false)]
    public class VdTUV100Sizing : Sizing
    {
        #region Constructors
        public VdTUV100Sizing()
        {
            CalculateHandler = new Calculations.Calculate(Calculations.VdTUV100.AddCalculation);
        }
        #endregion

        #region Public methods
        public override ServiceCondition CreateServiceCondition(MediumType mediumType)
        {
            switch (mediumType)
            {
                case MediumType.TwoPhaseFlow:
                    // The set pressure starts as NaN in the sizing's pressure unit, so
                    // VdTUV100PressureRule reports it until a value is entered; the constant back
                    // pressure starts at 0 bar(g).
                    return new ServiceConditionVdTUV100() { ParentSizing = this, SetPressure = new Pressure(double.NaN, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure), BackPressureConstant = new Pressure(0.0, "bar_g", Configuration.EnvironmentalPressure) };
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override Medium CreateMedium(MediumType medium)
        {
            switch (medium)
            {
                case (MediumType.TwoPhaseFlow):
                    // A two-phase flow medium is represented by a Gas instance.
                    return new Gas() { ParentSizing = this };
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override CalculationResult CreateCalculationResult()
        {
            return new VdTUV100CalculationResult() { ParentSizing = this };
        }
        #endregion

        protected override void OnUpdateState()
        {
            base.OnUpdateState();

            // In Standard profile mode, the medium warning is added on every state update.
            if (Profile.CurrentProfile.Options.Mode == Mode.Standard)
                AddStateItem(new Mediums.WarningVdTUV100MediumStateItem(this));
        }
    }
}
