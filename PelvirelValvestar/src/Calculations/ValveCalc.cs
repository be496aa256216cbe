using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Valves;

namespace Pelvirel.Valvestar.Calculations
{
    internal static class ValveCalc
    {
        /// <summary>
        /// Berechnung von Alpha
        /// ACHTUNG: p0 entspricht NICHT pB!
        /// </summary>
        /// <param name="valve">Daten des Ventils</param>
        /// <param name="p0">Einstromdruck in bar-a</param>
        /// <param name="pb">Ausstromdruck in bar-a</param>
        /// <param name="lift_mm">Hub in mm; wird nur berechnet, wenn ein Wert verfügbar ist</param>
        /// <param name="is_liquid">Boolean, der angibt ob es sich um ein flüssiges Medium handelt</param>
        /// <param name="is_asme">Boolean, der angibt, ob die Berechnung nach ASME VIII erfolgt</param>
        /// <returns>Alpha (Ausflusszahl)</returns>
        internal static Double GetAlpha(ValveData valve, Double p0, Double pb, Double lift_mm, Boolean is_liquid, Boolean is_asme)
        {
            // Starts as NaN so that any branch which cannot compute a value reports "not
            // applicable" instead of a number.
            Double alpha = Double.NaN;

            // Under ASME the discharge coefficient is the fixed Kd per medium, and no
            // pressure-ratio or lift correction applies.
            if (is_asme)
            {
                if (is_liquid)
                {
                    alpha = valve.kd_l;
                }
                else
                {
                    alpha = valve.kd_gas;
                }

            }
            else
            {
                if (is_liquid)
                {
                    alpha = valve.alpha_l;
                }
                else
                {
                    if (!Double.IsNaN(p0) && !Double.IsNaN(pb) && p0 > 0.0)
                    {

                        // Outlet-to-inlet pressure ratio, both in bar-a. Example: pb 2.0 and p0
                        // 10.0 give 0.2.
                        Double pa0p0 = pb / p0;

                        // At or below the critical ratio the flow is taken as choked, and the
                        // plain gas alpha applies.
                        if (pa0p0 <= valve.pa0p0)
                        {
                            alpha = valve.alpha_gs;
                        }
                        else if (pa0p0 <= valve.pa0p0_max)
                        {
                            // Formel 5, wenn ein Wert für A, B, C, D undE vorhanden ist

                            if ((valve.pa0p0_a > 0) || (valve.pa0p0_b > 0) || (valve.pa0p0_c > 0) || (valve.pa0p0_d > 0) || (valve.pa0p0_e > 0) || (valve.pa0p0_f > 0))
                            {

                                // Fifth-order polynomial in the ratio, with f as the constant
                                // term. Any one positive coefficient enables it, and NaN
                                // coefficients make the result NaN.
                                alpha = (Double)(
                                    valve.pa0p0_f
                                    + valve.pa0p0_e * pa0p0
                                    + valve.pa0p0_d * (pa0p0 * pa0p0)
                                    + valve.pa0p0_c * (pa0p0 * pa0p0 * pa0p0)
                                    + valve.pa0p0_b * (pa0p0 * pa0p0 * pa0p0 * pa0p0)
                                    + valve.pa0p0_a * (pa0p0 * pa0p0 * pa0p0 * pa0p0 * pa0p0));
                            }

                            else
                            {
                                alpha = valve.alpha_gs;

                            }

                        }
                        else
                        {
                            // p_niedrig ist zu hoch für dieses Ventil
                            alpha = Double.NaN;
                        }
                    }
                    else
                    {
                        // With missing or non-positive pressures the ratio correction is skipped
                        // and the uncorrected gas alpha is returned.
                        alpha = valve.alpha_gs;
                    }

                }

                // The lift correction only runs when a lift, the nominal lift and d0 are all
                // known. Passing NaN for lift_mm therefore returns the alpha based on pressure
                // only.
                if (!Double.IsNaN(alpha) && !Double.IsNaN(lift_mm) && !Double.IsNaN(valve.lift) && !Double.IsNaN(valve.d0))
                {
                    alpha = AdjustAlphaForLift(valve, alpha, lift_mm, is_liquid, is_asme);
                }
            }

            return alpha;
        }

