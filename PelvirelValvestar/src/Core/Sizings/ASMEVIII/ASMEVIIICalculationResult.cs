/*
 * Computes the ASME VIII relief results either for one valve or for a whole sizing. Recalculate
 * first derives Kb from the valve data, then branches on the sizing's medium type. With a parent
 * valve, it computes the certified flows, the required area and diameter, and the noise and
 * reaction forces for AD2000A2, API520 and ISO4126 from the valve's coefficients and dimensions.
 * Without one, it recalculates every valve of the sizing and sums their certified mass flows.
 * Results are built in locals, copied into the inherited result quantities at the end, and only
 * then is the base recalculation run; Ksh is instead computed on every read.
 */
using System;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Mediums;

namespace Pelvirel.Valvestar.Core.Sizings.ASMEVIII
{
    using ASMEVIII = Pelvirel.Valvestar.Calculations.ASMEVIII;
    using API520 = Pelvirel.Valvestar.Calculations.API520;
    using AD2000A2 = Pelvirel.Valvestar.Calculations.AD2000A2;
    using ISO4126 = Pelvirel.Valvestar.Calculations.ISO4126;

    /// <summary>
    /// Kb and Ksh below are excluded from XML serialization: Ksh is rebuilt on each read and Kb by
    /// each Recalculate call.
    /// </summary>
    [Serializable]
    public class ASMEVIIICalculationResult : CalculationResult
    {
        public ASMEVIIICalculationResult() : base() {}

        #region IResult members

