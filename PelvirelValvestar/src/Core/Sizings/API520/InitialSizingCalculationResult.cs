/*
 * Sizes a relief valve for one sizing case by medium type: gas, liquid, saturated or superheated
 * steam, or two-phase flow. Recalculate first tries to fetch Kb from the parent valve's data. It
 * then computes the required discharge area and diameter from the required flow and names the
 * required orifice. When an API520 valve is linked, it also computes the flow through that valve's
 * D0, the maximum flows and the capacity exceedance. Results are copied into the inherited result
 * items before base.Recalculate runs.
 */
using System;
using System.Linq;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Sizings.API520 {
    using API520 = Pelvirel.Valvestar.Calculations.API520;
    [Serializable]
    public sealed class InitialSizingCalculationResult : CalculationResult {
        #region Events

        /// <summary>
        /// Starting with an empty handler means the event always has at least one subscriber, so
        /// raising it never finds a null delegate.
        /// </summary>
        public event EventHandler RequiredOrificeChanged = (a, b) => { };

        private void OnRequiredOrificeChanged() {
            Utils.SafeCall(RequiredOrificeChanged, this, EventArgs.Empty);
        }

        #endregion

        #region Fields

        private string _requiredOrifice;
        private API520Valve _api520ParentValve;

        #endregion

        #region Properties

        public string RequiredOrifice {
            get { return _requiredOrifice; }
            // The event fires on every assignment, even when the new string equals the old one, so
            // each Recalculate raises it once.
            set {
                _requiredOrifice = value;
                OnRequiredOrificeChanged();
            }
        }

        /// <summary>
        /// The smallest orifice the parent sizing complies to. This property technically does not belog into
        /// the InitialSizingCalculationResult but is present as it reflects the result of the entire initial
        /// sizing calculation.
        /// </summary>
        public Orifice SelectedOrifice { get; set; }

        /// <summary>
        /// A link to the parent sizing's API520 valve. Again, this is not technically part of the sizing result
        /// but is present in order to be able to have associated calculated fields.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public API520Valve API520ParentValve {
            get { return _api520ParentValve; }
            set { _api520ParentValve = value; }
        }

        /// <summary>
        /// Initial sizings do not have Kb values, so Kb is NaN.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override ItemWithoutUnit Kb {
            // The value is read-only here; Recalculate clears KbField and may refill it from the
            // parent valve's data.
            get { return KbField; }
        }

        #endregion

        #region Constructors and setup

        /// <summary>
        /// Starts as an empty string rather than null until the first Recalculate assigns an
        /// orifice name.
        /// </summary>
        public InitialSizingCalculationResult() {
            _requiredOrifice = string.Empty;
        }

        #endregion

        #region Recalculation

        /// <summary>
        /// Clearing Kb comes first, so a Kb left over from an earlier run never survives a run
        /// without valve data.
        /// </summary>
        public override void Recalculate() {
            // Initial sizings do not have Kb values, so delete any Kb information that might be present.
            this.KbField.Reset();

            // If there is not ParentSizing, we don't have all the information needed in order to do the calc
            if (ParentSizing == null) {
                // This early return skips base.Recalculate and leaves every result item holding
                // its previous values.
                return;
            }

            // These start as fresh unit items, so a branch that computes nothing leaves its output
            // at the default.
            var massFlow = new MassFlow();
            var volumeFlow = new VolumeFlow();
            var normalVolumeFlow = new StandardVolumeFlow();
            var capacityExceed = new Percentage();
            var requiredDischargeArea = new Area();
            var requiredDischargeDiameter = new Diameter();

            //Get Kb value. We have to get it from outside because of circular references, and initial sizings
            //do not have explicit Kb calculation results.
            if (ParentValve != null) {
                var sizingCondition = ParentSizing.ServiceCondition;
                // Both pressures are read in absolute psi before being passed to the Kb lookup.
                double pa = sizingCondition.Pressure["psi_a"];
                double pb = sizingCondition.BackPressure["psi_a"];
                bool isLiquid = ParentSizing.MediumType == MediumType.Liquid;
                var data = this.ParentValve.GetData();
                if (data != null) {
                    //Now that we have most (but not all!) data required to obtain Kb, we can ask for the Kb value.
                    KbField["free"] = ValveCalc.GetKb(data, pa, pb, isLiquid, true);
                }
            }
            // If no Kb was obtained, because there is no parent valve, no data, or a NaN result,
            // kb is 1. Kb then drops out of the gas, steam and two-phase formulas.
            double kb = KbField.IsNaN ? 1d : KbField["free"];

            // In every branch the required area comes from the required flow. Valve-based flows
            // are computed only when an API520 valve, and so a D0, is linked.
            switch (ParentSizing.MediumType) {
                case MediumType.Gas:
                    requiredDischargeArea = API520.GetA0Gas(K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc,
                        ParentSizing.ServiceCondition.RequiredMassFlow, ParentSizing.ServiceCondition.Pressure,
                        ParentSizing.ServiceCondition.BackPressure, ParentSizing.ServiceCondition.Temperature,
                        ((Mediums.Gas)ParentSizing.Medium).k, ((Mediums.Gas)ParentSizing.Medium).Z,
                        ((Mediums.Gas)ParentSizing.Medium).Molarmass);
                    requiredDischargeDiameter = requiredDischargeArea.GetDiameter();
                    if (this.API520ParentValve != null) {
                        massFlow = API520.GetQmGas(K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, this.API520ParentValve.D0,
                        ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure,
                        ParentSizing.ServiceCondition.Temperature, ((Mediums.Gas)ParentSizing.Medium).k,
                        ((Mediums.Gas)ParentSizing.Medium).Z, ((Mediums.Gas)ParentSizing.Medium).Molarmass);
                        volumeFlow = API520.CalculateVolumeFlow(ParentSizing, massFlow);
                        normalVolumeFlow = API520.CalculateStandardVolumeFlow(ParentSizing, massFlow);
                        capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                    }
                    break;
                case MediumType.Liquid:
                    // The liquid branch does not use kb. It applies K_F and the Kw factor computed
                    // from set pressure and back pressure.
                    requiredDischargeArea = API520.GetA0Liquid(K_F,
                        API520.GetKw(ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure, false),
                        ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, ParentSizing.ServiceCondition.RequiredMassFlow,
                        ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure,
                        ((Mediums.Liquid)ParentSizing.Medium).Density1, ((Mediums.Liquid)ParentSizing.Medium).Viscosity);
                    requiredDischargeDiameter = requiredDischargeArea.GetDiameter();
                    if (this.API520ParentValve != null) {
                        massFlow = API520.GetQmLiquid(K_F,
                        API520.GetKw(ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure, false), 
                        ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, this.API520ParentValve.D0,
                        ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure,
                        ((Mediums.Liquid)ParentSizing.Medium).Density1, ((Mediums.Liquid)ParentSizing.Medium).Viscosity);
                        volumeFlow = API520.CalculateVolumeFlow(ParentSizing, massFlow);
                        // Liquids leave the standard volume flow at its default, which is then
                        // copied into CertifiedStandardVolumeFlow.
                        normalVolumeFlow = new StandardVolumeFlow(); //no normal volume flow for liquids
                        capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                    }
                    break;
                case MediumType.SaturatedSteam:
                    // Saturated steam passes a fixed 1 where the superheated branch passes the Ksh
                    // correction.
                    requiredDischargeArea = API520.GetA0Steam(K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, 1,
                         ParentSizing.ServiceCondition.RequiredMassFlow, ParentSizing.ServiceCondition.Pressure);
                    requiredDischargeDiameter = requiredDischargeArea.GetDiameter();
                    if (this.API520ParentValve != null) {
                        massFlow = API520.GetQmSteam(K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, 1, 
                            this.API520ParentValve.D0, ParentSizing.ServiceCondition.Pressure);
                        volumeFlow = API520.CalculateVolumeFlow(ParentSizing, massFlow);
                        normalVolumeFlow = new StandardVolumeFlow(); //no normal volume flow for steam
                        capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                    }
                    break;
                case MediumType.SuperheatedSteam:
                    // Ksh is recomputed from temperature and pressure, once for the required area
                    // and again for the valve flow.
                    requiredDischargeArea = API520.GetA0Steam(K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc,
                        API520.GetKsh(ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure),
                        ParentSizing.ServiceCondition.RequiredMassFlow, ParentSizing.ServiceCondition.Pressure);
                    requiredDischargeDiameter = requiredDischargeArea.GetDiameter();
                    if (this.API520ParentValve != null) {
                        massFlow = API520.GetQmSteam(K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc,
                            API520.GetKsh(ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure), 
                            this.API520ParentValve.D0, ParentSizing.ServiceCondition.Pressure);
                        volumeFlow = API520.CalculateVolumeFlow(ParentSizing, massFlow);
                        normalVolumeFlow = new StandardVolumeFlow(); //no normal volume flow for steam
                        capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                    }
                    break;
                case MediumType.TwoPhaseFlow:
                    // This cast throws InvalidCastException if a two-phase sizing carries a
                    // different service condition type.
                    var scEx = (ServiceConditionTwoPhaseFlowAPI520)ParentSizing.ServiceCondition;
                    // Without process data, no two-phase result is computed, and every output
                    // keeps its default.
                    if (scEx.ProcessData != null) {
                        // Omega is chosen from the section: 0.85 for D.2.1.1, D.2.1.2 and D.2.3,
                        // and 0.65 for D.2.2. Any other section keeps NaN.
                        double omega = Double.NaN;
                        switch (scEx.Section) {
                            case Section.SectionD211:
                            case Section.SectionD212:
                                omega = .85;
                                break;
                            case Section.SectionD22:
                                omega = .65;
                                break;
                            case Section.SectionD23:
                                omega = .85;
                                break;
                            default:
                                //nothing here
                                break;
                        }
                        // D.2.2 works on volume flow, both for the required area and for capacity
                        // exceedance. The other sections use mass flow.
                        if (scEx.Section == Section.SectionD22) {
                            //if this is a D.2.2 sizing
                            requiredDischargeArea = API520.GetA0Omega(scEx.Section, scEx.Case, scEx.RequiredVolumeFlow, omega, kb, scEx.Kc, 
                                scEx.Pressure, scEx.BackPressure, scEx.Temperature, scEx.ProcessData);
                            requiredDischargeDiameter = requiredDischargeArea.GetDiameter();
                            if (this.API520ParentValve != null) {
                                volumeFlow = API520.GetQOmega(scEx.Section, scEx.Case, this.API520ParentValve.D0, omega, kb, scEx.Kc, 
                                scEx.Pressure, scEx.BackPressure, scEx.Temperature, scEx.ProcessData);
                                // massFlow stays at its default in this path, so the certified and
                                // maximum mass flows receive that default.
                                capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredVolumeFlow, volumeFlow);
                            }
                        } else {
                            //for all other D.1/D.2/D.3 sizing stuff
                            requiredDischargeArea = API520.GetA0Omega(scEx.Section, scEx.Case, scEx.RequiredMassFlow, omega, kb, scEx.Kc, 
                                scEx.Pressure, scEx.BackPressure, scEx.Temperature, scEx.ProcessData);
                            requiredDischargeDiameter = requiredDischargeArea.GetDiameter();
                            if (this.API520ParentValve != null) {
                                massFlow = API520.GetQmOmega(scEx.Section, scEx.Case, this.API520ParentValve.D0, omega, kb, scEx.Kc, 
                                scEx.Pressure, scEx.BackPressure, scEx.Temperature, scEx.ProcessData);
                                capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                            }
                        }
                    }
                    break;
                default:
                    // A medium type without a branch throws, so adding a new MediumType needs a
                    // case here.
                    throw new ArgumentOutOfRangeException();
            }

            // Only the number in each target's selected unit is copied into the existing item, so
            // the item instance itself is kept.
            RequiredDischargeArea[RequiredDischargeArea.SelectedUnit] = requiredDischargeArea[RequiredDischargeArea.SelectedUnit];
            RequiredDischargeDiameter[RequiredDischargeDiameter.SelectedUnit] = requiredDischargeDiameter[RequiredDischargeDiameter.SelectedUnit];
            
            // The orifice is derived from the required area alone, so it is set even when no
            // API520 valve is linked.
            RequiredOrifice = API520.GetInitialSizingRequiredOrifice(requiredDischargeArea);

            //some values are only calculated if an API520 valve is present
            if (API520ParentValve != null) {
                // Each value is read from the local result in the target's own selected unit, so
                // unit choices on the two sides need not match.
                CertifiedMassFlow[CertifiedMassFlow.SelectedUnit] = massFlow[CertifiedMassFlow.SelectedUnit];
                CertifiedVolumeFlow[CertifiedVolumeFlow.SelectedUnit] = volumeFlow[CertifiedVolumeFlow.SelectedUnit];
                CertifiedStandardVolumeFlow[CertifiedStandardVolumeFlow.SelectedUnit] = normalVolumeFlow[CertifiedStandardVolumeFlow.SelectedUnit];
                // The maximum is the certified value divided by 0.9; for example, 900 kg/h
                // certified gives 1000 kg/h maximum.
                MaximumMassFlow[MaximumMassFlow.SelectedUnit] = CertifiedMassFlow[MaximumMassFlow.SelectedUnit] / 0.9;
                MaximumVolumeFlow[MaximumVolumeFlow.SelectedUnit] = CertifiedVolumeFlow[MaximumVolumeFlow.SelectedUnit] / 0.9;
                MaximumStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit] = CertifiedStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit] / 0.9;
                CapacityExceed[CapacityExceed.SelectedUnit] = capacityExceed[CapacityExceed.SelectedUnit];
            }

            // The base recalculation runs last, after every result item for this run has been
            // written.
            base.Recalculate();
        }

        #endregion

        #region Constants

        /// <summary>
        /// K_DG feeds the gas and both steam formulas, and K_F feeds the liquid formulas; neither
        /// is passed in the two-phase branch.
        /// </summary>
        public static readonly double K_DG = 0.975;
        public static readonly double K_F = 0.650;

        #endregion
    }
}