        /// <summary>
        /// Berechnung von Alpha für einen vorgegebenen Hub
        /// ACHTUNG: p0 entspricht NICHT pB!
        /// </summary>
        /// <param name="valve">Daten des Ventils</param>
        /// <param name="alpha">Alpha (wird zurückgegeben, wenn Alpha nicht berechnet werden kann)</param>
        /// <param name="lift_mm">Hub in mm</param>
        /// <param name="is_liquid">Boolean, der angibt ob es sich um ein flüssiges Medium handelt</param>
        /// <param name="is_asme">Boolean, der angibt, ob die Berechnung nach ASME VIII erfolgt</param>
        /// <returns>Alpha</returns>
        private static Double AdjustAlphaForLift(ValveData valve, Double alpha, Double lift_mm, Boolean is_liquid, Boolean is_asme)
        {
            // Stays NaN when the lift lies inside the range but no polynomial applies, so the
            // caller gets NaN rather than the unadjusted alpha.
            Double adjAlpha = Double.NaN;
            Double liftMin = 0.0;
            // Without a positive h/d0 max ratio, the upper bound falls back to the nominal lift.
            Double liftMax = valve.lift;

            if (is_liquid)
            {
                if (!Double.IsNaN(valve.hd0l_min) && valve.hd0l_min > 0.0)
                {
                    // h/d0 ratios become absolute lifts in mm. Example: d0 20 with a ratio of 0.05
                    // gives a minimum of 1.0 mm.
                    liftMin = valve.d0 * valve.hd0l_min;
                }

                if (!Double.IsNaN(valve.hd0l_max) && valve.hd0l_max > 0.0)
                {
                    liftMax = valve.d0 * valve.hd0l_max;
                }
            }
            else
            {
                if (!Double.IsNaN(valve.hd0gs_min) && valve.hd0gs_min > 0.0)
                {
                    liftMin = valve.d0 * valve.hd0gs_min;
                }

                if (!Double.IsNaN(valve.hd0gs_max) && valve.hd0gs_max > 0.0)
                {
                    liftMax = valve.d0 * valve.hd0gs_max;
                }
            }

            // sicherstellen, dass liftMax nicht kleiner ist als der nominelle Hub des Ventils

            Double liftMaxWithinNominalBounds = liftMax;
            // The accepted range never ends below the nominal lift, even when the ratio limit is
            // smaller.
            if (liftMaxWithinNominalBounds < valve.lift)
            {
                liftMaxWithinNominalBounds = valve.lift;
            }

            // Lifts under 1 mm or under the ratio minimum, and lifts above the widened maximum,
            // are rejected outright.
            if ((lift_mm < liftMin) || (lift_mm < 1.0) || (lift_mm > liftMaxWithinNominalBounds))
            {
                // Hub ist ausserhalb des Mitnahemebereich oder ausserhalb der Gültigkeit (1.0 bis nomineller Hub) 
                // des gegebenen Korrelationsintervalls, so dass keine Korrelation über das Polynom berechtigt ist 
                return Double.NaN;
            }

            // Lifts between the ratio maximum and the nominal lift skip the polynomial and keep
            // alpha unchanged.
            if (lift_mm <= liftMax)
            {
                // der Hub liegt im oder gleich am oder unter dem Mitnahmebereich der Hubsicherheitsvorrichtung

                // Hub zu Durchgangsfläche relativieren:
                Double h_d0 = (Double)(lift_mm / valve.d0);

                if (is_liquid)
                {
                    if ((h_d0 >= valve.hd0l_min) && (h_d0 <= valve.hd0l_max) && ((valve.hd0l_a > 0.0) || (valve.hd0l_b > 0.0) || (valve.hd0l_c > 0.0)))
                    {
                        // Berechne Alpha_Hub_fl nach Formel 5
                        adjAlpha = (Double)(h_d0 * h_d0 * valve.hd0l_a + h_d0 * valve.hd0l_b + valve.hd0l_c);
                    }
                }
                else
                {
                    // The polynomial applies only inside its own h/d0 interval and only when at
                    // least one coefficient is positive.
                    if ((h_d0 >= valve.hd0gs_min) && (h_d0 <= valve.hd0gs_max) && ((valve.hd0gs_a > 0.0) || (valve.hd0gs_b > 0.0) || (valve.hd0gs_c > 0.0)))
                    {
                        // Berechne Alpha_Hub_gs nach Formel 4
                        adjAlpha = (Double)(h_d0 * h_d0 * valve.hd0gs_a + h_d0 * valve.hd0gs_b + valve.hd0gs_c);

                        // Scales the lift alpha by the same ratio that the pressure correction
                        // applied to alpha_gs. Example: alpha 0.6 against alpha_gs 0.8 multiplies
                        // it by 0.75.
                        if (!is_asme)
                        {
                            // Falls nicht nach ASME gerechnet wird, wird Alpha_Hub_gs abgewertet.
                            adjAlpha *= alpha / valve.alpha_gs;
                        }
                    }
                }
            }
            else
            {
                // Hub liegt über dem Mitnahmebereich der Hubsicherheitsvorrichtung, Alpha_Hub = Alpha.
                // (Damit wird die alte Berechnung kompatibel gehalten)
                adjAlpha = alpha;
            }
            return adjAlpha;
        }