        /// <summary>
        /// Excluded from XML because the value comes from the current service condition each time
        /// the getter runs.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override ItemWithoutUnit Ksh
        {
            get
            {
                // Ksh is only computed for superheated steam with a service condition holding both
                // temperature and pressure. In every other case a held value is reset, so a factor
                // left from an earlier medium type or condition is not returned.
                if (this.ParentSizing != null && MediumType.SuperheatedSteam == this.ParentSizing.MediumType && this.ParentSizing.ServiceCondition != null && this.ParentSizing.ServiceCondition.Temperature != null && this.ParentSizing.ServiceCondition.Pressure != null)
                { this.KshField["free"] = ASMEVIII.GetKsh(this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure); }
                else if (!this.KshField.IsNaN) { this.KshField.Reset(); }
                // The same field instance is returned on every read, so a caller holding it sees
                // later updates made by this getter.
                return this.KshField;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public override ItemWithoutUnit Kb
        {
            // No computation here: the value is whatever the last Recalculate stored, and it is
            // reset at the start of each call.
            get { return this.KbField; }
        }

        /// <summary>
        /// Recomputes all results for the parent valve, or for all valves of the parent sizing when
        /// there is no parent valve. Outputs are overwritten in place, each in its own selected
        /// unit, and the base recalculation follows.
        /// </summary>
        public override void Recalculate() 
        {
            // When true, the whole medium switch is skipped and every output is written from the
            // freshly constructed locals below.
            bool lineBelowPMIN = false;
            // Reset comes before any early return. A sizing with no valve, no valve data or a set
            // pressure below PMIN therefore never keeps a Kb from an earlier call.
            this.KbField.Reset();
            // Without a sizing nothing is written, so the earlier outputs, except Kb, stay as they
            // were.
            if (this.ParentSizing == null) { return; }
            if (this.ParentValve != null)
            {
                // A missing set pressure or a missing PMINASME approval leaves the flag false. For
                // example, a set pressure of 0.5 bar against a PMINASME of 1 bar makes the valve
                // unusable here and suppresses all results.
                if (ParentSizing.ServiceCondition.SetPressure != null && ParentValve.Approvals.PMINASME != null && ParentSizing.ServiceCondition.SetPressure < ParentValve.Approvals.PMINASME)
                { lineBelowPMIN = true; }
            }
            // Each branch assigns only some of these locals. The rest are copied out unchanged:
            // the liquid path leaves the noise locals, and the all-valves path leaves area,
            // diameter, noise and forces as constructed.
            MassFlow mass = new MassFlow();
            VolumeFlow expVol = new VolumeFlow();
            StandardVolumeFlow sVol = new StandardVolumeFlow();
            Percentage capEx = new Percentage();
            Area area = new Area();
            Diameter diameter = new Diameter();
            Force reactionForceAD2000A2 = new Force();
            Noise noiseAD2000A2 = new Noise();
            Force reactionForceAPI520 = new Force();
            Noise noiseAPI520 = new Noise();
            Force reactionForceISO4126 = new Force();
            Noise noiseISO4126 = new Noise();
            if (!lineBelowPMIN) // only calculate the ASMEVIII calculation, if a valve with the required opening pressure can be found
            {
                if (this.ParentValve != null)
                {
                    ServiceCondition serviceCondition = this.ParentSizing.ServiceCondition;
                    // Kb's pressure inputs are read in the psi_a unit, whatever unit the service
                    // condition holds them in.
                    double p1 = serviceCondition.Pressure["psi_a"];
                    double p2 = serviceCondition.BackPressure["psi_a"];
                    bool liquid = this.ParentSizing.MediumType == MediumType.Liquid;
                    ValveData valveData = ParentValve.GetData();
                    // A null valve data leaves Kb reset, and the fallback below then applies.
                    if (valveData != null) this.KbField["free"] = ValveCalc.GetKb(valveData, p1, p2, liquid, true);
                }
                // A Kb of 1.0 leaves the gas and steam formulas unscaled when no Kb was computed.
                // The liquid path ignores kb and uses Kw instead.
                double kb = this.KbField.IsNaN ? 1.0 : this.KbField["free"];
                switch (this.ParentSizing.MediumType)
                {
                    case MediumType.Gas:
                        if (this.ParentValve != null)
                        {
                            // The casts require the service condition to be a
                            // ServiceConditionASMEVIII and the medium to be a Gas. Otherwise an
                            // InvalidCastException ends the recalculation before any output is
                            // written.
                            mass = ASMEVIII.GetQmGas(this.ParentValve.Coefficients.K_DG, kb, ((ServiceConditionASMEVIII)this.ParentSizing.ServiceCondition).Kc, this.ParentValve.Dimensions.D0, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentSizing.ServiceCondition.Temperature, ((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Z, ((Gas)this.ParentSizing.Medium).Molarmass);
                            expVol = ASMEVIII.CalculateVolumeFlow(this.ParentSizing, mass);
                            sVol = ASMEVIII.CalculateStandardVolumeFlow(this.ParentSizing, mass);
                            // Compares the required mass flow with the certified capacity of the
                            // valve just computed.
                            capEx = ASMEVIII.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, mass);
                            // Area runs the capacity relation the other way. Capacity comes from
                            // the valve's D0, while the required area comes from the service
                            // condition's required mass flow.
                            area = ASMEVIII.GetA0Gas(this.ParentValve.Coefficients.K_DG, kb, ((ServiceConditionASMEVIII)this.ParentSizing.ServiceCondition).Kc, this.ParentSizing.ServiceCondition.RequiredMassFlow, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentSizing.ServiceCondition.Temperature, ((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Z, ((Gas)this.ParentSizing.Medium).Molarmass);
                            diameter = area.GetDiameter();
                            // The mass flow used for noise and reaction force, for all three
                            // standards, is the certified flow divided by 0.9. For example, 900
                            // kg/h becomes 1000 kg/h. The value keeps mass's selected unit.
                            MassFlow mAD2000A2 = new MassFlow(mass[mass.SelectedUnit] / .9, mass.SelectedUnit);
                            // The noise calls here and below all take the same fixed 2 m diameter
                            // argument.
                            noiseAD2000A2 = AD2000A2.CalculateSoundPressureLevel(mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, new Diameter(2, LengthUnit.m));
                            reactionForceAD2000A2 = AD2000A2.CalculateReactionForceGas(((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Molarmass1, mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DG, ((Gas)this.ParentSizing.Medium).Z);
                            // Gas computes no ISO4126 noise, so noiseISO4126 is copied out as
                            // constructed.
                            noiseAPI520 = API520.CalculateSoundPressureLevel(mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, ((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Molarmass1, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2, LengthUnit.m));
                            reactionForceAPI520 = API520.CalculateReactionForceGas(((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Molarmass1, mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.OutletConnection.DN.DIN);
                            reactionForceISO4126 = ISO4126.CalculateReactionForceGas(((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Molarmass1, mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DG);
                        }
                        else
                        {
                            // The sum starts at zero in the sizing's mass flow unit only when
                            // there are valves. With none, mass stays as constructed and is what
                            // the volume and capacity calls receive.
                            if (this.ParentSizing.Valves.Count > 0)
                                mass = new MassFlow(0.0, this.ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                            foreach (Valve v in this.ParentSizing.Valves)
                            {
                                // Each valve's own result is recalculated before its certified
                                // mass flow is read, so the sum uses current values. As a side
                                // effect, every valve result of the sizing is refreshed.
                                v.CalculationResult.Recalculate();
                                mass = mass + v.CalculationResult.CertifiedMassFlow;
                            }
                            // Volume flows and capacity exceedance for the sizing come from the
                            // summed mass, not from any single valve.
                            expVol = ASMEVIII.CalculateVolumeFlow(this.ParentSizing, mass);
                            sVol = ASMEVIII.CalculateStandardVolumeFlow(this.ParentSizing, mass);
                            capEx = ASMEVIII.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, mass);
                        }
                        break;
                    case MediumType.Liquid:
                        if (this.ParentValve != null)
                        {
                            // Liquids use Kw, from inlet and back pressure and from whether the
                            // valve has steel bellows, in place of Kb. Viscosity enters the
                            // capacity here, and the medium must be a Liquid for the casts.
                            mass = ASMEVIII.GetQmLiquid(this.ParentValve.Coefficients.K_F, ASMEVIII.GetKw(this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Components.HasSteelBellows), ((ServiceConditionASMEVIII)this.ParentSizing.ServiceCondition).Kc, this.ParentValve.Dimensions.D0, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, ((Liquid)this.ParentSizing.Medium).Density1, ((Liquid)this.ParentSizing.Medium).Viscosity);
                            expVol = ASMEVIII.CalculateVolumeFlow(this.ParentSizing, mass);
                            // No standard volume flow is defined for liquids, so an unset quantity
                            // is kept.
                            sVol = new StandardVolumeFlow();
                            capEx = ASMEVIII.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, mass);
                            area = ASMEVIII.GetA0Liquid(this.ParentValve.Coefficients.K_F, ASMEVIII.GetKw(this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Components.HasSteelBellows), ((ServiceConditionASMEVIII)this.ParentSizing.ServiceCondition).Kc, this.ParentSizing.ServiceCondition.RequiredMassFlow, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, ((Liquid)this.ParentSizing.Medium).Density1, ((Liquid)this.ParentSizing.Medium).Viscosity);
                            diameter = area.GetDiameter();
                            MassFlow mAD2000A2 = new MassFlow(mass[mass.SelectedUnit] / .9, mass.SelectedUnit);
                            // The liquid path computes reaction forces only for AD2000A2 and
                            // ISO4126, with no noise at all. The remaining locals are copied out
                            // as constructed.
                            reactionForceAD2000A2 = AD2000A2.CalculateReactionForceLiquid(mAD2000A2, ((Liquid)this.ParentSizing.Medium).Density1, this.ParentValve.OutletConnection.DN.DIN);
                            reactionForceISO4126 = ISO4126.CalculateReactionForceLiquid(mAD2000A2, ((Liquid)this.ParentSizing.Medium).Density1, this.ParentValve.OutletConnection.DN.DIN, this.ParentSizing.ServiceCondition.BackPressure, this.ParentSizing.ServiceCondition.BackPressureConstant);
                            // Re uses the volume flow computed above, so it must stay after
                            // expVol. The valve's A0, the viscosity and the GetG value from the
                            // liquid density are the other inputs.
                            this.Re["free"] = ASMEVIII.GetR(this.ParentValve.Dimensions.A0, expVol, ((Liquid)this.ParentSizing.Medium).Viscosity, ASMEVIII.GetG(((Liquid)this.ParentSizing.Medium).Density1));
                            // Kv is derived from the Reynolds number just stored and is only
                            // updated on this path.
                            this.Kv["free"] = ASMEVIII.GetKv(this.Re);
                        }
                        else
                        {
                            if (this.ParentSizing.Valves.Count > 0)
                                mass = new MassFlow(0.0, this.ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                            foreach (Valve v in this.ParentSizing.Valves)
                            {
                                v.CalculationResult.Recalculate();
                                mass = mass + v.CalculationResult.CertifiedMassFlow;
                            }
                            expVol = ASMEVIII.CalculateVolumeFlow(this.ParentSizing, mass);
                            sVol = new StandardVolumeFlow();
                            capEx = ASMEVIII.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, mass);
                        }
                        break;
                    // Saturated steam passes a superheat factor of 1.0 to the capacity and area
                    // formulas, where superheated steam uses GetKsh.
                    case MediumType.SaturatedSteam:
                        if (this.ParentValve != null)
                        {
                            // The steam capacity depends only on inlet pressure besides the
                            // coefficients and D0. No temperature or back pressure enters it.
                            mass = ASMEVIII.GetQmSteam(this.ParentValve.Coefficients.K_DG, kb, ((ServiceConditionASMEVIII)this.ParentSizing.ServiceCondition).Kc, 1.0, this.ParentValve.Dimensions.D0, this.ParentSizing.ServiceCondition.Pressure);
                            expVol = ASMEVIII.CalculateVolumeFlow(this.ParentSizing, mass);
                            sVol = new StandardVolumeFlow();
                            capEx = ASMEVIII.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, mass);

                            // The required area uses the same coefficients and factor of 1.0 as
                            // the capacity above, but with the required mass flow.
                            area = ASMEVIII.GetA0Steam(this.ParentValve.Coefficients.K_DG, kb, ((ServiceConditionASMEVIII)this.ParentSizing.ServiceCondition).Kc, 1.0, this.ParentSizing.ServiceCondition.RequiredMassFlow, this.ParentSizing.ServiceCondition.Pressure);
                            diameter = area.GetDiameter();
                            MassFlow mAD2000A2 = new MassFlow(mass[mass.SelectedUnit] / .9, mass.SelectedUnit);
                            noiseAD2000A2 = AD2000A2.CalculateSoundPressureLevel(mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, new Diameter(2, LengthUnit.m));
                            // Steam's molar mass is fixed at 18 kg/kmol rather than read from the
                            // medium, and only k comes from the Steam object.
                            reactionForceAD2000A2 = AD2000A2.CalculateReactionForceSteam(((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DG);
                            noiseAPI520 = API520.CalculateSoundPressureLevel(mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, ((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2, LengthUnit.m));
                            // API520's reaction force for steam uses the gas formula, with the
                            // fixed molar mass.
                            reactionForceAPI520 = API520.CalculateReactionForceGas(((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.OutletConnection.DN.DIN);
                            // Unlike gas, both steam paths also compute an ISO4126 noise value,
                            // which takes the outlet DN and back pressure.
                            noiseISO4126 = ISO4126.CalculateSoundPressureLevel(mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, ((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), this.ParentValve.OutletConnection.DN.DIN, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2, LengthUnit.m));
                            reactionForceISO4126 = ISO4126.CalculateReactionForceSteam(((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DG);
                        }
                        else
                        {
                            if (this.ParentSizing.Valves.Count > 0)
                                mass = new MassFlow(0.0, this.ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                            foreach (Valve v in this.ParentSizing.Valves)
                            {
                                v.CalculationResult.Recalculate();
                                mass = mass + v.CalculationResult.CertifiedMassFlow;
                            }
                            expVol = ASMEVIII.CalculateVolumeFlow(this.ParentSizing, mass);
                            sVol = new StandardVolumeFlow();
                            capEx = ASMEVIII.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, mass);
                        }
                        break;
                    case MediumType.SuperheatedSteam:
                        if (this.ParentValve != null)
                        {
                            // Ksh comes from the same temperature and pressure as the Ksh getter,
                            // so both return consistent values for the same service condition.
                            mass = ASMEVIII.GetQmSteam(this.ParentValve.Coefficients.K_DG, kb, ((ServiceConditionASMEVIII)this.ParentSizing.ServiceCondition).Kc, ASMEVIII.GetKsh(this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure), this.ParentValve.Dimensions.D0, this.ParentSizing.ServiceCondition.Pressure);
                            expVol = ASMEVIII.CalculateVolumeFlow(this.ParentSizing, mass);
                            sVol = new StandardVolumeFlow();
                            capEx = ASMEVIII.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, mass);

                            // Area uses the same Ksh as the capacity above, recomputed by a second
                            // GetKsh call.
                            area = ASMEVIII.GetA0Steam(this.ParentValve.Coefficients.K_DG, kb, ((ServiceConditionASMEVIII)this.ParentSizing.ServiceCondition).Kc, ASMEVIII.GetKsh(this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure), this.ParentSizing.ServiceCondition.RequiredMassFlow, this.ParentSizing.ServiceCondition.Pressure);
                            diameter = area.GetDiameter();
                            // Same 0.9 scaling as the other branches: the noise and force inputs
                            // describe the flow above the certified capacity.
                            MassFlow mAD2000A2 = new MassFlow(mass[mass.SelectedUnit] / .9, mass.SelectedUnit);
                            noiseAD2000A2 = AD2000A2.CalculateSoundPressureLevel(mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, new Diameter(2, LengthUnit.m));
                            reactionForceAD2000A2 = AD2000A2.CalculateReactionForceSteam(((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DG);
                            noiseAPI520 = API520.CalculateSoundPressureLevel(mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, ((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2, LengthUnit.m));
                            reactionForceAPI520 = API520.CalculateReactionForceGas(((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.OutletConnection.DN.DIN);
                            noiseISO4126 = ISO4126.CalculateSoundPressureLevel(mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, ((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), this.ParentValve.OutletConnection.DN.DIN, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2, LengthUnit.m));
                            reactionForceISO4126 = ISO4126.CalculateReactionForceSteam(((Steam)this.ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), mAD2000A2, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DG);
                        }
                        else
                        {
                            // Same zero start as the other media. With no valves, mass keeps its
                            // constructed value.
                            if (this.ParentSizing.Valves.Count > 0)
                                mass = new MassFlow(0.0, this.ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                            foreach (Valve v in this.ParentSizing.Valves)
                            {
                                ((Steam)this.ParentSizing.Medium).Update();
                                // Only in the superheated steam branch is the steam medium updated
                                // before each valve's recalculation.
                                v.CalculationResult.Recalculate();
                                mass = mass + v.CalculationResult.CertifiedMassFlow;
                            }
                            // Like the other aggregate branches, this one sets only the flows and
                            // the capacity exceedance.
                            expVol = ASMEVIII.CalculateVolumeFlow(this.ParentSizing, mass);
                            sVol = new StandardVolumeFlow();
                            capEx = ASMEVIII.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, mass);
                        }
                        break;
                    default:
                        // Any other medium type throws after Kb may already have been set, and
                        // before any result is copied out.
                        throw new ArgumentOutOfRangeException();
                }
            }
            // Each local is read in the target's selected unit, so the conversion happens through
            // the indexer and every result keeps its display unit.
            this.CertifiedMassFlow[this.CertifiedMassFlow.SelectedUnit] = mass[this.CertifiedMassFlow.SelectedUnit];
            this.CertifiedVolumeFlow[this.CertifiedVolumeFlow.SelectedUnit] = expVol[this.CertifiedVolumeFlow.SelectedUnit];
            this.CertifiedStandardVolumeFlow[this.CertifiedStandardVolumeFlow.SelectedUnit] = sVol[this.CertifiedStandardVolumeFlow.SelectedUnit];
            // Maximum flows are certified flows divided by 0.9. For example, a certified 450 kg/h
            // gives a maximum of 500 kg/h, and the same rule applies to both volume flows.
            this.MaximumMassFlow[this.MaximumMassFlow.SelectedUnit] = this.CertifiedMassFlow[this.MaximumMassFlow.SelectedUnit] / .9;
            this.MaximumVolumeFlow[this.MaximumVolumeFlow.SelectedUnit] = this.CertifiedVolumeFlow[this.MaximumVolumeFlow.SelectedUnit] / .9;
            this.MaximumStandardVolumeFlow[this.MaximumStandardVolumeFlow.SelectedUnit] = this.CertifiedStandardVolumeFlow[this.MaximumStandardVolumeFlow.SelectedUnit] / .9;
            // Area, diameter, noise and forces keep their constructed values for the all-valves
            // case and for a set pressure below PMIN.
            this.CapacityExceed[this.CapacityExceed.SelectedUnit] = capEx[this.CapacityExceed.SelectedUnit];
            this.RequiredDischargeArea[this.RequiredDischargeArea.SelectedUnit] = area[this.RequiredDischargeArea.SelectedUnit];
            this.RequiredDischargeDiameter[this.RequiredDischargeDiameter.SelectedUnit] = diameter[this.RequiredDischargeDiameter.SelectedUnit];
            this.NoiseAD2000A2[this.NoiseAD2000A2.SelectedUnit] = noiseAD2000A2[this.NoiseAD2000A2.SelectedUnit];
            this.NoiseAPI520[this.NoiseAPI520.SelectedUnit] = noiseAPI520[this.NoiseAPI520.SelectedUnit];
            this.NoiseISO4126[this.NoiseISO4126.SelectedUnit] = noiseISO4126[this.NoiseISO4126.SelectedUnit];
            this.ReactionForceAD2000A2[this.ReactionForceAD2000A2.SelectedUnit] = reactionForceAD2000A2[this.ReactionForceAD2000A2.SelectedUnit];
            this.ReactionForceAPI520[this.ReactionForceAPI520.SelectedUnit] = reactionForceAPI520[this.ReactionForceAPI520.SelectedUnit];
            this.ReactionForceISO4126[this.ReactionForceISO4126.SelectedUnit] = reactionForceISO4126[this.ReactionForceISO4126.SelectedUnit];
            // The base recalculation runs last, once every inherited result field has been
            // written.
            base.Recalculate();
        }
        #endregion
    }
}
