using System;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings.HotWater
{
    /// <summary>
    /// Class describes calculation result of Hot-Water sizing
    /// </summary>
    [Serializable]
    public sealed class HotWaterCalculationResult : CalculationResult
    {
        #region Construction

        /// <summary>
        /// Constructor of class HotWaterCalculationResult
        /// </summary>
        public HotWaterCalculationResult()
        {
            
        }

        #endregion

        /// <summary>
        /// Recalculates calculation result
        /// </summary>
        public override void Recalculate()
        {
            // Without a parent sizing nothing is computed. The result items keep their previous
            // values and base.Recalculate is skipped.
            if (ParentSizing == null)
            {
                return;
            }
            
            // Define variables
            MassFlow GmHotWater = new MassFlow();
            VolumeFlow qHotWater = new VolumeFlow();
            StandardVolumeFlow qHotWateroE = new StandardVolumeFlow();
            Percentage KaH20 = new Percentage();
            Area A0HotWater = new Area();
            Diameter DHotWater = new Diameter();
            
            // Only TwoPhaseFlow is handled. Any other medium type throws
            // ArgumentOutOfRangeException.
            switch (ParentSizing.MediumType)
            {
                #region Two-phase flow
                case MediumType.TwoPhaseFlow:
                    #region Liquid and Gas flow

                    // Calculate simple sizing, i.e. there is parent valve
                    if (ParentValve != null)
                    {
                        // The sizing's medium must be a HotWater medium, otherwise the cast throws
                        // InvalidCastException.
                        Mediums.HotWater medium = (Mediums.HotWater)ParentSizing.Medium;
                        // Certified mass flow comes from the valve coefficients, D0 and the medium
                        // properties. The required area below uses the required mass flow instead,
                        // with the same other inputs.
                        GmHotWater =
                            Calculations.HotWater.GetQmHotWater(ParentValve.Coefficients.ALPHA_DG,
                                                    ParentValve.Coefficients.ALPHA_F,
                                                    ParentValve.Dimensions.D0,
                                                    ParentSizing.ServiceCondition.Pressure,
                                                    ParentSizing.ServiceCondition.BackPressure,
                                                    medium.k,
                                                    medium.v, medium.v_, medium.h, medium.h_, medium.r, medium.xd, medium.xf);

                        // Calculate capacity exceeding
                        KaH20 = Calculations.HotWater.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, GmHotWater);

                        // Calculate the cross-sectional area for a hot water flow A0hotWAter from quantities tempratur t (ts) and pressure P1
                        A0HotWater = Calculations.HotWater.GetA0HotWater(ParentValve.Coefficients.ALPHA_DG,
                                                        ParentValve.Coefficients.ALPHA_F,
                                                        ParentSizing.ServiceCondition.RequiredMassFlow,
                                                        ParentSizing.ServiceCondition.Pressure,
                                                        ParentSizing.ServiceCondition.BackPressure,
                                                        medium.k,
                                                        medium.v, medium.v_, medium.h, medium.h_, medium.r, medium.xd, medium.xf
                            );

                        // The diameter is derived from the required area, not from the valve's D0.
                        DHotWater = A0HotWater.GetDiameter();
                    }
                        // Calculate complex sizing, i.e. there is no parent valve
                    else
                    {
                        // Calculate mass flow for the complex sizing
                        if (ParentSizing.Valves.Count > 0)
                        {
                            // Only with at least one valve does the total start from zero in the
                            // sizing's mass-flow unit. With no valves GmHotWater stays
                            // default-constructed.
                            GmHotWater = new MassFlow(0,
                                                         ParentSizing.UnitsInfo[typeof (MassFlow)].Unit);
                        }
                        // Calculate total massflow as sum of massflows of individual valves
                        foreach (var valve in ParentSizing.Valves)
                        {
                            // Each valve result is recalculated first, so the sum uses its current
                            // certified mass flow.
                            valve.CalculationResult.Recalculate();
                            GmHotWater += valve.CalculationResult.CertifiedMassFlow;
                        }

                        // In a complex sizing only mass flow and capacity exceeding are computed.
                        // A0HotWater and DHotWater keep their default values.
                        KaH20 =
                            Calculations.HotWater.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow,
                                                 GmHotWater);

                    }
                    #endregion
                    break;
                #endregion
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Certified mass flow
            CertifiedMassFlow[CertifiedMassFlow.SelectedUnit] = GmHotWater[CertifiedMassFlow.SelectedUnit];

            // Certified volume on suction condition
            CertifiedVolumeFlow[CertifiedVolumeFlow.SelectedUnit] = qHotWater[CertifiedVolumeFlow.SelectedUnit];

            // Certified volume on standard condition
            CertifiedStandardVolumeFlow[CertifiedStandardVolumeFlow.SelectedUnit] = qHotWateroE[CertifiedStandardVolumeFlow.SelectedUnit];

            // Maximum mass flow
            MaximumMassFlow[MaximumMassFlow.SelectedUnit] = CertifiedMassFlow[MaximumMassFlow.SelectedUnit] / 0.9;

            // Maximum volume flow
            MaximumVolumeFlow[MaximumVolumeFlow.SelectedUnit] = CertifiedVolumeFlow[MaximumVolumeFlow.SelectedUnit] / 0.9;

            // Maximum volume flow in standard conditions
            MaximumStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit] = CertifiedStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit] / 0.9;

            // Capacity exceeding
            CapacityExceed[CapacityExceed.SelectedUnit] = KaH20[CapacityExceed.SelectedUnit];

            // Area of cross section in hot water output at service conditions
            RequiredDischargeArea[RequiredDischargeArea.SelectedUnit] = A0HotWater[RequiredDischargeArea.SelectedUnit];

            // Diameter of cross section in hot water output area at service conditions
            RequiredDischargeDiameter[RequiredDischargeDiameter.SelectedUnit] = DHotWater[RequiredDischargeDiameter.SelectedUnit];
            
            // All result items are written in their own selected units before the base runs.
            // Maximum flows are certified flows / 0.9, e.g. 900 kg/h certified gives 1000 kg/h
            // maximum.
            base.Recalculate();
        }
    }
}