        /// <summary>
        /// Gibt zurück, ob für ein Ventil und gegebenenfalls Medium der Hub eingetragen und berechenbar ist
        /// </summary>
        /// <param name="valve"></param>
        /// <param name="is_liquid"></param>
        /// <param name="is_asme"></param>
        /// <returns></returns>
        internal static Boolean IsLiftCalc(ValveData valve, Boolean is_liquid, Boolean is_asme)
        {
            // Always false for ASME, because lift correction is never applied there.
            Boolean bRet = false;
            if (!is_asme)
            {
                if (!Double.IsNaN(valve.lift) && !Double.IsNaN(valve.d0))
                {
                    if (is_liquid)
                    {
                        // Needs both h/d0 bounds positive, all three coefficients present and at
                        // least one of them positive. This matches the conditions under which
                        // AdjustAlphaForLift can produce a value.
                        bRet = (!Double.IsNaN(valve.hd0l_min) && valve.hd0l_min > 0.0 &&
                        !Double.IsNaN(valve.hd0l_max) && valve.hd0l_max > 0.0 &&
                        !Double.IsNaN(valve.hd0l_a) && !Double.IsNaN(valve.hd0l_b) && !Double.IsNaN(valve.hd0l_c) &&
                        (valve.hd0l_a > 0.0 || valve.hd0l_b > 0.0 || valve.hd0l_c > 0.0));

                    }
                    else
                    {
                        bRet = (!Double.IsNaN(valve.hd0gs_min) && valve.hd0gs_min > 0.0 &&
                        !Double.IsNaN(valve.hd0gs_max) && valve.hd0gs_max > 0.0 &&
                        !Double.IsNaN(valve.hd0gs_a) && !Double.IsNaN(valve.hd0gs_b) && !Double.IsNaN(valve.hd0gs_c) &&
                        (valve.hd0gs_a > 0.0 || valve.hd0gs_b > 0.0 || valve.hd0gs_c > 0.0));

                    }

                }
            }
            return bRet;
        }


        /// <summary>
        /// Largest lift offered for a non-ASME valve in mm, rounded down to 0.1 mm and never below
        /// the nominal lift. NaN for ASME or when lift or d0 is missing.
        /// </summary>
        internal static Double GetMaxLift(ValveData valve, Boolean is_liquid, Boolean is_asme)
        {
            Double liftMax = Double.NaN;
            Double lift = Double.NaN;

            if (!is_asme)
            {
                if (!Double.IsNaN(valve.lift) && !Double.IsNaN(valve.d0))
                {
                    if (is_liquid)
                    {
                        if (!Double.IsNaN(valve.hd0l_max) && valve.hd0l_max > 0.0)
                        {
                            liftMax = valve.hd0l_max * valve.d0;
                        }
                        else
                        {
                            liftMax = valve.lift;
                        }
                    }
                    else
                    {
                        if (!Double.IsNaN(valve.hd0gs_max) && valve.hd0gs_max > 0.0)
                        {
                            liftMax = valve.hd0gs_max * valve.d0;
                        }
                        else
                        {
                            liftMax = valve.lift;
                        }
                    }

                    lift = valve.lift;
                }

                if (!Double.IsNaN(liftMax))
                {
                    // Rounding down keeps the value inside the accepted range. Example: 4.37
                    // becomes 4.3.
                    liftMax = Math.Floor(liftMax * 10) / 10;
                    // The nominal lift is compared after rounding, so it wins whenever the rounded
                    // limit falls below it.
                    if (liftMax < lift)
                    {
                        liftMax = lift;
                    }
                }
            }

            return liftMax;

        }



        /// <summary>
        /// Smallest allowed lift in mm, used only by AD2000A2 and EN ISO 4126. Every other
        /// standard, and ASME, returns NaN.
        /// </summary>
        internal static Double GetMinLift(ValveData valve, Boolean is_liquid, Boolean is_asme, Standard outletCalcStd)
        {
            Double ret = Double.NaN;

            if (is_asme)
            {
                return ret;
            }

            switch (outletCalcStd)
            {

                case Standard.AD2000A2:
                case Standard.ENISO4126:

                    if (!Double.IsNaN(valve.lift) && !Double.IsNaN(valve.d0))
                    {
                        if (is_liquid)
                        {
                            if (!Double.IsNaN(valve.hd0l_min) && valve.hd0l_min > 0.0)
                            {
                                ret = valve.hd0l_min * valve.d0;
                            }
                        }
                        else
                        {
                            if (!Double.IsNaN(valve.hd0gs_min) && valve.hd0gs_min > 0.0)
                            {
                                ret = valve.hd0gs_min * valve.d0;
                            }
                        }

                        if (!Double.IsNaN(ret))
                        {
                            // The minimum is raised to 30 % of nominal lift and then to at least 1
                            // mm. Example: nominal 5 mm with a ratio minimum of 0.8 mm gives 1.5
                            // mm.
                            if (ret < (0.3 * valve.lift))
                            {
                                ret = 0.3 * valve.lift;
                            }

                            if (ret < 1.0)
                            {
                                ret = 1.0;
                            }
                        }
                    }
                    break;
            }

            if (!Double.IsNaN(ret))
            {

                // Rounded up to 0.1 mm so the minimum is not undercut. Example: 1.23 becomes 1.3.
                ret = Math.Ceiling(ret * 10) / 10;

            }

            return ret;
        }

