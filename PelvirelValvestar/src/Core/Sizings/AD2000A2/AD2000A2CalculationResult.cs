/*
 * Recomputes a valve sizing's result values for gas, liquid or steam under the AD2000A2 model and
 * writes them into the result properties inherited from CalculationResult. When the result belongs
 * to one valve (ParentValve set), it computes that valve's certified flows and capacity margin,
 * and for the medium type its required discharge area and diameter, its noise levels and its
 * reaction forces. These use the AD2000A2, API520 and ISO4126 calculation helpers. When it belongs
 * to the sizing as a whole (ParentValve null), it first recalculates every valve of the sizing and
 * sums their certified mass flows. All values are gathered in locals first and copied into the
 * properties in one block at the end, followed by base.Recalculate().
 */
using System;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using AD2000A2Calculation = Pelvirel.Valvestar.Calculations.AD2000A2;
using API520Calculation = Pelvirel.Valvestar.Calculations.API520;
using ISO4126Calculation = Pelvirel.Valvestar.Calculations.ISO4126;

namespace Pelvirel.Valvestar.Core.Sizings.AD2000A2
{
    /// <summary>
    /// Result object for an AD2000A2 sizing. One instance serves either a single valve, when
    /// ParentValve is set, or the whole sizing, when it is null. All its work is done in
    /// Recalculate.
    /// </summary>
    [Serializable]
    public sealed class AD2000A2CalculationResult : CalculationResult
    {
        public override void Recalculate()
        {
            // When true, every calculation is skipped, and the default-constructed locals below
            // are what get written to the result properties.
            bool fullCoverage = false;

            // Without a sizing there is no medium or service condition to read. The method leaves
            // the result properties as they were and does not call base.Recalculate().
            if (ParentSizing == null)
            {
                return;
            }
            // Coverage is set only for a single-valve result whose set pressure and PMINTUEV
            // approval value are both present, and where the set pressure is strictly below
            // PMINTUEV. If either value is null, the calculation runs as usual.
            if (ParentValve != null &&
                ParentSizing.ServiceCondition.SetPressure != null &&
                ParentValve.Approvals.PMINTUEV != null &&
                ParentSizing.ServiceCondition.SetPressure < ParentValve.Approvals.PMINTUEV)
            {
                fullCoverage = true;
            }

            // These locals start default-constructed. Any value that a branch does not compute
            // keeps that state and is still copied into its property at the end. In the
            // sizing-wide branches, for example, the area, diameter, noise and force values keep
            // their defaults.
            MassFlow certifiedMassFlow = new MassFlow();
            VolumeFlow certifiedVolumeFlow = new VolumeFlow();
            StandardVolumeFlow certifiedStandardVolumeFlow = new StandardVolumeFlow();
            Percentage capacityExceed = new Percentage();
            Area requiredDischargeArea = new Area();
            Diameter requiredDischargeDiameter = new Diameter();
            Force reactionForceAD00 = new Force();
            Noise noiseAD00 = new Noise();
            Force reactionForceAPI520 = new Force();
            Noise noiseAPI520 = new Noise();
            Force reactionForceISO4126 = new Force();
            Noise noiseISO4126 = new Noise();

            // The medium type picks one of three branches. A type other than gas, liquid or the
            // two steam types throws ArgumentOutOfRangeException before any property is written.
            if (!fullCoverage)
            {
                #region GAAS

                // The gas calls cast ParentSizing.Medium to Gas. They rely on Medium matching
                // MediumType, because a mismatch throws InvalidCastException.
                if (ParentSizing.MediumType == MediumType.Gas)
                {
                    MassFlow qmaxm;

                    // Single-valve case: the valve's coefficient ALPHA_DG and dimension D0 are
                    // combined with the service pressure, back pressure and temperature, and with
                    // the gas's k, Z and molar mass.
                    if (ParentValve != null)
                    {
                        certifiedMassFlow =
                            AD2000A2Calculation.GetQmGas(ParentValve.Coefficients.ALPHA_DG,
                                                         ParentValve.Dimensions.D0,
                                                         ParentSizing.ServiceCondition.Pressure,
                                                         ParentSizing.ServiceCondition.BackPressure,
                                                         ParentSizing.ServiceCondition.Temperature,
                                                         ((Gas) ParentSizing.Medium).k,
                                                         ((Gas) ParentSizing.Medium).Z,
                                                         ((Gas) ParentSizing.Medium).Molarmass);
                        // Volume and standard volume flow are both derived from the certified mass
                        // flow just computed, so they must come after it.
                        certifiedVolumeFlow = AD2000A2Calculation.CalculateVolumeFlow(ParentSizing, certifiedMassFlow);
                        certifiedStandardVolumeFlow = AD2000A2Calculation.CalculateStandardVolumeFlow(ParentSizing, certifiedMassFlow);
                        // Compares the required mass flow from the service condition with the
                        // certified mass flow. The same comparison is made in every branch that
                        // has a certified flow.
                        capacityExceed =
                            AD2000A2Calculation.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow,
                                                               certifiedMassFlow);
                        // The required area is computed from RequiredMassFlow with the same
                        // coefficient and gas properties as the certified flow, but it does not
                        // use D0.
                        requiredDischargeArea =
                            AD2000A2Calculation.GetA0Gas(ParentValve.Coefficients.ALPHA_DG,
                                                         ParentSizing.ServiceCondition.RequiredMassFlow,
                                                         ParentSizing.ServiceCondition.Pressure,
                                                         ParentSizing.ServiceCondition.BackPressure,
                                                         ParentSizing.ServiceCondition.Temperature,
                                                         ((Gas) ParentSizing.Medium).k,
                                                         ((Gas) ParentSizing.Medium).Z,
                                                         ((Gas) ParentSizing.Medium).Molarmass);
                        // The required diameter is derived from the required area, so it must
                        // follow it.
                        requiredDischargeDiameter = requiredDischargeArea.GetDiameter();

                        // qmaxm is built in the certified flow's own selected unit, so the number
                        // and the unit stay paired. For example, 900 kg/h certified gives 900/0.9
                        // = 1000 kg/h.
                        qmaxm = new MassFlow(certifiedMassFlow[certifiedMassFlow.SelectedUnit]/0.9,
                                             certifiedMassFlow.SelectedUnit);
                        // The noise and reaction force calls below all take qmaxm, not the
                        // certified flow. Both noise calls pass a fixed Diameter of 2 m. For gas,
                        // no ISO4126 noise is computed, so noiseISO4126 keeps its default.
                        noiseAD00 = AD2000A2Calculation.CalculateSoundPressureLevel(qmaxm,
                                                                                    ParentSizing.ServiceCondition.
                                                                                        Temperature,
                                                                                    new Diameter(2,
                                                                                                 LengthUnit.m));
                        // The force and noise calls take the gas's Molarmass1, while the flow and
                        // area calls above take Molarmass. This call also needs the outlet
                        // connection's DN.DIN and the Z factor.
                        reactionForceAD00 = AD2000A2Calculation.CalculateReactionForceGas(((Gas) ParentSizing.Medium).k,
                                                                                          ((Gas)
                                                                                           ParentSizing.Medium).
                                                                                              Molarmass1,
                                                                                          qmaxm,
                                                                                          ParentSizing.ServiceCondition.
                                                                                              Temperature,
                                                                                          ParentSizing.ServiceCondition.
                                                                                              Pressure,
                                                                                          ParentSizing.ServiceCondition.
                                                                                              BackPressure,
                                                                                          ParentValve.Dimensions.D0,
                                                                                          ParentValve.OutletConnection.DN.
                                                                                              DIN,
                                                                                          ParentValve.Coefficients.
                                                                                              ALPHA_DG, ((Gas) ParentSizing.Medium).Z);
                        // The API520 noise adds k, Molarmass1, pressure and back pressure to the
                        // inputs of the AD2000A2 noise call.
                        noiseAPI520 =
                            API520Calculation.CalculateSoundPressureLevel(qmaxm, ParentSizing.ServiceCondition.Temperature,
                                                                          ((Gas) ParentSizing.Medium).k,
                                                                          ((Gas) ParentSizing.Medium).Molarmass1,
                                                                          ParentSizing.ServiceCondition.Pressure,
                                                                          ParentSizing.ServiceCondition.BackPressure,
                                                                          new Diameter(2, LengthUnit.m));
                        // The API520 force takes back pressure but not the set or service
                        // pressure, D0 or ALPHA_DG.
                        reactionForceAPI520 =
                            API520Calculation.CalculateReactionForceGas(((Gas) ParentSizing.Medium).k,
                                                                        ((Gas) ParentSizing.Medium).Molarmass1, qmaxm,
                                                                        ParentSizing.ServiceCondition.Temperature,
                                                                        ParentSizing.ServiceCondition.BackPressure,
                                                                        ParentValve.OutletConnection.DN.DIN);
                        // The ISO4126 force takes the same valve data as the AD2000A2 force,
                        // except the Z factor.
                        reactionForceISO4126 =
                            ISO4126Calculation.CalculateReactionForceGas(((Gas) ParentSizing.Medium).k,
                                                                         ((Gas) ParentSizing.Medium).Molarmass1, qmaxm,
                                                                         ParentSizing.ServiceCondition.Temperature,
                                                                         ParentSizing.ServiceCondition.Pressure,
                                                                         ParentSizing.ServiceCondition.BackPressure,
                                                                         ParentValve.Dimensions.D0,
                                                                         ParentValve.OutletConnection.DN.DIN,
                                                                         ParentValve.Coefficients.ALPHA_DG);
                    }
                    else
                    {
                        //reset
                        if (ParentSizing.Valves.Count > 0)
                        {
                            // The zero is created in the sizing's configured MassFlow unit so that
                            // the sum starts there. With no valves, certifiedMassFlow stays
                            // default-constructed.
                            certifiedMassFlow =
                                new MassFlow(0, ParentSizing.UnitsInfo[typeof (MassFlow)].Unit);
                        }

                        // Each valve's result is recalculated before it is read, so the sum uses
                        // current values. For example, valves certified at 400 and 600 kg/h give
                        // 1000 kg/h for the sizing.
                        foreach (var valve in ParentSizing.Valves)
                        {
                            valve.CalculationResult.Recalculate();
                            certifiedMassFlow += valve.CalculationResult.CertifiedMassFlow;
                        }

                        // The sizing-wide volume flow, standard volume flow and capacity margin
                        // come from the summed mass flow. The sizing-wide result gets no area,
                        // diameter, noise or force.
                        certifiedVolumeFlow = AD2000A2Calculation.CalculateVolumeFlow(ParentSizing, certifiedMassFlow);
                        certifiedStandardVolumeFlow = AD2000A2Calculation.CalculateStandardVolumeFlow(ParentSizing, certifiedMassFlow);
                        capacityExceed =
                            AD2000A2Calculation.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow,
                                                               certifiedMassFlow);
                    }
                }

