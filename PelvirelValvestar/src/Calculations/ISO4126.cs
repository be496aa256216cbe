/*
 * Sizes safety valves with the ISO 4126 gas, steam and liquid relations. For each medium it gives
 * the certified mass flow from a valve's flow area, the flow area needed for a given mass flow, or
 * a discharge coefficient worked back from both, plus reaction force and noise. The gas formulas
 * share the flow function C from GetC and the subcritical correction Kb from GetKb. The liquid
 * formulas hand the viscosity iteration to ISO4126Calc. Every input is read through the unit
 * indexers in fixed units (bar absolute, mm², K, kg/h). AddCalculation drives the rest: it filters
 * a valve data set row by row and writes the certified mass flow and capacity excess back into the
 * rows that remain.
 */
using System;
using System.Linq;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Calculations
{
    public static class ISO4126
    {
        /// <summary>
        /// Flow function C of the isentropic exponent k, scaled by 3.948 to fit the kg/h, bar and
        /// mm² units used below. Example: for k = 1.4, (2/2.4)^6 ≈ 0.335, times 1.4 ≈ 0.469, square
        /// root ≈ 0.685, so C ≈ 2.70.
        /// </summary>
        private static double GetC(double k)
        {
            double C = 3.948 * Math.Sqrt(k * (Math.Pow(2 / (k + 1), (k + 1) / (k - 1))));
            return C;
        }

        /// <summary>
        /// Back-pressure correction Kb: 1.0 for critical flow, otherwise computed from x = pb/p0 in
        /// bar absolute. Example: k = 1.4, p0 = 10 and pb = 6 bar a give x = 0.6. The bracket is
        /// 0.482 − 0.417 ≈ 0.066, times 2k/(k−1) = 7 gives ≈ 0.458, divided by y ≈ 0.469 and rooted
        /// gives Kb ≈ 0.99.
        /// </summary>
        private static double GetKb(Pressure inPressure, Pressure backPressure, double k)
        {
            bool subcriticalFlow = IsSubcriticalFlow(inPressure, backPressure, k);

            if (subcriticalFlow)
            {
                double x = backPressure["bar_a"]/inPressure["bar_a"];
                // y is the same k·(2/(k+1))^((k+1)/(k−1)) whose root GetC takes. Dividing by it
                // makes Kb compare subcritical flow with critical flow, so Kb reaches 1 at the
                // critical ratio.
                double y = k*Math.Pow(2/(k + 1), (k + 1)/(k - 1));
                double Kb =
                    Math.Sqrt(2*k/(k - 1)*(Math.Pow(x, 2/k) - Math.Pow(x, (k + 1)/k))/y);
                return Kb;
            }
            // ReSharper disable once RedundantIfElseBlock
            else
            {
                return 1.0;
            }
        }

        /// <summary>
        /// Returns the coefficient as given; every caller feeds alpha into it as Kdr.
        /// </summary>
        private static double GetKdr(double Kd)
        {
            return Kd;
        }

        // (C.1.13)
        internal static bool IsSubcriticalFlow(Pressure inPressure, Pressure backPressure, double k)
        {
            // Flow is subcritical when pb/p0 exceeds the critical ratio (2/(k+1))^(k/(k−1)). For k
            // = 1.4 that ratio is about 0.528, so 6 bar a behind 10 bar a (0.6) is subcritical,
            // while 4 bar a (0.4) is critical.
            return backPressure["bar_a"] / inPressure["bar_a"] > Math.Pow(2 / (k + 1), k / (k - 1));
        }

        // (C.1.4a)
        public static MassFlow GetQmGas(double alpha, Diameter d0, Pressure inPressure, Pressure backPressure, Temperature temperature, double k, double Z, double M)
        {
            double C = GetC(k);
            double Kb = GetKb(inPressure, backPressure, k);
            double Kdr = GetKdr(alpha);
            // Mass flow in kg/h = p0 [bar a] · A0 [mm²] · C · Kb · Kdr · √(M/(Z·T)). GetA0Gas and
            // GetAlphaGas solve this same relation for A0 and alpha, so all three have to change
            // together.
            double qm = inPressure["bar_a"] * d0.GetArea()["mm2"] * C * Kb * Kdr * Math.Sqrt(M / (Z * temperature["K"]));
            return new MassFlow(qm, MassFlowUnit.kg_h);
        }

        // (C.5.15)
        public static MassFlow GetQmLiquid(double kdr, Diameter d0, Pressure p0, Pressure pb, Density density, Viscosity viscosity)
        {
            // A null viscosity is passed as NaN, for which ISO4126Calc.MassflowLiquid returns the
            // uncorrected 1.61·Kdr·A·√(Δp·ρ) with A = π·d0²/4 in mm². With a viscosity it bisects
            // between 0.299 and 1 times that value. It returns NaN when pb ≥ p0, when the low
            // bracket already needs more area than the valve has, or when the search does not
            // settle in 100 steps.
            var mf =
                ISO4126Calc.MassflowLiquid(p0["bar_a"], pb["bar_a"], density["kg_m3"], viscosity != null ? viscosity["Pas"] : Double.NaN, kdr, d0["mm"]);
            return new MassFlow(mf, MassFlowUnit.kg_h);
        }

        // (C.5.14)
        public static double GetRe(MassFlow qm, Viscosity mu, Area a)
        {
            // ISO4126Calc.GetRe gives NaN for a NaN mass flow or for a non-positive viscosity or
            // area. Otherwise Re = qm/(3.6·μ)·√(4/(π·A)) with qm in kg/h, μ in Pa·s and A in mm²;
            // the 3.6 absorbs both the hour-to-second and the mm-to-m conversion.
            var re = ISO4126Calc.GetRe(qm["kg_h"], mu["Pas"], a["mm2"]);
            return re;
        }

        // (C.5.13)
        public static double GetKv(double re)
        {
            // Kv = 1/(0.9935 + 2.878/√Re + 342.75/Re^1.5), capped at 1, and NaN for a NaN or
            // non-positive Re. Example: Re = 10 000 gives 0.9935 + 0.0288 + 0.0003 ≈ 1.0226, so Kv
            // ≈ 0.978.
            var k = ISO4126Calc.GetKv(re);
            return k;
        }

        // (C.3.11)
        public static MassFlow GetQmSteam(double alpha, Diameter d0, Pressure inPressure, Pressure backPressure, double k, double v, double x)
        {
            double C = GetC(k);
            double Kdr = GetKdr(alpha);
            // Steam mass flow in kg/h = 0.2883 · A0 · C · Kdr · √(p0/v) / √x, with p0 in bar a and
            // v in m³/kg. x is the dryness passed by the caller, so a value below 1 raises the
            // flow by 1/√x.
            double qm = 0.2883 * d0.GetArea()["mm2"] * C * Kdr * Math.Sqrt(inPressure["bar_a"] / v) / Math.Sqrt(x);
            return new MassFlow(qm, MassFlowUnit.kg_h);
        }

        // (C.1.4b)
        public static Area GetA0Gas(double alpha, MassFlow massFlow, Pressure inPressure, Pressure backPressure,
            Temperature temperature, double k, double Z, double M)
        {
            double C = GetC(k);
            double Kb = GetKb(inPressure, backPressure, k);
            double Kdr = GetKdr(alpha);
            // Inverse of GetQmGas: the required kg/h is divided by the same product without A0,
            // which leaves the area in mm².
            double A0 = massFlow["kg_h"] / (inPressure["bar_a"] * C * Kb * Kdr * Math.Sqrt(M / (Z * temperature["K"])));
            return new Area(A0, AreaUnit.mm2);
        }

        // (C.5.16)
        public static Area GetA0Liquid(double kdr, MassFlow qm, Pressure p0, Pressure pb, Density density, Viscosity viscosity)
        {
            // A null viscosity becomes NaN, for which FlowAreaLiquid returns its first guess with
            // Kv = 1. It also returns that guess when Kv there exceeds 0.995. Otherwise it bisects
            // between the Kv = 0.299 area and the ideal area, giving NaN if the brackets fail its
            // check or the search does not settle.
            var fal =
                ISO4126Calc.FlowAreaLiquid(p0["bar_a"], pb["bar_a"], qm["kg_h"], density["kg_m3"],
                    viscosity != null ? viscosity["Pas"] : Double.NaN, kdr);
            return new Area(fal, AreaUnit.mm2);
        }

        // (C.3.13)
        public static Area GetA0Steam(double alpha, MassFlow massFlow, Pressure inPressure, Pressure backPressure, double k,
            double v, double x)
        {
            double C = GetC(k);
            double Kdr = GetKdr(alpha);
            // Inverse of GetQmSteam, so √x moves into the numerator.
            double A0 = massFlow["kg_h"] * Math.Sqrt(x) / (0.2883 * C * Kdr * Math.Sqrt(inPressure["bar_a"] / v));
            return new Area(A0, AreaUnit.mm2);
        }

        // (C.1.4a)
        public static double GetAlphaGas(Diameter d0, MassFlow massFlow,
            Pressure inPressure, Pressure backPressure, Temperature temperature, double k, double Z, double M)
        {
            double C = GetC(k);
            double Kb = GetKb(inPressure, backPressure, k);
            
            // The GetQmGas relation solved for the coefficient, using the valve's own area and the
            // required mass flow.
            double alpha = massFlow["kg_h"] / (inPressure["bar_a"] * d0.GetArea()["mm2"] * C * Kb *
                                               Math.Sqrt(M / (Z * temperature["K"])));

            //Standardmäßige Sicherheitsmarge bei Gasen 10%
            alpha /= 0.9;

            // Example: a raw 0.63 becomes 0.70 after the division by 0.9. A raw 0.05 becomes about
            // 0.056 and is lifted to the floor, so the result is never below 0.08.
            return (alpha > 0.08) ? alpha : 0.08;
        }

        // (C.5.15)
        public static double GetAlphaLiquid(Diameter d0, MassFlow massFlow,
            Pressure inPressure, Pressure backPressure, Density density, Viscosity viscosity)
        {
            double a = d0.GetArea()["mm2"];
            
            // With a known, non-NaN viscosity the area is reduced by Kv, where Re is taken at the
            // required mass flow through the full area. A null or NaN viscosity leaves the area
            // uncorrected.
            if (viscosity != null)
                if (!viscosity.IsNaN)
                {
                    var re = GetRe(massFlow, viscosity, d0.GetArea());
                    a *= GetKv(re);
                }

            // Liquid relation qm = 1.61 · alpha · A · √(ρ · Δp) solved for alpha. Unlike gas and
            // steam, no 0.9 margin is applied, and the floor is 0.05.
            double alpha = massFlow["kg_h"] /
                           (1.61*a *
                            Math.Sqrt(density["kg_m3"]*(inPressure["bar_a"] - backPressure["bar_a"])));

            return (alpha > 0.05) ? alpha : 0.05;
        }

        // (C.3.11b)
        public static double GetAlphaSteam(Diameter d0, MassFlow massFlow,
            Pressure inPressure, Pressure backPressure, double k, double v, double x)
        {
            double C = GetC(k);
            
            // The GetQmSteam relation solved for alpha, then given the same 10 % margin and 0.08
            // floor as GetAlphaGas.
            double alpha = (massFlow["kg_h"] * Math.Sqrt(x)) / (0.2883 * d0.GetArea()["mm2"] * C *
                           Math.Sqrt(inPressure["bar_a"] / v));

            //Standardmäßige Sicherheitsmarge bei Gasen 10%
            alpha /= 0.9;
            
            return (alpha > 0.08) ? alpha : 0.08;
        }

        /// <summary>
        /// This member and the four below pass their arguments straight to AD2000A2, so capacity
        /// excess and flow conversions follow the same rules in both calculations.
        /// </summary>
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

        /// <summary>
        /// Sound power level at the outlet. The specific volume used is that of saturated steam at
        /// the back pressure: the saturation temperature of that pressure is found first, and the
        /// steam properties are read there.
        /// </summary>
        private static Noise CalculateSoundCapacityLevel(double k, MolarMass molarMass, MassFlow requiredMassFlow,
            Temperature temperature, Diameter outlet, Pressure backPressure)
        {
            Velocity u = GetU(k, temperature, molarMass);
            SpecificVolume v = ThermodynamicalPropertiesOfWater.CalculateProperties(
                ThermodynamicalPropertiesOfWater.Tsatt(backPressure), backPressure).SpecificVolumeSteam;
            
            // L = 20·log10(outlet diameter in m) − 10·log10(v in m³/kg) + 80·log10(sonic velocity
            // in m/s) − 53, in dB.
            double L =
                20 * Math.Log10(outlet["mm"] * 0.001)
                - 10 * Math.Log10(v["m3_kg"])
                + 80 * Math.Log10(u["m_s"])
                - 53;

            return new Noise(L, NoiseUnit.dB);
        }

        public static Noise CalculateSoundPressureLevel(MassFlow requiredMassFlow, Temperature temperature, double k,
            MolarMass molarMass, Diameter outlet, Pressure backPressure, Diameter diameter)
        {
            // Spreads the level over a hemisphere by subtracting 10·log10(2π r²), with r half the
            // given diameter in metres. Example: a diameter of 2 m gives r = 1 and an area of ≈
            // 6.28 m², so about 8 dB is subtracted.
            double P = CalculateSoundCapacityLevel(k, molarMass, requiredMassFlow, temperature, outlet, backPressure)["dB"] -
                       10 * Math.Log10(2*Math.PI*Math.Pow(diameter["m"]/2, 2));
            return new Noise(P, NoiseUnit.dB);
        }

        public static Force CalculateReactionForceLiquid(MassFlow requiredMassFlow, Density density,
            Diameter outlet, Pressure backPressure, Pressure constPressure)
        {
            Velocity u = GetU(requiredMassFlow, density, outlet);

            // Momentum term: kg/h over 3600 gives kg/s, and times m/s gives N. Pressure term: mm²
            // times bar over 10 gives N, since 1 bar is 0.1 N/mm².
            double F =
                requiredMassFlow["kg_h"]/3600*u["m_s"] +
                outlet.GetArea()["mm2"]*(backPressure["bar_a"] - constPressure["bar_a"])/10;
            
            return new Force(F, ForceUnit.N);
        }

        public static Force CalculateReactionForceGas(double k, MolarMass molarMass, MassFlow requiredMassFlow,
            Temperature temperature, Pressure inPressure, Pressure backPressure, Diameter d0, Diameter outlet,
            double alpha)
        {
            Velocity u = GetU(k, temperature, molarMass);
            double pc = GetPc(inPressure, backPressure, k, d0, outlet, alpha);

            // The same momentum-plus-pressure sum as the liquid force, using sonic velocity and
            // the outlet pressure pc. GetPc clamps pc to at least the back pressure, so the
            // pressure term is never negative.
            double F =
                requiredMassFlow["kg_h"]/3600*u["m_s"] +
                outlet.GetArea()["mm2"]*(pc - backPressure["bar_a"])*0.1;

            return new Force(F, ForceUnit.N);
        }

        public static Force CalculateReactionForceSteam(double k, MolarMass molarMass, MassFlow requiredMassFlow,
            Temperature temperature, Pressure inPressure, Pressure backPressure, Diameter d0, Diameter outlet,
            double alpha)
        {
            // Steam uses the gas force formula with the same arguments.
            return CalculateReactionForceGas(k, molarMass, requiredMassFlow, temperature, inPressure, backPressure, d0,
                outlet, alpha);
        }

        private static Velocity GetU(double k, Temperature temperature, MolarMass molarMass)
        {
            // Sonic velocity √(k·R·T/M): Ri divides Gas.R by the molar mass in kg/kmol, and T is
            // in kelvin.
            double u = Math.Sqrt(Ri(molarMass)*temperature["K"]*k);
            return new Velocity(u, VelocityUnit.m_s);
        }

        private static Velocity GetU(MassFlow requiredMassFlow, Density density, Diameter outlet)
        {
            // kg/h is turned into kg/s (÷3600) and divided by density and outlet area, with 10^6
            // turning mm² into m². Example: 36 000 kg/h of water at 1000 kg/m³ through 10 000 mm²
            // gives 3.6e10 / 3.6e10 = 1 m/s.
            double u = (requiredMassFlow["kg_h"]*1000000)/(3600*density["kg_m3"]*outlet.GetArea()["mm2"]);
            return new Velocity(u, VelocityUnit.m_s);
        }

        public static double GetPc(Pressure inPressure, Pressure backPressure, double k, Diameter d0, Diameter outlet,
            double alpha)
        {
            // The critical pressure from p0 is scaled by alpha/0.9 and the area ratio of d0 to the
            // outlet. Example: p0 = 10 bar a, k = 1.4, alpha = 0.72, d0 = 20 mm and outlet = 50 mm
            // give 5.28 · 0.8 · 0.16 ≈ 0.68 bar a. With a back pressure of 1 bar a, 1 is returned.
            double pc = inPressure["bar_a"]*
                        Math.Pow(2/(k + 1), k/(k - 1))*
                        (alpha/0.9)*
                        (d0.GetArea()["mm2"]/outlet.GetArea()["mm2"]);

            return (pc < backPressure["bar_a"]) ? backPressure["bar_a"] : pc;
        }

        private static double Ri(MolarMass molarMass)
        {
            return Gas.R/molarMass["kg_kmol"];
        }

        /// <summary>
        /// Works on the data set in place, and temp must be a ValveDataSet or the cast throws. Each
        /// row is deleted if it lacks an alpha for the medium, fails the certification limits in
        /// Standard mode, or lies below its lower set-pressure limit. Only the remaining rows are
        /// sized.
        /// </summary>
        public static void AddCalculation(Sizing sizing, System.Data.DataSet temp)
        {
            var setPressure = sizing.ServiceCondition.SetPressure;
            var inPressure = sizing.ServiceCondition.Pressure;
            var backPressure = sizing.ServiceCondition.BackPressure;
            var temperature = sizing.ServiceCondition.Temperature;
            var requiredMassFlow = sizing.ServiceCondition.RequiredMassFlow;
            
            foreach (var valveRow in ((Pelvirel.Valvestar.Core.DAL.Valves.ValveDataSet)temp).Valve.Rows.OfType<Pelvirel.Valvestar.Core.DAL.Valves.ValveDataSet.ValveRow>())
            {
                switch (sizing.MediumType)
                {
                    case MediumType.Gas:
                    case MediumType.SaturatedSteam:
                    case MediumType.SuperheatedSteam:
                    case MediumType.WettedSteam:
                        // Gas and every steam kind need a non-null, non-zero ALPHA_GS, liquids
                        // need ALPHA_L, and two-phase flow needs both. For a deleted row, continue
                        // skips the rest of the loop body.
                        if (valveRow.IsALPHA_GSNull() || Utils.IsZero(valveRow.ALPHA_GS))
                        {
                            valveRow.Delete();
                            continue;
                        }
                        break;
                    case MediumType.Liquid:
                        if (valveRow.IsALPHA_LNull() || Utils.IsZero(valveRow.ALPHA_L))
                        {
                            valveRow.Delete();
                            continue;
                        }
                        break;
                    case MediumType.TwoPhaseFlow:
                        if (valveRow.IsALPHA_LNull() || valveRow.IsALPHA_GSNull() || Utils.IsZero(valveRow.ALPHA_L) || Utils.IsZero(valveRow.ALPHA_GS))
                        {
                            valveRow.Delete();
                            continue;
                        }
                        break;
                }

                // Standard mode requires all four certification limits. Set pressure is compared
                // in bar gauge and temperature in °C, with both bounds inclusive.
                if (Pelvirel.Valvestar.Core.Profiles.Profile.CurrentProfile.Options.Mode == Pelvirel.Valvestar.Core.Mode.Standard)
                {
                    if (valveRow.IsPMINTUEVNull() || valveRow.IsPMAXTUEVNull() || valveRow.IsTMINTUEVNull() || valveRow.IsTMAXTUEVNull())
                    {
                        valveRow.Delete();
                        continue;
                    }

                    if (setPressure["bar_g"] < valveRow.PMINTUEV)
                    {
                        valveRow.Delete();
                        continue;
                    }

                    // When PMAXTUEVSO is present, it replaces PMAXTUEV as the upper set-pressure
                    // limit.
                    if (valveRow.IsPMAXTUEVSONull()) // Ventil besitzt kein Zweistufenmodell
                    {
                        if (setPressure["bar_g"] > valveRow.PMAXTUEV)
                        {
                            valveRow.Delete();
                            continue;
                        }
                    }
                    else // Ventil besitzt ein Zweistufenmodell
                    {
                        if (setPressure["bar_g"] > valveRow.PMAXTUEVSO)
                        {
                            valveRow.Delete();
                            continue;
                        }
                    }

                    if (temperature["C"] > valveRow.TMAXTUEV || temperature["C"] < valveRow.TMINTUEV)
                    {
                        valveRow.Delete();
                        continue;
                    }
                }

                // Outside Standard mode the lower limit still applies, but only when the row has
                // one; in Standard mode this repeats the earlier check.
                if (!valveRow.IsPMINTUEVNull() && setPressure["bar_g"] < valveRow.PMINTUEV)
                {
                    valveRow.Delete();
                    continue;
                }

                // Any medium type without a case here reaches default and throws
                // ArgumentOutOfRangeException.
                switch (sizing.MediumType)
                {
                    case MediumType.Gas:
                        {
                            var gas = (Gas)sizing.Medium;

                            // Coefficients.CalculateAlphaGas turns the row's ALPHA_GS and PA0P0
                            // columns into a coefficient for these pressures. A NaN result deletes
                            // the row, and break leaves the switch, so the loop moves on to the
                            // next row.
                            double alpha = Coefficients.CalculateAlphaGas(
                                inPressure,
                                backPressure,
                                valveRow.ALPHA_GS,
                                valveRow.PA0P0,
                                valveRow.PA0P0_MAX,
                                valveRow.PA0P0_F,
                                valveRow.PA0P0_E,
                                valveRow.PA0P0_D,
                                valveRow.PA0P0_C,
                                valveRow.PA0P0_B,
                                valveRow.PA0P0_A);

                            if (double.IsNaN(alpha))
                            {
                                valveRow.Delete();
                                break;
                            }

                            var m = ISO4126.GetQmGas(alpha, new Diameter(valveRow.D0, LengthUnit.mm), inPressure,
                                    backPressure,
                                    temperature, gas.k, gas.Z, gas.Molarmass);
                            // Stored in the unit the required mass flow was entered in, so the row
                            // and the requirement can be compared directly.
                            valveRow.CertifiedMassFlow = m[requiredMassFlow.SelectedUnit];
                            valveRow.CapacityExceed = ISO4126.CapacityExceed(requiredMassFlow, m)["percent"];
                        }
                        break;
                    case MediumType.Liquid:
                        {
                            var liquid = (Liquid)sizing.Medium;

                            // ALPHA_L is used directly as Kdr, together with the liquid's Density1
                            // and its viscosity.
                            MassFlow m = ISO4126.GetQmLiquid(valveRow.ALPHA_L, new Diameter(valveRow.D0, LengthUnit.mm), inPressure,
                                backPressure, liquid.Density1, liquid.Viscosity);
                            valveRow.CertifiedMassFlow = m[requiredMassFlow.SelectedUnit];
                            valveRow.CapacityExceed = ISO4126.CapacityExceed(requiredMassFlow, m)["percent"];
                        }
                        break;
                    case MediumType.SaturatedSteam:
                    case MediumType.SuperheatedSteam:
                        {
                            var steam = (Steam)sizing.Medium;

                            double alpha = Coefficients.CalculateAlphaGas(
                                inPressure,
                                backPressure,
                                valveRow.ALPHA_GS,
                                valveRow.PA0P0,
                                valveRow.PA0P0_MAX,
                                valveRow.PA0P0_F,
                                valveRow.PA0P0_E,
                                valveRow.PA0P0_D,
                                valveRow.PA0P0_C,
                                valveRow.PA0P0_B,
                                valveRow.PA0P0_A);

                            if (double.IsNaN(alpha))
                            {
                                valveRow.Delete();
                                break;
                            }

                            // Saturated and superheated steam are sized with dryness 1, so the √x
                            // term drops out.
                            MassFlow m = ISO4126.GetQmSteam(alpha, new Diameter(valveRow.D0, LengthUnit.mm), inPressure,
                                backPressure, steam.k, steam.v["m3_kg"], 1);
                            valveRow.CertifiedMassFlow = m[requiredMassFlow.SelectedUnit];
                            valveRow.CapacityExceed = ISO4126.CapacityExceed(requiredMassFlow, m)["percent"];
                        }
                        break;
                    case MediumType.WettedSteam:
                        {
                            var steam = (Steam)sizing.Medium;

                            double alpha = Coefficients.CalculateAlphaGas(
                                inPressure,
                                backPressure,
                                valveRow.ALPHA_GS,
                                valveRow.PA0P0,
                                valveRow.PA0P0_MAX,
                                valveRow.PA0P0_F,
                                valveRow.PA0P0_E,
                                valveRow.PA0P0_D,
                                valveRow.PA0P0_C,
                                valveRow.PA0P0_B,
                                valveRow.PA0P0_A);

                            if (double.IsNaN(alpha))
                            {
                                valveRow.Delete();
                                break;
                            }

                            // Wetted steam takes its dryness x from the service condition, which
                            // must be a ServiceConditionWettedSteamISO4126 or the cast throws.
                            MassFlow m = ISO4126.GetQmSteam(alpha, new Diameter(valveRow.D0, LengthUnit.mm), inPressure,
                                backPressure, steam.k, steam.v["m3_kg"],
                                ((ServiceConditionWettedSteamISO4126)sizing.ServiceCondition).x);
                            valveRow.CertifiedMassFlow = m[requiredMassFlow.SelectedUnit];
                            valveRow.CapacityExceed = ISO4126.CapacityExceed(requiredMassFlow, m)["percent"];
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