        /// <summary>
        /// Gibt das maximal zulässige Druckverhältnis pa0/p0 für die angegebenen Parameter zurück
        /// </summary>
        /// <param name="valve">Ventil</param>
        /// <param name="is_liquid">Medium ist Flüssigkeit</param>
        /// <param name="is_asme">Berechnung nach ASME VIII erfolgt</param>
        /// <returns></returns>
        internal static Double GetMaxPa0P0(ValveData valve, Boolean is_liquid, Boolean is_asme)
        {
            Double ret = Double.NaN;

            // The ratio limit only exists for gas under non-ASME rules. Liquid and ASME return
            // NaN.
            if (!is_liquid && !is_asme)
            {
                ret = valve.pa0p0_max;
            }

            return ret;

        }

        /// <summary>
        /// Berechnet das Backpressure Correction Factor Kb nach ASME VIII.
        /// Dieser wird derzeit nur angewendet auf Gase/Dämpfe, nie auf Flüssigkeiten.
        /// </summary>
        /// <param name="valve"></param>
        /// <param name="p0"></param>
        /// <param name="pb"></param>
        /// <param name="is_liquid"></param>
        /// <param name="is_asme"></param>
        /// <returns></returns>
        internal static Double GetKb(ValveData valve, Double p0, Double pb, Boolean is_liquid, Boolean is_asme)
        {
            Double kb = Double.NaN;

            if (!is_asme)
            {
                // ist nie anzuwenden auf konventionelle Ventile
                return 1.0;
            }

            if (is_liquid)
            {
                // ist nie anzuwenden auf flüssige Medien
                return 1.0;
            }

            // Berechne das Alpha mit den gegebenen Drücken, kann auch NaN sein
            Double alpha_ist = GetAlpha(valve, p0, pb, Double.NaN, false, false);
            // Hier: ist is_liquid immer false
            Double alpha_soll = valve.alpha_gs;

            if (Utils.IsAllAreNumeric(new Double[] {alpha_ist, alpha_soll}) && alpha_soll > 0.0)
            {
                // Example: alpha 0.72 against alpha_gs 0.8 gives 0.9. The result is capped at 1 so
                // back pressure never raises capacity.
                kb = alpha_ist / alpha_soll;
                if (kb > 1.0)
                {
                    kb = 1.0;
                }
            }


            return kb;
        }