                #endregion

                #region LIQUID

                else if (ParentSizing.MediumType == MediumType.Liquid)
                {
                    // For a liquid, the valve's liquid coefficient ALPHA_F replaces ALPHA_DG, and
                    // density and viscosity replace the gas properties.
                    MassFlow qmaxm;

                    if (ParentValve != null)
                    {
                        // The casts to Liquid assume the medium matches MediumType.Liquid.
                        certifiedMassFlow =
                            AD2000A2Calculation.GetQmLiquid(ParentValve.Coefficients.ALPHA_F,
                                                            ParentValve.Dimensions.D0,
                                                            ParentSizing.ServiceCondition.Pressure,
                                                            ParentSizing.ServiceCondition.BackPressure,
                                                            ((Liquid) ParentSizing.Medium).Density1,
                                                            ((Liquid) ParentSizing.Medium).Viscosity);
                        certifiedVolumeFlow = AD2000A2Calculation.CalculateVolumeFlow(ParentSizing, certifiedMassFlow);
                        // A liquid has no standard volume flow, so the local is reset to a default
                        // StandardVolumeFlow.
                        certifiedStandardVolumeFlow = new StandardVolumeFlow();
                        capacityExceed =
                            AD2000A2Calculation.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow,
                                                               certifiedMassFlow);
                        requiredDischargeArea =
                            AD2000A2Calculation.GetA0Liquid(ParentValve.Coefficients.ALPHA_F,
                                                            ParentSizing.ServiceCondition.RequiredMassFlow,
                                                            ParentSizing.ServiceCondition.Pressure,
                                                            ParentSizing.ServiceCondition.BackPressure,
                                                            ((Liquid) ParentSizing.Medium).Density1,
                                                            ((Liquid) ParentSizing.Medium).Viscosity);
                        requiredDischargeDiameter = requiredDischargeArea.GetDiameter();
                        qmaxm = new MassFlow(certifiedMassFlow[certifiedMassFlow.SelectedUnit]/0.9,
                                             certifiedMassFlow.SelectedUnit);

                        // Liquid results get AD2000A2 and ISO4126 reaction forces only. No noise
                        // values and no API520 force are computed, so those keep their defaults.
                        reactionForceAD00 = AD2000A2Calculation.CalculateReactionForceLiquid(qmaxm,
                                                                                             ((Liquid)
                                                                                              ParentSizing.Medium).
                                                                                                Density1,
                                                                                             ParentValve.
                                                                                                 OutletConnection.DN.
                                                                                                 DIN);
                        // Unlike the AD2000A2 liquid force, the ISO4126 liquid force also takes
                        // the back pressure and the BackPressureConstant flag.
                        reactionForceISO4126 = ISO4126Calculation.CalculateReactionForceLiquid(qmaxm,
                                                                                             ((Liquid)
                                                                                              ParentSizing.Medium).
                                                                                                Density1,
                                                                                             ParentValve.
                                                                                                 OutletConnection.DN.
                                                                                                 DIN,
                                                                                             ParentSizing.ServiceCondition.BackPressure,
                                                                                             ParentSizing.ServiceCondition.BackPressureConstant);

                        // Re is computed from the certified mass flow, the viscosity and the
                        // valve's area A0, and stored under the "free" key of the inherited Re
                        // member.
                        Re["free"] = AD2000A2Calculation.GetRe(certifiedMassFlow,
                                                     ((Liquid) ParentSizing.Medium).Viscosity,
                                                     ParentValve.Dimensions.A0);
                        // GetKv receives the whole Re member, so Re["free"] must be assigned
                        // first, as it is on the line before.
                        Kv["free"] = AD2000A2Calculation.GetKv(Re);
                    }
                    else
                    {
                        //reset
                        if (ParentSizing.Valves.Count > 0)
                        {
                            certifiedMassFlow =
                                new MassFlow(0, ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                        }

                        // As in the gas branch, each valve is recalculated and its certified mass
                        // flow is added to the total.
                        foreach (var valve in ParentSizing.Valves)
                        {
                            valve.CalculationResult.Recalculate();
                            certifiedMassFlow += valve.CalculationResult.CertifiedMassFlow;
                        }

                        certifiedVolumeFlow = AD2000A2Calculation.CalculateVolumeFlow(ParentSizing, certifiedMassFlow);
                        certifiedStandardVolumeFlow = new StandardVolumeFlow();
                        capacityExceed =
                            AD2000A2Calculation.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow,
                                                               certifiedMassFlow);

                    }
                }

