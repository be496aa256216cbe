/*
 * Recomputes the result figures of one sizing under the ISO 4126 rules. Recalculate works in one
 * of two ways. When ParentValve is set, it computes figures for that single valve. Otherwise it
 * sums the certified mass flows of all valves of the parent sizing, recalculating each valve's own
 * result first. Every figure is first built in a local, using the ISO4126, API520 and AD2000A2
 * calculation classes as the medium type dictates, and only then copied into the result
 * properties; the base Recalculate runs after that copy.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Units;

#endregion

namespace Pelvirel.Valvestar.Core.Sizings.ISO4126
{
    using ISO4126 = Pelvirel.Valvestar.Calculations.ISO4126;
    using API520 = Pelvirel.Valvestar.Calculations.API520;
    using AD2000A2 = Pelvirel.Valvestar.Calculations.AD2000A2;

    /// <summary>
    /// Represents the calculation results for a sizing in accordance with the ISO 4126 standard.
    /// </summary>
    [Serializable()]
    public sealed class ISO4126CalculationResult : CalculationResult
    {
        /// <summary>
        /// Recalculates this <see cref="T:System.Object"/> instance.
        /// </summary>
        public override void Recalculate()
        {
            // Set when the sizing's set pressure lies below the valve approval's PMINTUEV. In that
            // case the whole medium switch is skipped, and the result properties receive the
            // freshly constructed locals.
            bool outOfWorkingRange = false;

            // Without a parent sizing there is no medium, service condition or valve list to read,
            // so the method leaves every property as it was and does not reach the base
            // Recalculate.
            if (this.ParentSizing == null)
                return;

            // The comparison runs only when a valve is attached and both pressures are present, so
            // in the summing case, with no ParentValve, this range check never applies.
            if (this.ParentValve != null && this.ParentSizing.ServiceCondition.SetPressure != null && this.ParentValve.Approvals.PMINTUEV != null && this.ParentSizing.ServiceCondition.SetPressure < this.ParentValve.Approvals.PMINTUEV)
                outOfWorkingRange = true;

            // These default-constructed values reach the result properties for any figure a branch
            // does not compute. That covers everything when out of working range, and area,
            // diameter, noise and forces in the summing branches. It also covers noise and the
            // API520 force for liquid, the ISO4126 noise for gas, and the standard volume flow for
            // every non-gas medium.
            MassFlow massFlow                       = new MassFlow();
            VolumeFlow volumeFlow                   = new VolumeFlow();
            StandardVolumeFlow standardVolumeFlow   = new StandardVolumeFlow();
            Percentage capacityExceed               = new Percentage();
            Area requiredDischargeArea              = new Area();
            Diameter requiredDischargeDiameter      = new Diameter();

            Force reactionForceAD2000A2 = new Force();
            Noise noiseAD2000A2         = new Noise();
                                
            Force reactionForceAPI520   = new Force();
            Noise noiseAPI520           = new Noise();

            Force reactionForceISO4126  = new Force();
            Noise noiseISO4126          = new Noise();

            if (!outOfWorkingRange)
            {
                // Coefficients are refreshed here, before any branch reads K_DR_DG or K_DR_F from
                // them.
                if (this.ParentValve != null && this.ParentValve.Coefficients != null)
                    this.ParentValve.Coefficients.Recalculate();

                // An unlisted medium type throws ArgumentOutOfRangeException. Each listed case
                // casts ParentSizing.Medium to the type it expects, so a medium object of another
                // type throws InvalidCastException.
                switch (this.ParentSizing.MediumType)
                {
                    case MediumType.Gas:
                        if (this.ParentValve != null)
                        {
                            // Certified mass flow of the attached valve, from its K_DR_DG and D0
                            // with the service pressure, back pressure, temperature and gas
                            // properties. Molarmass is used here and for the area, while the noise
                            // and force calls below take Molarmass1.
                            massFlow         = ISO4126.GetQmGas(this.ParentValve.Coefficients.K_DR_DG, this.ParentValve.Dimensions.D0, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentSizing.ServiceCondition.Temperature, ((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Z, ((Gas)this.ParentSizing.Medium).Molarmass);
                            volumeFlow       = ISO4126.CalculateVolumeFlow(this.ParentSizing, massFlow);
                            // Gas is the only medium for which a standard volume flow is derived;
                            // every other branch leaves it at its default.
                            standardVolumeFlow = ISO4126.CalculateStandardVolumeFlow(this.ParentSizing, massFlow);

                            // Compares the required mass flow of the service condition with the
                            // mass flow the valve can pass.
                            capacityExceed              = ISO4126.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                            // Unlike massFlow, the required discharge area is computed from the
                            // required mass flow, so it follows the demand rather than the
                            // attached valve's size.
                            Area A0                     = ISO4126.GetA0Gas(this.ParentValve.Coefficients.K_DR_DG, this.ParentSizing.ServiceCondition.RequiredMassFlow, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentSizing.ServiceCondition.Temperature, ((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Z, ((Gas)this.ParentSizing.Medium).Molarmass);
                            requiredDischargeArea       = A0;
                            requiredDischargeDiameter   = requiredDischargeArea.GetDiameter();

                            // Noise and reaction forces are evaluated at the certified flow
                            // divided by 0.9, kept in the same unit. For example, 900 kg/h
                            // certified gives 1000 kg/h, the same scaling used for MaximumMassFlow
                            // at the end.
                            MassFlow massFlow1              = new MassFlow(massFlow[massFlow.SelectedUnit] / 0.9, massFlow.SelectedUnit);
                            // The AD2000A2 and API520 noise calls both take a fixed 2 m diameter.
                            // The gas case computes no ISO4126 noise figure.
                            noiseAD2000A2                   = AD2000A2.CalculateSoundPressureLevel(massFlow1, this.ParentSizing.ServiceCondition.Temperature, new Diameter(2.0d, LengthUnit.m));
                            reactionForceAD2000A2           = AD2000A2.CalculateReactionForceGas(((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Molarmass1, massFlow1, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DR_DG, ((Gas)this.ParentSizing.Medium).Z);
                            noiseAPI520                     = API520.CalculateSoundPressureLevel(massFlow1, this.ParentSizing.ServiceCondition.Temperature, ((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Molarmass1, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0d, LengthUnit.m));
                            reactionForceAPI520             = API520.CalculateReactionForceGas(((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Molarmass1, massFlow1, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.OutletConnection.DN.DIN);
                            // The ISO4126 gas force takes both pressures, D0, the outlet DIN size
                            // and K_DR_DG, unlike the API520 force just above, which takes only
                            // the back pressure and the outlet size.
                            reactionForceISO4126            = ISO4126.CalculateReactionForceGas(((Gas)this.ParentSizing.Medium).k, ((Gas)this.ParentSizing.Medium).Molarmass1, massFlow1, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DR_DG);
                        }
                        else
                        {
                            // The sum is reset to zero in the sizing's mass flow unit only when at
                            // least one valve exists. With an empty list, massFlow stays at its
                            // default value.
                            if (this.ParentSizing.Valves.Count > 0)
                                massFlow = new MassFlow(0.0d, this.ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                            foreach (Valves.Valve valve in this.ParentSizing.Valves)
                            {
                                // Each valve result is recalculated before its certified mass flow
                                // is read, so the sum uses figures just recomputed for that valve.
                                valve.CalculationResult.Recalculate();
                                massFlow += valve.CalculationResult.CertifiedMassFlow;
                            }
                            // With several valves only the flow totals and the capacity comparison
                            // are produced; area, diameter, noise and forces stay at their
                            // defaults.
                            volumeFlow = ISO4126.CalculateVolumeFlow(this.ParentSizing, massFlow);
                            standardVolumeFlow = ISO4126.CalculateStandardVolumeFlow(this.ParentSizing, massFlow);
                            capacityExceed = ISO4126.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                        }
                        break;

                    case MediumType.Liquid:
                        if (this.ParentValve != null)
                        {
                            // Liquid uses K_DR_F instead of K_DR_DG, together with Density1 and
                            // Viscosity of the liquid medium, and no temperature.
                            massFlow     = ISO4126.GetQmLiquid(this.ParentValve.Coefficients.K_DR_F, this.ParentValve.Dimensions.D0, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, ((Liquid)this.ParentSizing.Medium).Density1, ((Liquid)this.ParentSizing.Medium).Viscosity);
                            volumeFlow   = ISO4126.CalculateVolumeFlow(this.ParentSizing, massFlow);
                            standardVolumeFlow = new StandardVolumeFlow();

                            capacityExceed              = ISO4126.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                            Area A0                     = ISO4126.GetA0Liquid(this.ParentValve.Coefficients.K_DR_F, this.ParentSizing.ServiceCondition.RequiredMassFlow, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, ((Liquid)this.ParentSizing.Medium).Density1, ((Liquid)this.ParentSizing.Medium).Viscosity);
                            requiredDischargeArea       = A0;
                            requiredDischargeDiameter   = requiredDischargeArea.GetDiameter();

                            // Same 0.9 scaling as for gas. Liquid produces reaction forces by
                            // AD2000A2 and ISO4126 only, and no noise figures at all.
                            MassFlow massFlow1          = new MassFlow(massFlow[massFlow.SelectedUnit] / 0.9, massFlow.SelectedUnit);
                            reactionForceAD2000A2       = AD2000A2.CalculateReactionForceLiquid(massFlow1, ((Liquid)this.ParentSizing.Medium).Density1, this.ParentValve.OutletConnection.DN.DIN);
                            // The ISO4126 liquid force additionally takes the back pressure and
                            // BackPressureConstant from the service condition.
                            reactionForceISO4126        = ISO4126.CalculateReactionForceLiquid(massFlow1, ((Liquid)this.ParentSizing.Medium).Density1, this.ParentValve.OutletConnection.DN.DIN, this.ParentSizing.ServiceCondition.BackPressure, this.ParentSizing.ServiceCondition.BackPressureConstant);
                            // The entries keyed "free" in Re and Kv are written only in this
                            // branch. Re is fed the certified massFlow, not massFlow1, and the
                            // valve's A0 dimension rather than the required area computed above.
                            Re["free"]                  = ISO4126.GetRe(massFlow, ((Liquid)this.ParentSizing.Medium).Viscosity, this.ParentValve.Dimensions.A0);
                            // This must follow the Re assignment, because GetKv receives Re right
                            // after its "free" entry was updated.
                            Kv["free"]                  = ISO4126.GetKv(Re);
                        }
                        else
                        {
                            if (this.ParentSizing.Valves.Count > 0)
                                massFlow = new MassFlow(0.0d, this.ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                            foreach (Valves.Valve valve in this.ParentSizing.Valves)
                            {
                                valve.CalculationResult.Recalculate();
                                massFlow += valve.CalculationResult.CertifiedMassFlow;
                            }
                            volumeFlow = ISO4126.CalculateVolumeFlow(this.ParentSizing, massFlow);
                            standardVolumeFlow = new StandardVolumeFlow();
                            capacityExceed = ISO4126.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                        }
                        break;

                    case MediumType.SaturatedSteam:
                    case MediumType.SuperheatedSteam:

                        // The cast happens before the valve check, so both the single-valve and
                        // the summing path require a Steam medium.
                        Steam steam = (Steam)this.ParentSizing.Medium;

                        if (this.ParentValve != null)
                        {
                            // Update runs before k and v are read, so the steam values used below
                            // come after the refresh. The last argument, 1.0, sits where the
                            // wetted steam case passes the service condition's x.
                            steam.Update();

                            massFlow                    = ISO4126.GetQmSteam(this.ParentValve.Coefficients.K_DR_DG, this.ParentValve.Dimensions.D0, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, steam.k, steam.v["m3_kg"], 1.0d);
                            volumeFlow                  = ISO4126.CalculateVolumeFlow(this.ParentSizing, massFlow);
                            standardVolumeFlow          = new StandardVolumeFlow();

                            capacityExceed              = ISO4126.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                            // This reads the medium through a new cast instead of the steam local;
                            // both refer to the same medium object.
                            Area A0                     = ISO4126.GetA0Steam(this.ParentValve.Coefficients.K_DR_DG, this.ParentSizing.ServiceCondition.RequiredMassFlow, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, ((Steam)this.ParentSizing.Medium).k, ((Steam)this.ParentSizing.Medium).v["m3_kg"], 1.0d);
                            requiredDischargeArea       = A0;
                            requiredDischargeDiameter   = requiredDischargeArea.GetDiameter();

                            // Both steam cases pass a fixed molar mass of 18 kg/kmol to every
                            // noise and force call, and the API520 force reuses its gas formula.
                            MassFlow massFlow1          = new MassFlow(massFlow[massFlow.SelectedUnit] / 0.9, massFlow.SelectedUnit);
                            noiseAD2000A2               = AD2000A2.CalculateSoundPressureLevel(massFlow1, this.ParentSizing.ServiceCondition.Temperature, new Diameter(2.0d, LengthUnit.m));
                            reactionForceAD2000A2       = AD2000A2.CalculateReactionForceSteam(((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), massFlow1, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DR_DG);
                            noiseAPI520                 = API520.CalculateSoundPressureLevel(massFlow1, this.ParentSizing.ServiceCondition.Temperature, ((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0d, LengthUnit.m));
                            reactionForceAPI520         = API520.CalculateReactionForceGas(((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), massFlow1, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.OutletConnection.DN.DIN);
                            // Only the steam branches compute an ISO4126 noise figure; it takes
                            // the outlet DIN size, the back pressure and the fixed 2 m diameter.
                            noiseISO4126                = ISO4126.CalculateSoundPressureLevel(massFlow1, this.ParentSizing.ServiceCondition.Temperature, ((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), this.ParentValve.OutletConnection.DN.DIN, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0d, LengthUnit.m));
                            reactionForceISO4126        = ISO4126.CalculateReactionForceSteam(((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), massFlow1, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DR_DG);
                        }
                        else
                        {
                            if (this.ParentSizing.Valves.Count > 0)
                                massFlow = new MassFlow(0.0d, this.ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                            foreach (Valves.Valve valve in this.ParentSizing.Valves)
                            {
                                ((Steam)this.ParentSizing.Medium).Update();
                                // The steam medium is updated just before each valve recalculates,
                                // so every valve result starts from a refreshed medium.
                                valve.CalculationResult.Recalculate();
                                massFlow += valve.CalculationResult.CertifiedMassFlow;
                            }
                            volumeFlow = ISO4126.CalculateVolumeFlow(this.ParentSizing, massFlow);
                            standardVolumeFlow = new StandardVolumeFlow();
                            capacityExceed = ISO4126.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                        }
                        break;

                    case MediumType.WettedSteam:
                        if (this.ParentValve != null)
                        {
                            // Wetted steam passes x from the service condition, which must be a
                            // ServiceConditionWettedSteamISO4126 or the cast throws. No steam
                            // Update is called in this case.
                            massFlow                  = ISO4126.GetQmSteam(this.ParentValve.Coefficients.K_DR_DG, this.ParentValve.Dimensions.D0, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, ((Steam)this.ParentSizing.Medium).k, ((Steam)this.ParentSizing.Medium).v["m3_kg"], ((ServiceConditionWettedSteamISO4126)this.ParentSizing.ServiceCondition).x);
                            volumeFlow                = ISO4126.CalculateVolumeFlow(this.ParentSizing, massFlow);
                            standardVolumeFlow        = new StandardVolumeFlow();

                            capacityExceed              = ISO4126.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                            // The same GetA0Steam as for saturated and superheated steam,
                            // differing only in the x argument.
                            Area A0                     = ISO4126.GetA0Steam(this.ParentValve.Coefficients.K_DR_DG, this.ParentSizing.ServiceCondition.RequiredMassFlow, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, ((Steam)this.ParentSizing.Medium).k, ((Steam)this.ParentSizing.Medium).v["m3_kg"], ((ServiceConditionWettedSteamISO4126)this.ParentSizing.ServiceCondition).x);
                            requiredDischargeArea       = A0;
                            requiredDischargeDiameter   = requiredDischargeArea.GetDiameter();

                            // From here on, the noise and force calls match those of saturated and
                            // superheated steam.
                            MassFlow massFlow1          = new MassFlow(massFlow[massFlow.SelectedUnit] / 0.9, massFlow.SelectedUnit);
                            noiseAD2000A2               = AD2000A2.CalculateSoundPressureLevel(massFlow1, this.ParentSizing.ServiceCondition.Temperature, new Diameter(2.0d, LengthUnit.m));
                            reactionForceAD2000A2       = AD2000A2.CalculateReactionForceSteam(((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), massFlow1, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DR_DG);
                            noiseAPI520                 = API520.CalculateSoundPressureLevel(massFlow1, this.ParentSizing.ServiceCondition.Temperature, ((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0d, LengthUnit.m));
                            reactionForceAPI520         = API520.CalculateReactionForceGas(((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), massFlow1, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.OutletConnection.DN.DIN);
                            noiseISO4126                = ISO4126.CalculateSoundPressureLevel(massFlow1, this.ParentSizing.ServiceCondition.Temperature, ((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), this.ParentValve.OutletConnection.DN.DIN, this.ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0d, LengthUnit.m));
                            reactionForceISO4126        = ISO4126.CalculateReactionForceSteam(((Steam)this.ParentSizing.Medium).k, new MolarMass(18.0d, MolarMassUnit.kg_kmol), massFlow1, this.ParentSizing.ServiceCondition.Temperature, this.ParentSizing.ServiceCondition.Pressure, this.ParentSizing.ServiceCondition.BackPressure, this.ParentValve.Dimensions.D0, this.ParentValve.OutletConnection.DN.DIN, this.ParentValve.Coefficients.K_DR_DG);
                        }
                        else
                        {
                            if (this.ParentSizing.Valves.Count > 0)
                                massFlow = new MassFlow(0.0d, this.ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                            foreach (Valves.Valve valve in this.ParentSizing.Valves)
                            {
                                // Unlike the saturated and superheated summing loop, no steam
                                // Update precedes each valve here.
                                valve.CalculationResult.Recalculate();
                                massFlow               += valve.CalculationResult.CertifiedMassFlow;
                            }
                                
                            volumeFlow = ISO4126.CalculateVolumeFlow(this.ParentSizing, massFlow);
                            standardVolumeFlow = new StandardVolumeFlow();
                            capacityExceed = ISO4126.CapacityExceed(this.ParentSizing.ServiceCondition.RequiredMassFlow, massFlow);
                        }
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Each property is written in its own selected unit by reading the local in that unit,
            // so the property keeps its display unit while taking the new value.
            this.CertifiedMassFlow[this.CertifiedMassFlow.SelectedUnit]                 = massFlow[this.CertifiedMassFlow.SelectedUnit];
            this.CertifiedVolumeFlow[this.CertifiedVolumeFlow.SelectedUnit]             = volumeFlow[this.CertifiedVolumeFlow.SelectedUnit];
            this.CertifiedStandardVolumeFlow[this.CertifiedStandardVolumeFlow.SelectedUnit] = standardVolumeFlow[this.CertifiedStandardVolumeFlow.SelectedUnit];
            // Maximum figures are derived from the certified properties just written, divided by
            // 0.9. For example, a certified volume flow of 450 m3/h gives a maximum of 500 m3/h.
            this.MaximumMassFlow[this.MaximumMassFlow.SelectedUnit]                     = this.CertifiedMassFlow[this.MaximumMassFlow.SelectedUnit] / 0.9;
            this.MaximumVolumeFlow[this.MaximumVolumeFlow.SelectedUnit]                 = this.CertifiedVolumeFlow[this.MaximumVolumeFlow.SelectedUnit] / 0.9;
            this.MaximumStandardVolumeFlow[this.MaximumStandardVolumeFlow.SelectedUnit] = this.CertifiedStandardVolumeFlow[this.MaximumStandardVolumeFlow.SelectedUnit] / 0.9;
            // The remaining properties copy whatever the branch left in the locals, including
            // their defaults when a figure was not computed.
            this.CapacityExceed[this.CapacityExceed.SelectedUnit]                       = capacityExceed[this.CapacityExceed.SelectedUnit];
            this.RequiredDischargeArea[this.RequiredDischargeArea.SelectedUnit]         = requiredDischargeArea[this.RequiredDischargeArea.SelectedUnit];
            this.RequiredDischargeDiameter[this.RequiredDischargeDiameter.SelectedUnit] = requiredDischargeDiameter[this.RequiredDischargeDiameter.SelectedUnit];
            this.NoiseAD2000A2[this.NoiseAD2000A2.SelectedUnit]                         = noiseAD2000A2[this.NoiseAD2000A2.SelectedUnit];
            this.NoiseAPI520[this.NoiseAPI520.SelectedUnit]                             = noiseAPI520[this.NoiseAPI520.SelectedUnit];
            this.NoiseISO4126[this.NoiseISO4126.SelectedUnit]                           = noiseISO4126[this.NoiseISO4126.SelectedUnit];
            this.ReactionForceAD2000A2[this.ReactionForceAD2000A2.SelectedUnit]         = reactionForceAD2000A2[this.ReactionForceAD2000A2.SelectedUnit];
            this.ReactionForceAPI520[this.ReactionForceAPI520.SelectedUnit]             = reactionForceAPI520[this.ReactionForceAPI520.SelectedUnit];
            this.ReactionForceISO4126[this.ReactionForceISO4126.SelectedUnit]           = reactionForceISO4126[this.ReactionForceISO4126.SelectedUnit];

            base.Recalculate(); // Zuletzt die Methode der Basisklasse aufrufen
        }
    }
}