        internal static Double GetKb(Pelvirel.Valvestar.Core.DAL.Valves.ValveDataSet.ValveRow valveRow, Double p0, Double pb, Boolean is_liquid, Boolean is_asme)
        {

            // NULL columns become NaN, not 0, so the NaN checks in the methods called below can
            // detect them.
            ValveData valve = new ValveData();

            valve.material = valveRow.MATERIAL;
            valve.alpha_gs = valveRow.IsALPHA_GSNull() ? Double.NaN : valveRow.ALPHA_GS;
            valve.pa0p0_a = valveRow.IsPA0P0_ANull() ? Double.NaN : valveRow.PA0P0_A;
            valve.pa0p0_b = valveRow.IsPA0P0_BNull() ? Double.NaN : valveRow.PA0P0_B;
            valve.pa0p0_c = valveRow.IsPA0P0_CNull() ? Double.NaN : valveRow.PA0P0_C;
            valve.pa0p0_d = valveRow.IsPA0P0_DNull() ? Double.NaN : valveRow.PA0P0_D;
            valve.pa0p0_e = valveRow.IsPA0P0_ENull() ? Double.NaN : valveRow.PA0P0_E;
            valve.pa0p0_f = valveRow.IsPA0P0_FNull() ? Double.NaN : valveRow.PA0P0_F;
            valve.pa0p0_max = valveRow.IsPA0P0_MAXNull() ? Double.NaN : valveRow.PA0P0_MAX;
            valve.pa0p0 = valveRow.IsPA0P0Null() ? Double.NaN : valveRow.PA0P0;
            valve.alpha_l = valveRow.IsALPHA_LNull() ? Double.NaN : valveRow.ALPHA_L;
            valve.hd0gs_a = valveRow.IsHD0GS_ANull() ? Double.NaN : valveRow.HD0GS_A;
            valve.hd0gs_b = valveRow.IsHD0GS_BNull() ? Double.NaN : valveRow.HD0GS_B;
            valve.hd0gs_c = valveRow.IsHD0GS_CNull() ? Double.NaN : valveRow.HD0GS_C;
            valve.hd0gs_max = valveRow.IsHD0GS_MAXNull() ? Double.NaN : valveRow.HD0GS_MAX;
            valve.hd0gs_min = valveRow.IsHD0GS_MINNull() ? Double.NaN : valveRow.HD0GS_MIN;
            valve.hd0l_a = valveRow.IsHD0L_ANull() ? Double.NaN : valveRow.HD0L_A;
            valve.hd0l_b = valveRow.IsHD0L_BNull() ? Double.NaN : valveRow.HD0L_B;
            valve.hd0l_c = valveRow.IsHD0L_CNull() ? Double.NaN : valveRow.HD0L_C;
            valve.hd0l_max = valveRow.IsHD0L_MAXNull() ? Double.NaN : valveRow.HD0L_MAX;
            valve.hd0l_min = valveRow.IsHD0L_MINNull() ? Double.NaN : valveRow.HD0L_MIN;
            valve.kd_gas = valveRow.IsKD_GASNull() ? Double.NaN : valveRow.KD_GAS;
            valve.kd_l = valveRow.IsKD_LNull() ? Double.NaN : valveRow.KD_L;
            valve.lift = valveRow.IsLIFTNull() ? Double.NaN : valveRow.LIFT;
            valve.liftasme = valveRow.IsLIFTASMENull() ? Double.NaN : valveRow.LIFTASME;
            valve.d0 = valveRow.IsD0Null() ? Double.NaN : valveRow.D0;
            valve.sbmin = valveRow.IsSBMINNull() ? Double.NaN : valveRow.SBMIN;
            valve.sbmax = valveRow.IsSBMAXNull() ? Double.NaN : valveRow.SBMAX;
            // TYPEID is read without a null check.
            valve.typeId = valveRow.TYPEID;

            return GetKb(valve, p0, pb, is_liquid, is_asme);
        }

        #region Berechnung des ersetzten Ansprechdrucks nach TRD421

        /// <summary>
        /// Berechnung des ersetzten Ansprechdrucks nach TRD421.
        /// Es wird immer die Version 2 der Berechnung verwendet.
        /// </summary>
        /// <param name="valve"></param>
        /// <param name="pset"></param>
        /// <param name="pconst"></param>
        /// <param name="pa"></param>
        /// <param name="t_c"></param>
        /// <param name="has_stillbell"></param>
        /// <param name="has_X08spring"></param>
        /// <param name="isOpenBonnet"></param>
        /// <returns></returns>
        internal static Double GetCdtp(ValveData valve, Double pset, Double pconst, Double pa, Double t_c, Boolean has_stillbell, Boolean has_X08spring, Boolean isOpenBonnet)
        {

            // Always delegates to the V2 rules. GetCdtp_V1 is not called from here.
            return GetCdtp_V2(valve, pset, pconst, pa, t_c, has_stillbell, has_X08spring, isOpenBonnet);
        }

