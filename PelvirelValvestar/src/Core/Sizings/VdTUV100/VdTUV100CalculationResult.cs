/*
 * Computes certified and maximum flows, capacity exceed, and the required discharge area and
 * diameter for VdTÜV 100 sizing, which handles only two-phase flow; any other medium type throws
 * ArgumentOutOfRangeException. With a parent valve, the values come from that valve's ALPHA_DG
 * coefficient and D0 dimension. Without one, every valve of the sizing is recalculated and their
 * certified mass flows are summed. The results go into the inherited items in their selected units
 * before the base Recalculate runs.
 */
using System;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Valves;


namespace Pelvirel.Valvestar.Core.Sizings.VdTUV100
{
    [Serializable()]
    public sealed class VdTUV100CalculationResult : CalculationResult
    {
        public VdTUV100CalculationResult()
        {
        }

        /// <summary>
        /// Does nothing when no parent sizing is attached.
        /// </summary>
        public override void Recalculate()
        {
            if (ParentSizing == null)
                return;

            // Volume flow and standard volume flow are never computed and keep their
            // default-constructed values; area and diameter are computed only when a parent valve
            // exists.
            MassFlow QM = new MassFlow();
            VolumeFlow QV = new VolumeFlow();
            StandardVolumeFlow qv = new StandardVolumeFlow();
            Percentage capacity = new Percentage();
            Area A0 = new Area();
            Diameter d0 = new Diameter();

            #region 2 phase flow
            MediumType mt = ParentSizing.MediumType;

            if (mt == MediumType.TwoPhaseFlow)
            {

                // With a parent valve, the certified mass flow comes from ALPHA_DG, D0 and the
                // relieving pressure, while the required area and diameter come from the required
                // mass flow.
                if (ParentValve != null)
                {
                    QM = Calculations.VdTUV100.GetQmVdTUV100(ParentValve.Coefficients.ALPHA_DG, ParentValve.Dimensions.D0, ParentSizing.ServiceCondition.Pressure);
                    capacity = Calculations.VdTUV100.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, QM);
                    A0 = Calculations.VdTUV100.GetA0VdTUV100(ParentValve.Coefficients.ALPHA_DG, ParentSizing.ServiceCondition.RequiredMassFlow, ParentSizing.ServiceCondition.Pressure);
                    d0 = A0.GetDiameter();                    
                }
                else
                {
                    //Сумма расходов валидных клапанов
                    if (ParentSizing.Valves.Count > 0)
                        QM = new MassFlow(0, ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);

                    // QM is reset to zero in the sizing's mass flow unit only when valves exist.
                    // Each valve's result is recalculated before its certified mass flow is added,
                    // so the sum uses current values.
                    foreach (Valve valve in ParentSizing.Valves)
                    {
                        valve.CalculationResult.Recalculate();
                        QM = QM + valve.CalculationResult.CertifiedMassFlow;
                    }
                    capacity = Calculations.VdTUV100.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, QM);
                }
            }
            #endregion 2 phase flow

            else
                throw new System.ArgumentOutOfRangeException();

            //Сертифицированная массовый расход [кг/ч]
            this.CertifiedMassFlow[this.CertifiedMassFlow.SelectedUnit] = QM[this.CertifiedMassFlow.SelectedUnit];

            //Сертифицированный объемный расход [м3/ч]
            this.CertifiedVolumeFlow[this.CertifiedVolumeFlow.SelectedUnit] = QV[this.CertifiedVolumeFlow.SelectedUnit];

            //Сертифицированный объемный расход [NM3/ч]
            this.CertifiedStandardVolumeFlow[this.CertifiedStandardVolumeFlow.SelectedUnit] = qv[this.CertifiedStandardVolumeFlow.SelectedUnit];

            //Сертифицированные величины временно максимальные
            this.MaximumMassFlow[MaximumMassFlow.SelectedUnit] = CertifiedMassFlow[MaximumMassFlow.SelectedUnit] / 0.9;
            // Like the mass flow line above, each maximum is the certified value divided by 0.9;
            // for example, 900 m3/h certified gives 1000 m3/h maximum.
            this.MaximumVolumeFlow[MaximumVolumeFlow.SelectedUnit] = CertifiedVolumeFlow[MaximumVolumeFlow.SelectedUnit] / 0.9;
            this.MaximumStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit] = CertifiedStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit] / 0.9;

            //Рассчитываем запас производительности.
            this.CapacityExceed[this.CapacityExceed.SelectedUnit] = capacity[CapacityExceed.SelectedUnit];
            this.RequiredDischargeArea[RequiredDischargeArea.SelectedUnit] = A0[RequiredDischargeArea.SelectedUnit];
            this.RequiredDischargeDiameter[RequiredDischargeDiameter.SelectedUnit] = d0[RequiredDischargeDiameter.SelectedUnit];
            
            // The base Recalculate runs last, after all values have been stored.
            base.Recalculate();
        }
    }
}
