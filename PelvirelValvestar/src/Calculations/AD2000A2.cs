using System;
using System.Data;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Calculations {
    /// <summary>
    /// Berechnungsfunktionen nach AD2000 Merkblatt A2
    /// </summary>
    public static class AD2000A2 {

        #region Formula 1 & 2

        /// <summary>
        /// Berechnet (alle Werte in bar/bar_a/bar_g) &#968; aus dem Manometerdruck vor dem Ventil, 
        /// dem Manometerdruck hinter dem Ventil, einem möglichen berechneten Gegendruck in der Mitte des Düsenquerschnitts 
        /// und dem Isentropenexponenten nach Formel (1)/(2).
        /// </summary>
        /// <param name="inPressure">Manometerdruck beim Ventileintritt</param>
        /// <param name="backPressure">Manometerdruck beim Ventilaustritt oder berechneter Gegendruck in der Mitte des Düsenquerschnitts (p_ns)</param>
        /// <param name="k">Isentropenexponent</param>
        /// <returns>&#968;</returns>
        public static double GetPsi(Pressure inPressure, Pressure backPressure, double k) {
            double r;

            // The choice between formulas rests on the ratio of absolute pressures. For k = 1.4
            // the critical ratio is (2/2.4)^3.5 ≈ 0.528, so pb/p0 above 0.528 is subcritical.
            if (IsSubcriticalFlow(inPressure, backPressure, k)) {
                // Formel (1) = Unterkritische Strömung
                r = Math.Sqrt(k / (k - 1)) * Math.Sqrt((Math.Pow(backPressure["bar_a"] / inPressure["bar_a"], 2 / k) - Math.Pow(backPressure["bar_a"] / inPressure["bar_a"], (k + 1) / k)));
            } else {
                // Formel (2) = Kritische Strömung
                r = Math.Sqrt(k / (k + 1)) * (Math.Pow(2 / (k + 1), 1 / (k - 1)));
            }

            return r;
        }

        /// <summary>
        /// Prüft, ob es sich bei der angegebenen Medientemperatur, dem Eingangsdruck, 
        /// dem Ausgangsdruck und dem Isentropenexponenten um eine unterkritische oder überkritische Strömung handelt.
        /// </summary>
        /// <param name="inPressure">Manometerdruck beim Ventileintritt</param>
        /// <param name="backPressure">Manometerdruck beim Ventilaustritt</param>
        /// <param name="k">Isentropenexponent</param>
        /// <returns></returns>
        internal static bool IsSubcriticalFlow(Pressure inPressure, Pressure backPressure, double k) {
            // unterkritische Strömung:
            // pb/p0 > (2/(k+1))^(k/(k-1))

            // pb/p0 > (2/(k+1))^(k/(k-1))
            return (backPressure["bar_a"] / inPressure["bar_a"]) > Math.Pow(2 / (k + 1), k / (k - 1));
        }

        #endregion Formula 1 & 2

        #region Formula 3/5 and 4

        /// <summary>
        /// Berechnet aus den gegebenen Größen den erforderlichen Massenstrom für Gas
        /// </summary>
        /// <param name="alpha">Durchflusszahl</param>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse oder berechneter Gegendruck in der Mitte des Düsenquerschnitts (p_ns)</param>
        /// <param name="temperature">Temperatur</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="Z">Realgasfaktor</param>
        /// <param name="M">Molmasse des Mediums</param>
        /// <returns>Massenstrom</returns>
        public static MassFlow GetQmGas(double alpha, Diameter d0, Pressure inPressure, Pressure backPressure, Temperature temperature, double k, double Z, double M) {
            double psi = GetPsi(inPressure, backPressure, k);
            // Formel (3) = Unterkritische Strömung
            // Formel (5) = Kritische Strömung
            double massFlow = Math.Pow(d0["mm"], 2) * Math.PI / 4 * psi * alpha * inPressure["bar_a"] / (0.1791 * Math.Sqrt(temperature["K"] * Z / M));
            return new MassFlow(massFlow, MassFlowUnit.kg_h);
        }

        /// <summary>
        /// Berechnet aus den gegebenen Größen den erforderlichen Massenstrom für Flüssigkeit.
        /// </summary>
        /// <param name="kdr">Durchflusszahl für Flüssigkeiten aus Musterzulassung (umgerechnet in SI-Einheiten)</param>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="p0">Absolutdruck vor der Düse</param>
        /// <param name="pb">Abolutdruck hinter der Düse oder im gesättigten Zustand (p_Verb)</param>
        /// <param name="density">Dichte des Mediums bei Betriebsbedingungen</param>
        /// <param name="viscosity">Viskosität (optional)</param>
        /// <returns>Massenstrom in kg/h</returns>
        public static MassFlow GetQmLiquid(double kdr, Diameter d0, Pressure p0, Pressure pb, Density density, Viscosity viscosity) {
            // A missing viscosity is passed as NaN so that the calculation can tell "not given"
            // apart from a value.
            double result = AD2000A2Calc.MassflowLiquid(p0["bar_a"], pb["bar_a"], density["kg_m3"], viscosity != null ? viscosity["Pas"] : double.NaN, kdr, d0["mm"]);
            return new MassFlow(result, MassFlowUnit.kg_h);
        }

        /// <summary>
        /// Berechnet die nötige Ausflussgeschwindigkeit abhängig von der Größe und Art der Düse.
        /// </summary>
        /// <param name="qm">Massenstrom</param>
        /// <param name="mu">Viskosität</param>
        /// <param name="a">Einlauf-Querschnittsfläche der Düse</param>
        /// <returns>Reynolds-Zahl</returns>
        public static double GetRe(MassFlow qm, Viscosity mu, Area a) {
            // Mass flow is passed in kg/h, viscosity in Pa·s and area in mm².
            double result = AD2000A2Calc.GetRe(qm["kg_h"], mu["Pas"], a["mm2"]);
            return result;
        }

        /// <summary>
        /// Berechnet die Strömungszahl des Durchflusses durch die Düse. Die Zahl verkörpert das direkte Verhältnis der Ausflussgeschwindigkeit vx zur Ausflussgeschwindigkeit iv eines verlustfreien Durchflusses.
        /// </summary>
        /// <param name="re">Reynolds-Zahl</param>
        /// <returns>Strömungszahl Kv</returns>
        public static double GetKv(double re) {
            double kv = AD2000A2Calc.GetKv(re);
            return kv;
        }

        /// <summary>
        /// Berechnet aus den gegebenen Größen den erforderlichen Massenstrom für Dampf
        /// </summary>
        /// <param name="alpha">Durchflusszahl</param>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse oder berechneter Gegendruck in der Mitte des Düsenquerschnitts (p_ns)</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="v">spezifisches Volumen des Wassers</param>
        /// <returns></returns>
        public static MassFlow GetQmSteam(double alpha, Diameter d0, Pressure inPressure, Pressure backPressure, double k, double v) {
            double psi = GetPsi(inPressure, backPressure, k);
            // Formel (9) = Unterkritische Strömung
            // Formel (10) = Kritische Strömung
            double A = 0.6211 * Math.Sqrt(inPressure["bar_a"] * v) / psi;
            // Flow is area in mm² times alpha times p0 in bar_a, divided by the steam factor.
            double massFlow = Math.Pow(d0["mm"], 2) * Math.PI / 4 * alpha * inPressure["bar_a"] / A;
            return new MassFlow(massFlow, MassFlowUnit.kg_h);
        }

        /// <summary>
        /// Berechnet die erforderliche Querschnittsfläche für Gaszustand abhängig vom Massenstrom, Druck+Gegendruck+Temperatur
        /// </summary>
        /// <param name="alpha">Durchflusszahl</param>
        /// <param name="massFlow">Massenstrom</param>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse oder berechneter Gegendruck in der Mitte des Düsenquerschnitts (p_ns)</param>
        /// <param name="temperature">Temperatur</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="Z">Realgasfaktor</param>
        /// <param name="M">Molmasse des Mediums</param>
        /// <returns></returns>
        public static Area GetA0Gas(double alpha, MassFlow massFlow, Pressure inPressure, Pressure backPressure, Temperature temperature, double k, double Z, double M) {
            double psi = GetPsi(inPressure, backPressure, k);
            // Formel (3) = Unterkritische Strömung
            // Formel (5) = Kritische Strömung
            double A0 = 0.1791 * Math.Sqrt(temperature["K"] * Z / M) * massFlow["kg_h"] / (psi * alpha * inPressure["bar_a"]);
            return new Area(A0, AreaUnit.mm2);
        }

        /// <summary>
        /// Berechnet die erforderliche Querschnittsfläche für Flüssigkeitszustand
        /// </summary>
        /// <param name="kdr">Durchflusszahl für Flüssigkeiten aus Musterzulassung mit SI-Einheiten</param>
        /// <param name="qm">Massenstrom</param>
        /// <param name="p0">Absolutdruck vor der Düse</param>
        /// <param name="pb">Absolutdruck hinter der Düse beziehungsweise Sättigungsdruck bei überkritischer Strömung (p_Verb)</param>
        /// <param name="density">Dichte des Mediums bei Betriebsbedingungen</param>
        /// <param name="viscosity">Viskosität (optional)</param>
        /// <returns>Querschnittsfläche in mm²</returns>
        public static Area GetA0Liquid(double kdr, MassFlow qm, Pressure p0, Pressure pb, Density density, Viscosity viscosity) {
            // As for the mass flow, a null viscosity is handed on as NaN.
            double result = AD2000A2Calc.FlowAreaLiquid(p0["bar_a"], pb["bar_a"], qm["kg_h"], density["kg_m3"], viscosity != null ? viscosity["Pas"] : double.NaN, kdr);
            return new Area(result, AreaUnit.mm2);
        }

        /// <summary>
        /// Berechnet die erforderliche Querschnittsfläche für Dampf
        /// </summary>
        /// <param name="alpha">Durchflusszahl</param>
        /// <param name="massFlow">Massenstrom</param>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse oder berechneter Gegendruck in der Mitte des Düsenquerschnitts (p_ns)</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="v">spezifisches Volumen des Wassers</param>
        /// <returns></returns>
        public static Area GetA0Steam(double alpha, MassFlow massFlow, Pressure inPressure, Pressure backPressure, double k, double v) {
            double psi = GetPsi(inPressure, backPressure, k);
            // Formel (9) = Unterkritische Strömung
            // Formel (10) = Kritische Strömung
            double A = 0.6211 * Math.Sqrt(inPressure["bar_a"] * v) / psi;
            // This inverts GetQmSteam for the area in mm².
            double A0 = A * massFlow["kg_h"] / (alpha * inPressure["bar_a"]);
            return new Area(A0, AreaUnit.mm2);
        }
        #endregion Formula 3/5 and 4

        #region Formula 3/4, 9/10 and 11/12

        /// <summary>
        /// Berechnet die Durchflusszahl Alpha für die angegebenen Parameter
        /// </summary>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="massFlow">Massenstrom</param>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse in bar_g</param>
        /// <param name="temperature">Temperatur</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="Z">Realgasfaktor</param>
        /// <param name="M">Molmasse des Mediums</param>
        /// <returns>Durchflusszahl Alpha</returns>
        public static double GetAlphaGas(Diameter d0, MassFlow massFlow, Pressure inPressure, Pressure backPressure, Temperature temperature, double k, double Z, double M) {
            // The nozzle flow area in mm², computed from d0 in mm.
            double A = Math.Pow(d0["mm"], 2) * Math.PI / 4;
            double psi = GetPsi(inPressure, backPressure, k);
            // This solves the gas capacity formula for alpha at a known area and mass flow.
            double alpha = 0.1791 * Math.Sqrt(temperature["K"] * Z / M) * massFlow["kg_h"] / (psi * A * inPressure["bar_a"]);
            // The negated comparison also catches NaN (for example from a zero pressure or an
            // invalid psi), so any result that is not above 0.08, NaN included, comes back as
            // 0.08.
            if (!(alpha > 0.08)) { return 0.08; }
            return alpha;
        }

        /// <summary>
        /// Berechnet die Durchflusszahl Alpha bei Wasser für die angegebenen Parameter
        /// </summary>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="massFlow">Massenstrom</param>
        /// <param name="inPressure">Manometerdruck vor der Düse in bar_g</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse</param>
        /// <param name="density">Dichte des Mediums bei Betriebsbedingungen</param>
        /// <param name="viscosity">Viskosität (optional)</param>
        /// <returns>Durchflusszahl Alpha</returns>
        public static double GetAlphaLiquid(Diameter d0, MassFlow massFlow, Pressure inPressure, Pressure backPressure, Density density, Viscosity viscosity) {
            double A0 = d0.GetArea()["mm2"];
            // The area is only corrected by the viscosity factor Kv when a viscosity is actually
            // given; otherwise the full nozzle area is used.
            if (viscosity != null && !viscosity.IsNaN) {
                double re = GetRe(massFlow, viscosity, d0.GetArea());
                double kv = GetKv(re);
                A0 = A0 * kv;
            }
            // The pressure difference is taken in absolute units. The inlet pressure must exceed
            // the back pressure, or the square root gives NaN.
            double alpha = 0.6211 * massFlow["kg_h"] / (A0 * Math.Sqrt(density["kg_m3"] * (inPressure["bar_a"] - backPressure["bar_a"])));
            // A NaN result, such as from a negative pressure difference under the square root,
            // falls through to 0.05 just like a small value. An equal in and back pressure gives a
            // zero denominator and returns +Infinity unchanged.
            if (!(alpha > 0.05)) { return 0.05; }
            return alpha;
        }

        /// <summary>
        /// Berechnet die Durchflusszahl Alpha bei Wasser für die angegebenen Parameter
        /// </summary>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="massFlow">Massenstrom</param>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse in bar_g</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="v">spezifisches Volumen des Wassers</param>
        /// <returns>Durchflusszahl Alpha</returns>
        public static double GetAlphaSteam(Diameter d0, MassFlow massFlow, Pressure inPressure, Pressure backPressure, double k, double v) {
            double A0 = Math.Pow(d0["mm"], 2) * Math.PI / 4;
            double psi = GetPsi(inPressure, backPressure, k);
            // Formel (9) = Unterkritische Strömung
            // Formel (10) = Kritische Strömung
            double A = 0.6211 * Math.Sqrt(inPressure["bar_a"] * v) / psi;
            // This solves the steam capacity formula for alpha at a known nozzle area.
            double alpha = A * massFlow["kg_h"] / (A0 * inPressure["bar_a"]);
            // Same floor as for gas: NaN or anything not above 0.08 returns 0.08.
            if (!(alpha > 0.08)) { return 0.08; }
            return alpha;
        }
        #endregion Formula 3/4, 9/10 and 11/12

        #region Formula 13/14

        /// <summary>
        /// Berechnet die Überschreitung beim waagerechten Ausfluss des Mediums (Aus Erfahrungsgründen) Formel 13/14
        /// </summary>
        /// <param name="required">Istmassenstrom</param>
        /// <param name="maximum">Maximaler Massenstrom</param>
        /// <returns></returns>
        public static Percentage CapacityExceed(MassFlow required, MassFlow maximum) {
            // Example: a maximum of 1200 kg/h against 1000 kg/h required gives (1.2 - 1)·100 = 20
            // %. A required flow of zero gives an infinite or NaN percentage.
            return new Percentage((maximum["kg_h"] / required["kg_h"] - 1) * 100, PercentageUnit.percent);
        }

        /// <summary>
        /// Berechnet die Überschreitung beim waagerechten Ausfluss des Mediums (Aus Erfahrungsgründen) Formel 13/14
        /// </summary>
        /// <param name="required">Istvolumenstrom</param>
        /// <param name="maximum">Maximaler Volumenstrom</param>
        /// <returns></returns>
        public static Percentage CapacityExceed(VolumeFlow required, VolumeFlow maximum) {
            // Same rule for volume flows, in m³/h. For example, 50 against 40 gives 25 %.
            return new Percentage((maximum["m3_h"] / required["m3_h"] - 1) * 100, PercentageUnit.percent);
        }

        #endregion Formula 13/14

        #region Other Calculations

        /// <summary>
        /// Berechnet den betriebsbedingten Volumenstrom anhand der Sizingeigenschaften
        /// </summary>
        /// <param name="sizing">Sizing-Objekt</param>
        /// <param name="massFlow">Massenstrom</param>
        /// <returns>Volumenstrom</returns>
        public static VolumeFlow CalculateVolumeFlow(Sizing sizing, MassFlow massFlow) {
            double volumeFlow;
            switch (sizing.MediumType) {
                case MediumType.Gas:
                    // This is the real-gas equation with Z, evaluated at the service pressure in
                    // absolute pascal and the service temperature in K.
                    volumeFlow = massFlow["kg_h"] * Gas.R * sizing.ServiceCondition.Temperature["K"] * ((Gas)sizing.Medium).Z / (sizing.ServiceCondition.Pressure["Pa_a"] * ((Gas)sizing.Medium).Molarmass);
                    break;
                case MediumType.Liquid:
                    // Mass flow divided by density; the density is the medium's working-condition
                    // value.
                    volumeFlow = massFlow["kg_h"] / ((Liquid)sizing.Medium).Density;
                    break;
                case MediumType.SaturatedSteam:
                case MediumType.SuperheatedSteam:
                case MediumType.WettedSteam:
                    // Mass flow times specific volume in m³/kg gives m³/h.
                    volumeFlow = massFlow["kg_h"] * ((Steam)sizing.Medium).v["m3_kg"];
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return new VolumeFlow(volumeFlow, "m3_h");
        }

        /// <summary>
        /// Berechnet den Normvolumenstrom anhand der Sizingeigenschaften
        /// </summary>
        /// <param name="sizing">Sizing-Objekt</param>
        /// <param name="massFlow">Massenstrom</param>
        /// <returns>Volumenstrom</returns>
        public static StandardVolumeFlow CalculateStandardVolumeFlow(Sizing sizing, MassFlow massFlow) {
            VolumeFlowStandard vfs = sizing.Configuration.CurrentVolumeFlowStandard;
            Gas gas = (Gas)sizing.Medium;
            // The same gas relation, but at the temperature and pressure of the currently selected
            // standard condition instead of service conditions.
            double volumeFlow = massFlow["kg_h"] * Gas.R * vfs.Temperature["K"] * gas.Z / (vfs.Pressure["Pa"] * gas.Molarmass);
            return new StandardVolumeFlow(volumeFlow, "m3_h");
        }

        /// <summary>
        /// Berechnet den Massenstrom anhand des Volumenstroms
        /// </summary>
        /// <param name="sizing"></param>
        /// <param name="volumeFlow"></param>
        /// <returns></returns>
        public static MassFlow CalculateMassFlow(Sizing sizing, VolumeFlow volumeFlow) {
            double massFlow;
            switch (sizing.MediumType) {
                case MediumType.Gas:
                    // This is the exact inverse of the gas branch of CalculateVolumeFlow. Both
                    // must use the same pressure unit and Z, or a round trip will not reproduce
                    // the input.
                    massFlow = volumeFlow["m3_h"] * sizing.ServiceCondition.Pressure["Pa_a"] * ((Gas)sizing.Medium).Molarmass / (Gas.R * sizing.ServiceCondition.Temperature["K"] * ((Gas)sizing.Medium).Z);
                    break;
                case MediumType.Liquid:
                    massFlow = volumeFlow["m3_h"] * ((Liquid)sizing.Medium).Density;
                    break;
                case MediumType.SaturatedSteam:
                case MediumType.SuperheatedSteam:
                case MediumType.WettedSteam:
                    massFlow = volumeFlow["m3_h"] / ((Steam)sizing.Medium).v["m3_kg"];
                    break;
                case MediumType.TwoPhaseFlow:
                    // Two-phase flow has no single density here, so the result is NaN rather than
                    // an exception.
                    massFlow = double.NaN;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return new MassFlow(massFlow, "kg_h");
        }

        /// <summary>
        /// Berechnet den Massenstrom anhand des Normvolumenstroms
        /// </summary>
        /// <param name="sizing"></param>
        /// <param name="volumeFlow"></param>
        /// <returns></returns>
        public static MassFlow CalculateMassFlow(Sizing sizing, StandardVolumeFlow volumeFlow) {
            // This is the inverse of CalculateStandardVolumeFlow and uses the same standard
            // condition.
            double massFlow = volumeFlow["m3_h"] * sizing.Configuration.CurrentVolumeFlowStandard.Pressure["Pa"] * ((Gas)sizing.Medium).Molarmass / (Gas.R * sizing.Configuration.CurrentVolumeFlowStandard.Temperature["K"] * ((Gas)sizing.Medium).Z);
            return new MassFlow(massFlow, "kg_h");
        }

        /// <summary>
        /// Berechnet den Schallpegel im Gasbetrieb
        /// </summary>
        /// <param name="requiredMassFlow">Istmassenstrom</param>
        /// <param name="temperature">Temperatur in Kelvin</param>
        /// <returns>Schallpegel im Gasbetrieb</returns>
        public static Noise CalculateSoundCapacityLevel(MassFlow requiredMassFlow, Temperature temperature) {
            // Mass flow is scaled from kg/h to t/h inside the logarithm. Example: 10 000 kg/h at
            // 300 K gives 17·1 + 50·2.477 - 15 ≈ 125.9 dB. A zero flow gives negative infinity.
            double level = 17 * Math.Log10(requiredMassFlow["kg_h"] / 1000) + 50 * Math.Log10(temperature["K"]) - 15;
            return new Noise(level, NoiseUnit.dB);
        }

        /// <summary>
        /// Berechnet den Schalldruckpegel im Abstand r
        /// </summary>
        /// <param name="requiredMassFlow">Istmassenstrom</param>
        /// <param name="temperature">Temperatur in Kelvin</param>
        /// <param name="diameter">Durchmesser des Düsenaustritttsquerschnitts</param>
        /// <returns></returns>
        public static Noise CalculateSoundPressureLevel(MassFlow requiredMassFlow, Temperature temperature, Diameter diameter) {
            // The area is 2π·(d/2)² in m², the surface of a hemisphere whose radius is half the
            // given diameter. An area below 1 m² raises the level above the sound power level.
            double A = 2 * Math.PI * (diameter["m"] * diameter["m"] / 4);
            double level = CalculateSoundCapacityLevel(requiredMassFlow, temperature)["dB"] - 10 * Math.Log10(A);
            return new Noise(level, NoiseUnit.dB);
        }

        /// <summary>
        /// Berechnet die Reaktionskraft bei flüssigem Mediumzustand
        /// </summary>
        /// <param name="requiredMassFlow">Istmassenstrom</param>
        /// <param name="density">Dichte des Mediums bei Betriebsbedingungen</param>
        /// <param name="outlet">Auslassdurchmesser</param>
        /// <returns>Reaktionskraft</returns>
        public static Force CalculateReactionForceLiquid(MassFlow requiredMassFlow, Density density, Diameter outlet) {
            // F = qm²/(ρ·A), with A = π·d²/4. The 10⁶ converts mm² to m², and 3600² converts
            // (kg/h)² to (kg/s)².
            double force = 4 * Math.Pow(requiredMassFlow["kg_h"], 2) * 1000000 / (Math.PI * Math.Pow(outlet["mm"], 2) * density["kg_m3"] * Math.Pow(3600, 2));
            return new Force(force, ForceUnit.N);
        }

        /// <summary>
        /// Berechnet die Reaktionskraft bei gasförmigem Mediumzustand
        /// </summary>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="molarMass">Molmasse</param>
        /// <param name="requiredMassFlow">Istmassenstrom</param>
        /// <param name="temperature">Temperatur</param>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse oder berechneter Gegendruck in der Mitte des Düsenquerschnitts (p_ns)</param>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="outlet">Austrittsdurchmesser</param>
        /// <param name="alpha">Durchflusszahl</param>
        /// <param name="Z">Realgasfaktor</param>
        /// <returns></returns>
        public static Force CalculateReactionForceGas(double k, MolarMass molarMass, MassFlow requiredMassFlow, Temperature temperature, Pressure inPressure, Pressure backPressure, Diameter d0, Diameter outlet, double alpha, double Z) {
            // Density, velocity and Pns each recompute Pns from the same inputs, so all three
            // refer to the same state.
            Density rho = GetRho(inPressure, backPressure, k, d0, outlet, alpha, temperature, molarMass, Z);
            Velocity Vs = GetVs(inPressure, backPressure, k, d0, outlet, alpha, temperature, molarMass, Z, rho);
            double Pns = GetPns(inPressure, backPressure, k, d0, outlet, alpha, Z);
            // Mass flow is turned from kg/h to kg/s (divide by 3600), giving an impulse in N. The
            // pressure term multiplies bar by mm², and 1 bar·mm² = 0.1 N, hence the factor 0.1.
            double force = requiredMassFlow["kg_h"] / 3600 * Vs["m_s"] + outlet.GetArea()["mm2"] * (Pns - backPressure["bar_a"]) * 0.1;
            return new Force(force, ForceUnit.N);
        }

        /// <summary>
        /// Berechnet die Reaktionskraft bei gasförmigem Mediumzustand
        /// </summary>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="molarMass">Molmasse</param>
        /// <param name="requiredMassFlow">Istmassenstrom</param>
        /// <param name="temperature">Temperatur</param>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse oder berechneter Gegendruck in der Mitte des Düsenquerschnitts (p_ns)</param>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="outlet">Austrittsdurchmesser</param>
        /// <param name="alpha">Durchflusszahl</param>
        /// <returns></returns>
        public static Force CalculateReactionForceSteam(double k, MolarMass molarMass, MassFlow requiredMassFlow, Temperature temperature, Pressure inPressure, Pressure backPressure, Diameter d0, Diameter outlet, double alpha) {
            // Steam is treated with a real-gas factor of 1 when computing the pressure in the
            // nozzle section.
            double Pns = GetPns(inPressure, backPressure, k, d0, outlet, alpha, 1);
            // The density at Pns is taken from the saturated-steam specific volume at that
            // pressure and its saturation temperature. It does not come from the ideal-gas
            // relation used for gas.
            SpecificVolume v = ThermodynamicalPropertiesOfWater.CalculateProperties(ThermodynamicalPropertiesOfWater.Tsatt(new Pressure(Pns, PressureUnit.bar_a)), new Pressure(Pns, PressureUnit.bar_a)).SpecificVolumeSteam;
            // Z is again 1, and rho is the inverse of the saturated specific volume from the line
            // above.
            Velocity Vs = GetVs(inPressure, backPressure, k, d0, outlet, alpha, temperature, molarMass, 1, new Density(1 / v["m3_kg"], DensityUnit.kg_m3));
            // Same units as the gas case: kg/s times m/s, plus bar·mm²·0.1 to give N.
            double force = requiredMassFlow["kg_h"] / 3600 * Vs["m_s"] + outlet.GetArea()["mm2"] * (Pns - backPressure["bar_a"]) * 0.1;
            return new Force(force, ForceUnit.N);
        }
        #endregion Other Calculations

        #region Formula 41 without temperature

        /// <summary>
        /// (Vereinfachter Fall) Berechnet FA für die gegebenen Parameter
        /// </summary>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="outlet">Austrittsdurchmesser</param>
        /// <param name="alpha">Durchflusszahl</param>
        /// <returns></returns>
        private static double GetFa(Diameter d0, Diameter outlet, double alpha) {
            // Example: an outlet twice the nozzle diameter with alpha 0.8 gives 4/(1.1·0.8) ≈
            // 4.55.
            double FA = 1 / (1.1 * alpha) * Math.Pow(outlet["mm"] / d0["mm"], 2);
            return FA;
        }

        /// <summary>
        /// (Vereinfachter Fall) Berechnet den Gegendruck in der Mitte des Düsenquerschnitts
        /// </summary>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse (das Ventil tritt gegen Atmosphäre aus)</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="outlet">Austrittsdurchmesser</param>
        /// <param name="alpha">Durchflusszahl</param>
        /// <param name="Z">Realgasfaktor</param>
        /// <returns>Gegendruck in der Mitte des Düsenquerschnitts</returns>
        public static double GetPns(Pressure inPressure, Pressure backPressure, double k, Diameter d0, Diameter outlet, double alpha, double Z) {
            double psi = GetPsi(inPressure, backPressure, k);
            double Fa = GetFa(d0, outlet, alpha);

            // A larger outlet-to-nozzle area ratio (larger Fa) lowers the computed mid-section
            // pressure. The clamp below stops it from falling under the back pressure.
            double Pns = 2 * inPressure["bar_a"] / Math.Sqrt(k * (k + 1)) * (psi / Fa) * Math.Sqrt(1 / Z);
            // Pns is never returned below the back pressure, so the pressure term of the reaction
            // force (Pns - pb) is zero or positive.
            return Pns < backPressure["bar_a"] ? backPressure["bar_a"] : Pns;
        }
        #endregion Formula 41 without temperature

        #region Million dollar explosion
        /// <summary>
        /// (Vereinfachter Fall) Berechnet das spezifische Volumen in der Mitte des Düsenquerschnitts
        /// </summary>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse (das Ventil tritt gegen Atmosphäre aus)</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="outlet">Austrittsdurchmesser</param>
        /// <param name="alpha">Durchflusszahl</param>
        /// <param name="temperature">Temperatur des Mediums</param>
        /// <param name="molarMass">Molmasse des Mediums</param>
        /// <param name="Z">Realgasfaktor</param>
        /// <returns>spezifisches Volumen in der Mitte des Düsenquerschnitts</returns>
        private static SpecificVolume GetV(Pressure inPressure, Pressure backPressure, double k, Diameter d0, Diameter outlet, double alpha, Temperature temperature, MolarMass molarMass, double Z) {
            double Pns = GetPns(inPressure, backPressure, k, d0, outlet, alpha, Z);
            // Pns is in bar, so it is multiplied by 100 000 to get Pa for the real-gas specific
            // volume.
            double v = Ri(molarMass) * temperature["K"] * Z / (Pns * 100000);
            return new SpecificVolume(v, SpecificVolumeUnit.m3_kg);
        }

        /// <summary>
        /// (Vereinfachter Fall) Berechnet die Dichte in der Mitte des Düsenquerschnitts
        /// </summary>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse (das Ventil tritt gegen Atmosphäre aus)</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="outlet">Austrittsdurchmesser</param>
        /// <param name="alpha">Durchflusszahl</param>
        /// <param name="temperature">Temperatur des Mediums</param>
        /// <param name="molarMass">Molmasse des Mediums</param>
        /// <param name="Z">Realgasfaktor</param>
        /// <returns>Dichte in der Mitte des Düsenquerschnitts</returns>
        private static Density GetRho(Pressure inPressure, Pressure backPressure, double k, Diameter d0, Diameter outlet, double alpha, Temperature temperature, MolarMass molarMass, double Z) {
            SpecificVolume v = GetV(inPressure, backPressure, k, d0, outlet, alpha, temperature, molarMass, Z);
            Density d = new Density(1 / v["m3_kg"], DensityUnit.kg_m3);

            return d;
        }

        /// <summary>
        /// (Vereinfachter Fall) Berechnet die Schallgeschwindigkeit in der Mitte des Düsenquerschnitts
        /// </summary>
        /// <param name="inPressure">Manometerdruck vor der Düse</param>
        /// <param name="backPressure">Manometerdruck hinter der Düse</param>
        /// <param name="k">Isentropenexponent</param>
        /// <param name="d0">Düsendurchmesser</param>
        /// <param name="outlet">Austrittsdurchmesser</param>
        /// <param name="alpha">Durchflusszahl</param>
        /// <param name="temperature">Temperatur des Mediums</param>
        /// <param name="molarMass">Molmasse des Mediums</param>
        /// <param name="Z">Realgasfaktor</param>
        /// <param name="rho">Dichte in der Mitte des Düsenquerschnitts</param>
        /// <returns>Schallgeschwindigkeit in der Mitte des Düsenquerschnitts</returns>
        private static Velocity GetVs(Pressure inPressure, Pressure backPressure, double k, Diameter d0, Diameter outlet, double alpha, Temperature temperature, MolarMass molarMass, double Z, Density rho) {
            double Pns = GetPns(inPressure, backPressure, k, d0, outlet, alpha, Z);
            // The speed of sound is √(k·p/ρ), with p converted from bar to Pa.
            double Vs = Math.Sqrt(k * (Pns * 100000 / rho["kg_m3"]));
            return new Velocity(Vs, VelocityUnit.m_s);
        }

        /// <summary>
        /// (Vereinfachter Fall) Berechnet die spezifische Gaskonstante
        /// </summary>
        /// <param name="molarMass">Molmasse des Mediums</param>
        /// <returns>Die spezifische Gaskonstante</returns>
        private static double Ri(MolarMass molarMass) {
            // This divides by the molar mass in kg/kmol, so Gas.R must be per kmol for the
            // specific gas constant to come out consistently.
            return Gas.R / molarMass["kg_kmol"];
        }

        #endregion Million dollar explosion

        /// <summary>
        /// Fügt die Berechnung zum übergebenen DataSet hinzu. Durchflusszahlen, maximale Massenströme und Überschreitung der angeforderten Leistung prozentual.
        /// </summary>
        /// <param name="sizing">Sizing-Objekt</param>
        /// <param name="temp">ValveDataSet</param>
        public static void AddCalculation(Sizing sizing, DataSet temp) {
            // Kurzschreibweisen
            Pressure setPressure = sizing.ServiceCondition.SetPressure;
            // The service pressure drives the flow formulas, while the set pressure is only used
            // for the approval range checks.
            Pressure pressure = sizing.ServiceCondition.Pressure;
            Pressure back = sizing.ServiceCondition.BackPressure;
            Temperature temperature = sizing.ServiceCondition.Temperature;
            MassFlow massFlow = sizing.ServiceCondition.RequiredMassFlow;

            // Ventiltypen durchlaufen
            foreach (ValveDataSet.ValveRow valve in ((ValveDataSet)temp).Valve.Rows) {
                switch (sizing.MediumType) {
                    #region Gas/Steam
                    case MediumType.Gas:
                    case MediumType.SaturatedSteam:
                    case MediumType.SuperheatedSteam: {
                            // Deleted rows get no certified flow. The continue skips all further
                            // work on them.
                            if (valve.IsALPHA_GSNull() || Utils.IsZero(valve.ALPHA_GS)) {
                                valve.Delete();
                                continue;
                            }
                            // Gas and steam rows that have a usable ALPHA_GS jump to the shared
                            // range checks and flow calculation in the default block.
                            goto default;
                        }
                    #endregion
                    #region Liquid
                    case MediumType.Liquid: {
                            if (valve.IsALPHA_LNull() || Utils.IsZero(valve.ALPHA_L)) {
                                valve.Delete();
                                continue;
                            }
                            goto default;
                        }
                    #endregion
                    #region Twoflow
                    case MediumType.TwoPhaseFlow: {
                            // Two-phase service needs both a liquid and a gas/steam coefficient. A
                            // row missing either one is dropped.
                            if (valve.IsALPHA_LNull() || valve.IsALPHA_GSNull() || Utils.IsZero(valve.ALPHA_L) || Utils.IsZero(valve.ALPHA_GS)) {
                                valve.Delete();
                                continue;
                            }
                            goto default;
                        }
                    #endregion
                    #region Default
                    default: {
                            // Geltungsbereich nach Musterzulassungen
                            if (Profile.CurrentProfile.Options.Mode == Mode.Standard) {
                                // Maximale Werte werden nur für TÜV-Berechnung überprüft

                                if (valve.IsPMINTUEVNull() || valve.IsPMAXTUEVNull() || valve.IsTMINTUEVNull() || valve.IsTMAXTUEVNull()) {
                                    valve.Delete();
                                    continue;
                                }

                                // Geltungsbereich nach Musterzulassungen
                                if (setPressure["bar_g"] < valve.PMINTUEV) {
                                    valve.Delete();
                                    continue;
                                }
                                // When a special maximum (PMAXTUEVSO) is present, it replaces the
                                // regular PMAXTUEV as the upper set-pressure limit.
                                if (valve.IsPMAXTUEVSONull()) {
                                    if (setPressure["bar_g"] > valve.PMAXTUEV) {
                                        valve.Delete();
                                        continue;
                                    }
                                } else {
                                    if (setPressure["bar_g"] > valve.PMAXTUEVSO) {
                                        valve.Delete();
                                        continue;
                                    }
                                }
                                // The temperature limits are compared in °C and are inclusive at
                                // both ends.
                                if (temperature["C"] > valve.TMAXTUEV || temperature["C"] < valve.TMINTUEV) {
                                    valve.Delete();
                                    continue;
                                }
                            }

                            // Geltungsbereich immer zusätzlich Minimalwerte prüfen
                            if (!valve.IsPMINTUEVNull() && setPressure["bar_g"] < valve.PMINTUEV) {
                                valve.Delete();
                                continue;
                            }

                            switch (sizing.MediumType) {
                                case MediumType.Gas:
                                    Gas gas = (Gas)sizing.Medium;
                                    double alphaG = Coefficients.CalculateAlphaGas(pressure, back, valve.ALPHA_GS, valve.PA0P0, valve.PA0P0_MAX, valve.PA0P0_F, valve.PA0P0_E, valve.PA0P0_D, valve.PA0P0_C, valve.PA0P0_B, valve.PA0P0_A);
                                    // A NaN coefficient means no alpha could be derived for this
                                    // pressure ratio, so the valve cannot be rated and is removed.
                                    if (double.IsNaN(alphaG)) {
                                        valve.Delete();
                                        continue;
                                    }

                                    // Berechne maximalen Massenstrom
                                    MassFlow qmG = GetQmGas(alphaG, new Diameter(valve.D0, LengthUnit.mm), pressure, back, temperature, gas.k, gas.Z, gas.Molarmass);
                                    // The certified flow is stored in the unit the user chose for
                                    // the required flow, so both columns can be compared directly.
                                    valve.CertifiedMassFlow = qmG[massFlow.SelectedUnit];
                                    // A positive value means the valve discharges more than
                                    // required; a negative value means it falls short.
                                    valve.CapacityExceed = CapacityExceed(massFlow, qmG)["percent"];
                                    break;
                                case MediumType.Liquid:
                                    Liquid liquid = (Liquid)sizing.Medium;
                                    MassFlow qmL = GetQmLiquid(valve.ALPHA_L, new Diameter(valve.D0, LengthUnit.mm), pressure, back, liquid.Density1, liquid.Viscosity);
                                    valve.CertifiedMassFlow = qmL[massFlow.SelectedUnit];
                                    valve.CapacityExceed = CapacityExceed(massFlow, qmL)["percent"];
                                    break;
                                case MediumType.SaturatedSteam:
                                case MediumType.SuperheatedSteam:
                                    Steam steam = (Steam)sizing.Medium;
                                    double alphaS = Coefficients.CalculateAlphaGas(pressure, back, valve.ALPHA_GS, valve.PA0P0, valve.PA0P0_MAX, valve.PA0P0_F, valve.PA0P0_E, valve.PA0P0_D, valve.PA0P0_C, valve.PA0P0_B, valve.PA0P0_A);
                                    if (double.IsNaN(alphaS)) {
                                        valve.Delete();
                                        continue;
                                    }

                                    MassFlow qmS = GetQmSteam(alphaS, new Diameter(valve.D0, LengthUnit.mm), pressure, back, steam.k, steam.v["m3_kg"]);
                                    valve.CertifiedMassFlow = qmS[massFlow.SelectedUnit];
                                    valve.CapacityExceed = CapacityExceed(massFlow, qmS)["percent"];
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                            break;
                        } // end of default
                    #endregion
                } // end of switch (sizing.MediumType)
            } // end of foreach (ValveDataSet.ValveRow valve in temp.Valve)
        }

        internal static double GetAlphaLiquid(Diameter d0, MassFlow massFlow, Pressure p0, Pressure pb, Temperature temperature, double k, double Z, double M) {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