        /// <summary>
        /// Earlier rule set for the corrected set pressure. It differs from V2 in the AccuSafe
        /// case, and it takes the Kaf ratio from pa instead of pconst.
        /// </summary>
        private static Double GetCdtp_V1(ValveData valve, Double pset, Double pconst, Double pa, Double t_c, Boolean has_stillbell, Boolean has_X08spring, Boolean isOpenBonnet)
        {
            Double cdtp = Double.NaN;
            Boolean stillbell = has_stillbell;

            if (valve == null || Double.IsNaN(pset) || Double.IsNaN(pconst) || Double.IsNaN(pa) || Double.IsNaN(t_c))
            {
                return Double.NaN;
            }

            if (pset <= 0.0 || pconst >= pset || pa >= pset || Double.IsNaN(valve.sbmin) || Double.IsNaN(valve.sbmax))
            {
                return Double.NaN;
            }

            // Ein Ventiltyp kann für Superimposed Back Pressure freigegeben sein. Die Freigabe ist nicht von Weitem ableitbar
            // und wurde auch für bestehende Ventile nachgetragen. In Einzelfällen kommt vor, dass der Backpressurewert (unzulässiger Weise) für ein
            // Ventil hinterlegt ist, obwohl kein superimposed Back Pressure für das Ventil zulässig ist. In diesem Fall wird
            // die Ventilauswahl auch ohne Superimposed Back Pressure berechnet.
            // Werte für Backpressure, die aufgrund von falschen Hinterlegungsfehlern im DAL nicht zur Berechnung verwendet werden,
            // sind in der Benutzeroberfläche falsch und werden dadurch für den Nutzer sichtbar.
            // Hinweis: Aktuell sind diese Fehler für GAS/STEAM immer so hinterlegt, als ob superimposed Back Pressure zulässig ist, obwohl
            // in bestimmten Ventilkategorien das Ventil für superimposed Back Pressure nicht zulässig ist.
            // Daher wird immer das Limit von 1.6 bar überprüft.
            if (!IsSuperimposedBackPressurePossible(valve) && !Double.IsNaN(pconst) && !Utils.IsZero(pconst))
            {
                return Double.NaN;
            }

            if (IsBackPressureLimitActive(valve))
            {
                // In bestimmten Kategorien gilt bei TÜV-Ventilen eine Backpressure-Einsatzgrenze
                stillbell = true;

                if (pa > 1.6)
                {
                    return Double.NaN;
                }
            }

            // hier TÜV-Fälle

            // AccuSafe
            if (valve.typeId == 43)
            {
                return pset;
            }

            // SafGuard
            if (valve.typeId == 44)
            {
                if (pset > 3.0 && (t_c < -20.0 || t_c > 100.0))
                {
                    // Sollwerte > 3 bar ausserhalb -20 bis 100° C: Interpolation
                    return pset * (1.0 + (0.0294 * t_c - 0.5591) / 100.0);
                }
                else
                {
                    return pset;
                }
            }

            Double ratioGasBackpressure = pa / pset;

            if (t_c <= 100)
            {
                if (ratioGasBackpressure <= valve.sbmin && pconst < Double.Epsilon)
                {
                    cdtp = pset;
                }
                else if (stillbell || has_X08spring)
                {
                    if (ratioGasBackpressure <= valve.sbmax)
                    {
                        if (IsKafRequired(valve))
                        {
                            cdtp = GetKaf(ratioGasBackpressure, valve.d0) * pset;
                        }
                        else
                        {
                            cdtp = pset;
                        }
                    }
                }
                else if (!stillbell && ratioGasBackpressure <= valve.sbmax)
                {
                    cdtp = pset - pconst;
                }
            }
            else if (!stillbell && !has_X08spring)
            {
                if (!isOpenBonnet)
                {
                    if (ratioGasBackpressure <= valve.sbmax && t_c > 100.0 && t_c <= 350.0)
                    {
                        cdtp = GetKtClosedBonnet(t_c) * (pset - pconst);
                    }
                }
                else if (ratioGasBackpressure <= valve.sbmax)
                {
                    if (t_c > 150.0 && t_c <= 427.0)
                    {
                        cdtp = GetKtOpenBonnet(t_c) * (pset - pconst);
                    }
                    else if (t_c <= 150.0)
                    {
                        cdtp = pset - pconst;
                    }
                }
            }
            else if (ratioGasBackpressure <= valve.sbmax)
            {
                if (t_c > 100.0 && t_c <= 300.0)
                {
                    if (IsKafRequired(valve))
                    {
                        cdtp = GetKaf(ratioGasBackpressure, valve.d0) * pset;
                    }
                    else
                    {
                        cdtp = pset;
                    }
                }
                else if (t_c > 300.0)
                {
                    if (IsKafRequired(valve))
                    {
                        cdtp = GetKtSS(t_c) * GetKaf(ratioGasBackpressure, valve.d0) * pset;
                    }
                    else
                    {
                        cdtp = GetKtSS(t_c) * pset;
                    }
                }
            }
            return cdtp;

        }