                #endregion

                #region STEAM

                else if (ParentSizing.MediumType == MediumType.SaturatedSteam ||
                         ParentSizing.MediumType == MediumType.SuperheatedSteam)
                {
                    MassFlow qmaxm;

                    if (ParentValve != null)
                    {
                        // Steam flow uses k and the specific volume read in m3/kg, in place of
                        // temperature, Z and molar mass. The casts assume the medium is Steam.
                        certifiedMassFlow =
                            AD2000A2Calculation.GetQmSteam(ParentValve.Coefficients.ALPHA_DG,
                                                           ParentValve.Dimensions.D0,
                                                           ParentSizing.ServiceCondition.Pressure,
                                                           ParentSizing.ServiceCondition.BackPressure,
                                                           ((Steam) ParentSizing.Medium).k,
                                                           ((Steam) ParentSizing.Medium).v["m3_kg"]);
                        // Steam has no standard volume flow either, so only mass and volume flow
                        // are filled.
                        certifiedVolumeFlow = AD2000A2Calculation.CalculateVolumeFlow(ParentSizing, certifiedMassFlow);
                        certifiedStandardVolumeFlow = new StandardVolumeFlow();
                        capacityExceed =
                            AD2000A2Calculation.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow,
                                                               certifiedMassFlow);
                        requiredDischargeArea =
                            AD2000A2Calculation.GetA0Steam(ParentValve.Coefficients.ALPHA_DG,
                                                           ParentSizing.ServiceCondition.RequiredMassFlow,
                                                           ParentSizing.ServiceCondition.Pressure,
                                                           ParentSizing.ServiceCondition.BackPressure,
                                                           ((Steam) ParentSizing.Medium).k,
                                                           ((Steam) ParentSizing.Medium).v["m3_kg"]);
                        requiredDischargeDiameter = requiredDischargeArea.GetDiameter();

                        // The same 0.9 division as for gas: 450 kg/h certified gives 500 kg/h as
                        // qmaxm.
                        qmaxm = new MassFlow(certifiedMassFlow[certifiedMassFlow.SelectedUnit]/0.9,
                                             certifiedMassFlow.SelectedUnit);
                        noiseAD00 = AD2000A2Calculation.CalculateSoundPressureLevel(qmaxm,
                                                                                    ParentSizing.ServiceCondition.
                                                                                        Temperature,
                                                                                    new Diameter(2,
                                                                                                 LengthUnit.m));
                        // Steam passes a fixed molar mass of 18 kg/kmol to every force and noise
                        // call, in place of a property of the medium.
                        reactionForceAD00 =
                            AD2000A2Calculation.CalculateReactionForceSteam(((Steam) ParentSizing.Medium).k,
                                                                            new MolarMass(18, MolarMassUnit.kg_kmol),
                                                                            qmaxm,
                                                                            ParentSizing.ServiceCondition.
                                                                                Temperature,
                                                                            ParentSizing.ServiceCondition.
                                                                                Pressure,
                                                                            ParentSizing.ServiceCondition.
                                                                                BackPressure,
                                                                            ParentValve.Dimensions.D0,
                                                                            ParentValve.OutletConnection.DN.
                                                                                DIN,
                                                                            ParentValve.Coefficients.
                                                                                ALPHA_DG);
                        // The API520 gas force and noise formulas are reused for steam, fed with k
                        // and the fixed molar mass.
                        noiseAPI520 =
                            API520Calculation.CalculateSoundPressureLevel(qmaxm,
                                                                          ParentSizing.ServiceCondition.Temperature,
                                                                          ((Steam) ParentSizing.Medium).k,
                                                                          new MolarMass(18,
                                                                                        MolarMassUnit.kg_kmol),
                                                                          ParentSizing.ServiceCondition.Pressure,
                                                                          ParentSizing.ServiceCondition.BackPressure,
                                                                          new Diameter(2, LengthUnit.m));
                        reactionForceAPI520 =
                            API520Calculation.CalculateReactionForceGas(((Steam) ParentSizing.Medium).k,
                                                                        new MolarMass(18, MolarMassUnit.kg_kmol), qmaxm,
                                                                        ParentSizing.ServiceCondition.Temperature,
                                                                        ParentSizing.ServiceCondition.BackPressure,
                                                                        ParentValve.OutletConnection.DN.DIN);
                        // Steam is the only medium for which an ISO4126 noise value is computed.
                        // The call takes DN.DIN and back pressure along with qmaxm.
                        noiseISO4126 =
                            ISO4126Calculation.CalculateSoundPressureLevel(qmaxm,
                                                                           ParentSizing.ServiceCondition.Temperature,
                                                                           ((Steam) ParentSizing.Medium).k,
                                                                           new MolarMass(18, MolarMassUnit.kg_kmol),
                                                                           ParentValve.OutletConnection.DN.DIN,
                                                                           ParentSizing.ServiceCondition.BackPressure,
                                                                           new Diameter(2, LengthUnit.m));
                        reactionForceISO4126 =
                            ISO4126Calculation.CalculateReactionForceSteam(((Steam) ParentSizing.Medium).k,
                                                                           new MolarMass(18, MolarMassUnit.kg_kmol), qmaxm,
                                                                           ParentSizing.ServiceCondition.Temperature,
                                                                           ParentSizing.ServiceCondition.Pressure,
                                                                           ParentSizing.ServiceCondition.BackPressure,
                                                                           ParentValve.Dimensions.D0,
                                                                           ParentValve.OutletConnection.DN.DIN,
                                                                           ParentValve.Coefficients.ALPHA_DG);
                    }
                    else
                    {
                        //reset
                        if (ParentSizing.Valves.Count > 0)
                        {
                            certifiedMassFlow =
                                new MassFlow(0, ParentSizing.UnitsInfo[typeof (MassFlow)].Unit);
                        }

                        // The sizing-wide steam result sums the valves' certified flows in the
                        // same way as the other media.
                        foreach (var valve in ParentSizing.Valves)
                        {
                            valve.CalculationResult.Recalculate();
                            certifiedMassFlow += valve.CalculationResult.CertifiedMassFlow;
                        }

                        certifiedVolumeFlow = AD2000A2Calculation.CalculateVolumeFlow(ParentSizing, certifiedMassFlow);
                        certifiedStandardVolumeFlow = new StandardVolumeFlow();
                        capacityExceed =
                            AD2000A2Calculation.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow,
                                                               certifiedMassFlow);
                    }
                }

                #endregion

                else
                    throw new ArgumentOutOfRangeException();
            }

            // Each property receives only the value in its own selected unit, read from the local
            // in that unit. The property objects are updated through their indexers and are never
            // reassigned.
            CertifiedMassFlow[CertifiedMassFlow.SelectedUnit] = certifiedMassFlow[CertifiedMassFlow.SelectedUnit];
            CertifiedVolumeFlow[CertifiedVolumeFlow.SelectedUnit] = certifiedVolumeFlow[CertifiedVolumeFlow.SelectedUnit];
            CertifiedStandardVolumeFlow[CertifiedStandardVolumeFlow.SelectedUnit] = certifiedStandardVolumeFlow[CertifiedStandardVolumeFlow.SelectedUnit];
            // The maximum flows are read back from the certified properties just written, so these
            // lines must follow that block. For example, 90 m3/h certified gives 100 m3/h maximum.
            // Under full coverage, the default values are divided in the same way.
            MaximumMassFlow[MaximumMassFlow.SelectedUnit] = CertifiedMassFlow[MaximumMassFlow.SelectedUnit]/0.9;
            MaximumVolumeFlow[MaximumVolumeFlow.SelectedUnit] = CertifiedVolumeFlow[MaximumVolumeFlow.SelectedUnit]/0.9;
            MaximumStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit] =
                CertifiedStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit]/0.9;
            // The capacity margin, area and diameter are copied unchanged. In the sizing-wide and
            // full-coverage cases they carry their default-constructed values.
            CapacityExceed[CapacityExceed.SelectedUnit] = capacityExceed[CapacityExceed.SelectedUnit];
            RequiredDischargeArea[RequiredDischargeArea.SelectedUnit] = requiredDischargeArea[RequiredDischargeArea.SelectedUnit];
            RequiredDischargeDiameter[RequiredDischargeDiameter.SelectedUnit] = requiredDischargeDiameter[RequiredDischargeDiameter.SelectedUnit];
            // The noise and force properties are overwritten on every run, including with defaults
            // for values the current medium branch did not compute.
            NoiseAD2000A2[NoiseAD2000A2.SelectedUnit] = noiseAD00[NoiseAD2000A2.SelectedUnit];
            NoiseAPI520[NoiseAPI520.SelectedUnit] = noiseAPI520[NoiseAPI520.SelectedUnit];
            NoiseISO4126[NoiseISO4126.SelectedUnit] = noiseISO4126[NoiseISO4126.SelectedUnit];
            ReactionForceAD2000A2[ReactionForceAD2000A2.SelectedUnit] = reactionForceAD00[ReactionForceAD2000A2.SelectedUnit];
            ReactionForceAPI520[ReactionForceAPI520.SelectedUnit] = reactionForceAPI520[ReactionForceAPI520.SelectedUnit];
            ReactionForceISO4126[ReactionForceISO4126.SelectedUnit] = reactionForceISO4126[ReactionForceISO4126.SelectedUnit];

            // The base class's recalculation runs last, after all properties hold the new values.
            base.Recalculate();
        }
    }
}
