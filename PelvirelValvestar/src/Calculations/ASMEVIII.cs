namespace Pelvirel.Valvestar.Calculations
{
    using System;
    using System.Data;

    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.Core.DAL.Valves;
    using Pelvirel.Valvestar.Core.Mediums;
    using Pelvirel.Valvestar.Core.Profiles;
    using Pelvirel.Valvestar.Core.Sizings;
    using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
    using Pelvirel.Valvestar.Core.Units;

    /// <summary>
    /// ASME VIII div. 1 (Appendix 11) sizing. It uses the API 520 Part I formulas in US customary
    /// units (lb/h, psia, in2, R, US gal/min, cP); the coefficient passed as Kd is the valve's
    /// ASME certified coefficient K. API520 hands its liquid and steam formulas on to this class.
    /// </summary>
    public static class ASMEVIII
    {
        /// <summary>Density of water used as reference for the specific gravity, kg/m3.</summary>
        private const double WaterDensity = 1000;

        /// <summary>
        /// Isentropic exponents behind the superheat correction: saturated steam (the basis of
        /// Napier's 51.5) and superheated steam.
        /// </summary>
        private const double KSaturatedSteam = 1.135;
        private const double KSuperheatedSteam = 1.3;

        #region Gas

        /// <summary>
        /// Gas constant, Eq. (11-38): C = 520 sqrt(k (2 / (k + 1))^((k + 1) / (k - 1))).
        /// </summary>
        public static double GetC(double k)
        {
            return 520 * Math.Sqrt(k * Math.Pow(2 / (k + 1), (k + 1) / (k - 1)));
        }

        public static MassFlow GetQmGas(double Kd, double Kb, double Kc, Diameter d0, Pressure inPressure,
                                        Pressure backPressure, Temperature temperature, double k, double Z, double M)
        {
            return API520.GetQmGas(Kd, Kb, Kc, d0, inPressure, backPressure, temperature, k, Z, M);
        }

        public static Area GetA0Gas(double Kd, double Kb, double Kc, MassFlow massFlow, Pressure inPressure,
                                    Pressure backPressure, Temperature temperature, double k, double Z, double M)
        {
            return API520.GetA0Gas(Kd, Kb, Kc, massFlow, inPressure, backPressure, temperature, k, Z, M);
        }

        #endregion

        #region Liquid

        /// <summary>
        /// Specific gravity of the liquid referred to water.
        /// </summary>
        public static double GetG(Density density)
        {
            return density[DensityUnit.kg_m3] / WaterDensity;
        }

        /// <summary>
        /// Reynolds number, Eq. (11-44): R = Q 2800 G / (mu sqrt(A)), Q in US gal/min, mu in cP, A
        /// in in2.
        /// </summary>
        public static double GetR(Area area, VolumeFlow volumeFlow, Viscosity viscosity, double G)
        {
            return ASMEVIIICalc.GetRe(volumeFlow[VolumeFlowUnit.gal_US_min], G, viscosity[ViscosityUnit.cP], area[AreaUnit.in2]);
        }

        /// <summary>
        /// Viscosity correction, Eq. (11-45).
        /// </summary>
        public static double GetKv(double re)
        {
            return ASMEVIIICalc.GetKv(re);
        }

        /// <summary>
        /// Back pressure correction of balanced bellows valves in liquid service (API 520 Part I,
        /// Figure 31): 1 up to 15 % gauge back pressure, then falling linearly to 0.7 at 50 %.
        /// Without balanced bellows it is 1.
        /// </summary>
        public static double GetKw(Pressure inPressure, Pressure backPressure, bool isBalancedBellowPresent)
        {
            if (!isBalancedBellowPresent)
                return 1;
            double percent = backPressure[PressureUnit.psi_g] / inPressure[PressureUnit.psi_g] * 100;
            if (percent <= 15)
                return 1;
            return 1 - 0.3 * (percent - 15) / 35;
        }

        /// <summary>
        /// Liquid capacity: Q = 38 Kd Kw Kc Kv A sqrt((p0 - pb) / G) US gal/min, with Kv found by
        /// iteration for a viscous liquid; converted to mass flow with the density.
        /// </summary>
        public static MassFlow GetQmLiquid(double Kd, double Kw, double Kc, Diameter d0, Pressure p0, Pressure pb, Density density, Viscosity viscosity)
        {
            double q = ASMEVIIICalc.FlowrateLiquid(p0[PressureUnit.psi_g], pb[PressureUnit.psi_g], GetG(density),
                                                  viscosity == null ? double.NaN : viscosity[ViscosityUnit.cP],
                                                  Kd, Kw, Kc, d0[LengthUnit.inch]);
            VolumeFlow volumeFlow = new VolumeFlow(q, VolumeFlowUnit.gal_US_min);
            return new MassFlow(volumeFlow[VolumeFlowUnit.m3_h] * density[DensityUnit.kg_m3], MassFlowUnit.kg_h);
        }

        /// <summary>
        /// Required liquid area, Eq. (11-43): A = Q / (38 Kd Kw Kc Kv) sqrt(G / (p0 - pb)) in2.
        /// </summary>
        public static Area GetA0Liquid(double Kd, double Kw, double Kc, MassFlow massFlow, Pressure inPressure, Pressure backPressure, Density density, Viscosity viscosity)
        {
            VolumeFlow flow = new VolumeFlow(massFlow[MassFlowUnit.kg_h] / density[DensityUnit.kg_m3], VolumeFlowUnit.m3_h);
            return GetA0Liquid(Kd, Kw, Kc, flow, inPressure, backPressure, density, viscosity);
        }

        public static Area GetA0Liquid(double Kd, double Kw, double Kc, VolumeFlow flow, Pressure inPressure, Pressure backPressure, Density density, Viscosity viscosity)
        {
            double area = ASMEVIIICalc.FlowAreaLiquid(inPressure[PressureUnit.psi_g], backPressure[PressureUnit.psi_g], flow[VolumeFlowUnit.gal_US_min],
                                                      GetG(density), viscosity == null ? double.NaN : viscosity[ViscosityUnit.cP], Kd, Kw, Kc);
            return new Area(area, AreaUnit.in2);
        }

        #endregion

        #region Steam

        /// <summary>
        /// Napier correction, Eq. (11-41): 1 up to 1500 psia, above (0.1906 p - 1000) / (0.2292 p -
        /// 1061).
        /// </summary>
        public static double GetKn(Pressure inPressure)
        {
            double p = inPressure[PressureUnit.psi_a];
            if (p <= 1500)
                return 1;
            return (0.1906 * p - 1000) / (0.2292 * p - 1061);
        }

        /// <summary>
        /// Superheat correction: the critical mass flux of superheated steam over that of
        /// saturated steam at the same pressure, sqrt(k psi(k) / v) with psi(k) = (2 / (k + 1))^((k
        /// + 1) / (k - 1)) and v from IAPWS-IF97. 1 at or below the saturation temperature.
        /// </summary>
        public static double GetKsh(Temperature temperature, Pressure pressure)
        {
            Temperature saturation = ThermodynamicalPropertiesOfWater.Tsatt(pressure);
            if (temperature[TemperatureUnit.K] <= saturation[TemperatureUnit.K])
                return 1;
            double vSuperheated = ThermodynamicalPropertiesOfWater.CalculateProperties(temperature, pressure).SpecificVolumeSteam[SpecificVolumeUnit.m3_kg];
            double vSaturated = ThermodynamicalPropertiesOfWater.CalculateProperties(saturation, pressure).SpecificVolumeSteam[SpecificVolumeUnit.m3_kg];
            return Math.Sqrt(KSuperheatedSteam * GetPsi(KSuperheatedSteam) / vSuperheated /
                             (KSaturatedSteam * GetPsi(KSaturatedSteam) / vSaturated));
        }

        private static double GetPsi(double k)
        {
            return Math.Pow(2 / (k + 1), (k + 1) / (k - 1));
        }

        /// <summary>
        /// Steam capacity, Eq. (11-40): W = 51.5 A p Kd Kb Kc Kn Ksh lb/h, p in psia.
        /// </summary>
        public static MassFlow GetQmSteam(double Kd, double Kb, double Kc, double Ksh, Diameter d0, Pressure inPressure)
        {
            double flow = 51.5 * d0.GetArea()[AreaUnit.in2] * inPressure[PressureUnit.psi_a] * Kd * Kb * Kc * GetKn(inPressure) * Ksh;
            return new MassFlow(flow, MassFlowUnit.lb_h);
        }

        public static Area GetA0Steam(double Kd, double Kb, double Kc, double Ksh, MassFlow massFlow, Pressure inPressure)
        {
            double area = massFlow[MassFlowUnit.lb_h] / (51.5 * inPressure[PressureUnit.psi_a] * Kd * Kb * Kc * GetKn(inPressure) * Ksh);
            return new Area(area, AreaUnit.in2);
        }

        #endregion

        #region Common

        public static Percentage CapacityExceed(MassFlow required, MassFlow maximum)
        {
            return AD2000A2.CapacityExceed(required, maximum);
        }

        public static VolumeFlow CalculateVolumeFlow(Sizing sizing, MassFlow massFlow)
        {
            return AD2000A2.CalculateVolumeFlow(sizing, massFlow);
        }

        public static StandardVolumeFlow CalculateStandardVolumeFlow(Sizing sizing, MassFlow massFlow)
        {
            return AD2000A2.CalculateStandardVolumeFlow(sizing, massFlow);
        }

        public static MassFlow CalculateMassFlow(Sizing sizing, VolumeFlow volumeFlow)
        {
            return AD2000A2.CalculateMassFlow(sizing, volumeFlow);
        }

        public static MassFlow CalculateMassFlow(Sizing sizing, StandardVolumeFlow volumeFlow)
        {
            return AD2000A2.CalculateMassFlow(sizing, volumeFlow);
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Rates each valve row against the service condition as API520.AddCalculation does:
        /// rows without a coefficient for the medium, or outside the ASME limits, are deleted; the
        /// rest get their certified mass flow and capacity excess.
        /// </summary>
        public static void AddCalculation(Sizing sizing, DataSet temp)
        {
            var pressureSet = sizing.ServiceCondition.SetPressure;
            var pressure = sizing.ServiceCondition.Pressure;
            var backPressure = sizing.ServiceCondition.BackPressure;
            var temperature = sizing.ServiceCondition.Temperature;
            var requiredMassFlow = sizing.ServiceCondition.RequiredMassFlow;
            var kc = ((ServiceConditionASMEVIII)sizing.ServiceCondition).Kc;

            foreach (ValveDataSet.ValveRow valve in ((ValveDataSet)temp).Valve.Rows)
            {
                if (sizing.MediumType == MediumType.Liquid)
                {
                    if (valve.IsKD_LNull() || valve.KD_L.IsZero())
                    {
                        valve.Delete();
                        continue;
                    }
                }
                else if (valve.IsKD_GASNull() || valve.KD_GAS.IsZero())
                {
                    valve.Delete();
                    continue;
                }

                if (Profile.CurrentProfile.Options.Mode == Mode.Standard)
                {
                    if (valve.IsPMAXASMENull() || valve.IsPMINASMENull() || valve.IsTMAXASMENull() || valve.IsTMINASMENull())
                    {
                        valve.Delete();
                        continue;
                    }

                    if (pressureSet["bar_g"] > valve.PMAXASME || pressureSet["bar_g"] < valve.PMINASME ||
                        temperature["C"] > valve.TMAXASME || temperature["C"] < valve.TMINASME)
                    {
                        valve.Delete();
                        continue;
                    }
                }

                if (!valve.IsPMINASMENull() && pressureSet["bar_g"] < valve.PMINASME)
                {
                    valve.Delete();
                    continue;
                }

                MassFlow massFlow;
                switch (sizing.MediumType)
                {
                    case MediumType.Gas:
                        var gas = (Gas)sizing.Medium;
                        massFlow = GetQmGas(valve.KD_GAS, valve.GetKb(pressure["bar_a"], backPressure["bar_a"], false, true), kc,
                                            new Diameter(valve.D0, LengthUnit.mm), pressure, backPressure, temperature, gas.k, gas.Z, gas.Molarmass);
                        break;
                    case MediumType.Liquid:
                        var liquid = (Liquid)sizing.Medium;
                        massFlow = GetQmLiquid(valve.KD_L, GetKw(pressure, backPressure, false), kc,
                                               new Diameter(valve.D0, LengthUnit.mm), pressure, backPressure, liquid.Density1, liquid.Viscosity);
                        break;
                    case MediumType.SaturatedSteam:
                        massFlow = GetQmSteam(valve.KD_GAS, valve.GetKb(pressure["bar_a"], backPressure["bar_a"], false, true), kc, 1,
                                              new Diameter(valve.D0, LengthUnit.mm), pressure);
                        break;
                    case MediumType.SuperheatedSteam:
                        massFlow = GetQmSteam(valve.KD_GAS, valve.GetKb(pressure["bar_a"], backPressure["bar_a"], false, true), kc,
                                              GetKsh(temperature, pressure), new Diameter(valve.D0, LengthUnit.mm), pressure);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                valve.CertifiedMassFlow = massFlow[requiredMassFlow.SelectedUnit];
                valve.CapacityExceed = CapacityExceed(requiredMassFlow, massFlow)["percent"];
            }
        }

        #endregion
    }
}