        private static Double GetCdtp_V2(ValveData valve, Double pset, Double pconst, Double pa, Double t_c, Boolean has_stillbell, Boolean has_X08spring, Boolean isOpenBonnet)
        {

            Double cdtp = Double.NaN;
            Boolean stillbell = has_stillbell;

            // Die Sollwerte für Gas/Dampf sind in bar-g angegeben, deswegen ist hier im Folgenden 0.0 ***relativ*** zu betrachten.
            if (valve == null || !Utils.IsAllAreNumeric(new Double[] {pset, pconst, pa, t_c, valve.sbmin, valve.sbmax}))
            {
                return Double.NaN;
            }

            // Back pressures at or above the set pressure make the correction meaningless, so the
            // method returns NaN.
            if (pset <= 0.0 || pconst >= pset || pa >= pset)
            {
                return Double.NaN;
            }

            // Ein Ventiltyp kann für Superimposed Back Pressure freigegeben sein. Die Freigabe ist nicht von Weitem ableitbar
            // und wurde auch für bestehende Ventile nachgetragen. In Einzelfällen kommt vor, dass der Backpressurewert (unzulässiger Weise) für ein
            // Ventil hinterlegt ist, obwohl kein superimposed Back Pressure für das Ventil zulässig ist. In diesem Fall wird
            // die Ventilauswahl auch ohne Superimposed Back Pressure berechnet.
            // Werte für Backpressure, die aufgrund von falschen Hinterlegungsfehlern im DAL nicht zur Berechnung verwendet werden,
            // sind in der Benutzeroberfläche falsch und werden dadurch für den Nutzer sichtbar.
            // Hinweis: Aktuell sind diese Fehler für GAS/STEAM immer so hinterlegt, als ob superimposed Back Pressure zulässig ist, obwohl
            // in bestimmten Ventilkategorien das Ventil für superimposed Back Pressure nicht zulässig ist.
            if (!IsSuperimposedBackPressurePossible(valve) && Math.Abs(pconst - 0.0) > Core.Units.PhysicalEntity.Epsilon)
            {
                return Double.NaN;
            }


            if (IsBackPressureLimitActive(valve))
            {
                // In bestimmten Kategorien gilt bei TÜV-Ventilen eine Backpressure-Einsatzgrenze

                if (pa > 1.6)
                {
                    return Double.NaN;
                }

                stillbell = true;

            }

            //  AccuSafe
            if (valve.typeId == 43)
            {
                // Type 43 corrects only above 3 bar and between 100 and 200 °C. Example: 150 °C
                // gives 1 + (4.41 − 0.5591)/100, a factor of about 1.0385.
                if (pset > 3.0 && t_c >= 100.0 && t_c <= 200.0)
                {
                    cdtp = pset * (1.0 + (0.0294 * t_c - 0.5591) / 100.0);
                    return cdtp;
                }
                else
                {
                    return pset;
                }
            }

            // SafGuard
            if (valve.typeId == 44)
            {
                if (pset > 3.0 && (t_c < -20.0 || t_c > 100.0))
                {
                    // Sollwerte > 3 bar ausserhalb -20 bis 100° C: Interpolation
                    return pset * (1.0 + (0.0294 * t_c - 0.5591) / 100.0);
                }
                else
                {
                    return pset;
                }
            }


            // X08 springs bypass the ratio limits entirely: pset with bellows, and otherwise pset
            // − pconst, with the stainless-steel factor above 300 °C.
            if (has_X08spring)
            {
                if (stillbell)
                {
                    return pset;
                }
                else
                {
                    cdtp = pset - pconst;

                    if (t_c > 300.0)
                    {
                        cdtp = GetKtSS(t_c) * cdtp;
                    }

                    return cdtp;
                }

            }


            // TÜV-Fall

            Double ratioGasBackpressure = pa / pset;

            // Was wird als pb ohne Backpressure betrachtet? (Backpressure ist relativ)
            Double ratioGasPb = pconst / pset;


            if (t_c <= 100)
            {


                // Double.Epsilon is the smallest positive double, so this only holds for pconst of
                // exactly zero or a negative value.
                if (ratioGasBackpressure <= valve.sbmin && pconst < Double.Epsilon)
                {
                    return pset;
                }

                // With bellows the superimposed ratio pconst/pset is checked and no subtraction is
                // made, because the bellows offsets it.
                if (stillbell)
                {
                    if (ratioGasPb <= valve.sbmax)
                    {
                        if (IsKafRequired(valve))
                        {
                            return GetKaf(ratioGasPb, valve.d0) * pset;
                        }
                        else
                        {
                            return pset;
                        }
                    }
                }
                else if (ratioGasBackpressure <= valve.sbmax)
                {
                    // Conventional valves subtract the constant back pressure. Example: 10 bar set
                    // with 1 bar pconst gives 9.
                    return pset - pconst;
                }
            }
            else if (!stillbell)
            {
                // Above 100 °C only temperature bands are covered: closed bonnet up to 350 °C,
                // open bonnet up to 427 °C. Outside them the result stays NaN.
                if (!isOpenBonnet)
                {
                    if (ratioGasBackpressure <= valve.sbmax && t_c > 100.0 && t_c <= 350.0)
                    {
                        return GetKtClosedBonnet(t_c) * (pset - pconst);
                    }
                }
                else
                {
                    if (ratioGasBackpressure <= valve.sbmax)
                    {
                        if (t_c > 150.0 && t_c <= 427.0)
                        {
                            return GetKtOpenBonnet(t_c) * (pset - pconst);
                        }
                        else if (t_c <= 150.0)
                        {
                            return pset - pconst;
                        }
                    }
                }
            }
            else
            {
                if (ratioGasPb <= valve.sbmax)
                {
                    if (t_c > 100.0 && t_c <= 300.0)
                    {
                        if (IsKafRequired(valve))
                        {
                            return GetKaf(ratioGasPb, valve.d0) * pset;
                        }
                        else
                        {
                            return pset;
                        }
                    }
                    else if (t_c > 300.0)
                    {
                        if (IsKafRequired(valve))
                        {
                            return GetKtSS(t_c) * GetKaf(ratioGasPb, valve.d0) * pset;
                        }
                        else
                        {
                            return GetKtSS(t_c) * pset;
                        }
                    }
                }
            }

            // Reached only when no branch matched, for example when a ratio exceeds sbmax, and
            // then it is still NaN.
            return cdtp;

        }

        internal static Double GetKtSS(Double t)
        {
            Double deltaT = t - 200.0;
            // Cubic in t − 200. At 200 °C the factor is 0.97339.
            Double ret = 0.97339 + 0.00039 * deltaT - 0.0000015477 * deltaT * deltaT + 0.0000000029977 * deltaT * deltaT * deltaT;

            return ret;

        }

        internal static Double GetKtOpenBonnet(Double t)
        {
            // The same cubic shifted to t − 50, so it equals 0.97339 at 50 °C.
            Double deltaT = t - 50.0;

            Double ret = 0.97339 + 0.00039 * deltaT - 0.0000015477 * deltaT * deltaT + 0.0000000029977 * deltaT * deltaT * deltaT;

            return ret;
        }

        internal static Double GetKtClosedBonnet(Double t)
        {
            // Unshifted cubic, giving 0.97339 at 0 °C.
            Double ret = 0.97339 + 0.00039 * t - 0.0000015477 * t * t + 0.0000000029977 * t * t * t;
            return ret;

        }

        internal static Double GetKaf(Double builtup_ratio, Double d0_mm)
        {
            Double ret = 1.0;

            // Coefficients exist only for d0 9.0 and 17.5 mm within ±0.1. Any other size returns
            // 1, meaning no correction.
            if (Math.Abs(d0_mm - 9.0) < 0.1)
            {
                // The ratio is used in percent. Example: a ratio of 0.1 gives 10 %, so 0.011575 +
                // 0.01899 + 0.9987 ≈ 1.0293.
                ret = 0.00011575 * (builtup_ratio * 100) * (builtup_ratio * 100) + 0.001899 * (builtup_ratio * 100) + 0.9987;
            }
            else if (Math.Abs(d0_mm - 17.5) < 0.1)
            {
                ret = 0.00007780 * (builtup_ratio * 100) * (builtup_ratio * 100) - 0.0078332 * (builtup_ratio * 100) + 0.9980;
            }

            return ret;
        }

        internal static Boolean IsKafRequired(ValveData valve)
        {
            Boolean ret = false;

            if (!Double.IsNaN(valve.d0) && !Double.IsInfinity(valve.d0))
            {
                // G sonstige, I, K, T
                // G282
                // G335
                // G336
                // G337
                // diese Ventile aber nur in konstanter Nenndurchgangsfläche 9.0 und 17.5
                if ((valve.typeId == 39 || valve.typeId == 31 || valve.typeId == 40 || valve.typeId == 41) && (Math.Abs(valve.d0 - 9.0) < 0.1 || Math.Abs(valve.d0 - 17.5) < 0.1))
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gibt zurück, ob die Ventiltypen für superimposed Back Pressure zulässig sind
        /// </summary>
        /// <param name="valve"></param>
        /// <returns></returns>
        internal static Boolean IsSuperimposedBackPressurePossible(ValveData valve)
        {
            // Membership test against the fixed exception list below. Types not listed are allowed
            // superimposed back pressure.
            return !Array.Exists(_sbpExceptionTypes, typeId => typeId == valve.typeId);
        }
        private static readonly Int32[] _sbpExceptionTypes = { 23, 24, 25, 26, 27, 34, 35 };


        /// <summary>
        /// Gibt zurück, ob eine Backpressure-Ausnahmeregelung (Einsatzgrenze), die bei bestimmten (Geräte-)Typen gilt für den Ventiltyp gilt.
        /// Gilt derzeit nur bei TÜV-geprüften Ventilen
        /// </summary>
        /// <param name="valve"></param>
        /// <returns></returns>
        internal static Boolean IsBackPressureLimitActive(ValveData valve)
        {
            Boolean bRet = false;

            // In bestimmten Kategorien gilt bei TÜV-Ventilen eine Backpressure-Einsatzgrenze
            if (valve.typeId == 21 || valve.typeId == 42)
            {
                bRet = true;
            }

            return bRet;
        }

        #endregion
    }
}
