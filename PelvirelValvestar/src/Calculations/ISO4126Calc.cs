using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    /// <summary>
    /// Viscosity-corrected liquid calculations on raw doubles. Pressures are in bar, flow in kg/h,
    /// density in kg/m³, viscosity in Pa·s and areas in mm². Invalid input gives NaN rather than an
    /// exception.
    /// </summary>
    public static class ISO4126Calc
    {
        private static readonly double KvHigh = 0.995;     //nach dem ersten Iterationsschritt angenommener Wert kv
        private static readonly double KvLow = 0.299;     //zweii von drei benötigten Werte zur Konvergenzprüfung

        internal static double GetRe(double qm, double mu, double a)
        {
            double re = double.NaN;

            if (!double.IsNaN(qm) &&
                mu > 0.0 &&
                a > 0.0)
            {
                // Re = qm/(3.6·μ)·sqrt(4/(π·A)). It returns NaN unless μ and A are positive.
                re = qm/(3.6*mu)*Math.Sqrt(4/(Math.PI*a));
            }

            return re;
        }

        internal static double GetKv(double re)
        {
            double kv = double.NaN;

            if (!double.IsNaN(re) &&
                re > 0.0)
            {
                // Kv rises toward 1 with Re and is capped at 1. At Re = 1e6 it is about 1.004
                // before the cap. Re is NaN or not positive gives NaN.
                kv = 1.0/(0.9935 + 2.878/Math.Pow(re, 0.5) + 342.75/Math.Pow(re, 1.5));

                if (kv > 1.0)
                    kv = 1.0;
            }

            return kv;
        }

        internal static double GetFlowAreaLiquid(double p0, double pb, double qm, double rho, double kdr, double kv)
        {
            // Δp ≤ 0 gives NaN or infinity. Callers check pb < p0 first.
            double fal = qm/(1.61*kdr*kv)*Math.Sqrt(1/((p0 - pb)*rho));

            return fal;
        }

        internal static double MassflowLiquid(double p0, double pb, double rho, double mu, ValveData valve, double lift_mm, bool is_api)
        {
            if (double.IsNaN(p0) ||
                double.IsNaN(pb) ||
                pb >= p0 ||
                valve == null)
            {
                return double.NaN;
            }

            // Works out the coefficient from the valve data and lift, then delegates to the
            // diameter-based overload.
            double kdr = ValveCalc.GetAlpha(valve, p0, pb, lift_mm, true, is_api);
            double qm = MassflowLiquid(p0, pb, rho, mu, kdr, valve.d0);

            return qm;
        }

        //Iterative Berechnung des Massenstroms bei viskosen Fluiden
        // (C.5.15)
        public static double MassflowLiquid(double p0, double pb, double rho, double mu,double kdr, double d0)
        {
            double qm = double.NaN;

            if (double.IsNaN(p0) ||
                double.IsNaN(pb) ||
                double.IsNaN(rho) ||
                double.IsNaN(d0) ||
                double.IsNaN(kdr))
            {
                return double.NaN;
            }

            if (pb >= p0 ||
                mu < 0)
            {
                return double.NaN;
            }

            // Seat area in mm² from d0 in mm.
            double a = Math.PI*d0*d0/4.0;
            // Flow without viscosity correction, which is the upper bound for the search.
            double qm_max = 1.61*kdr*a*Math.Sqrt((p0 - pb)*rho);

            // Missing, infinite or zero viscosity means no correction, so the uncorrected flow is
            // returned.
            if (double.IsNaN(mu) ||
                double.IsInfinity(mu))
            {
                qm = qm_max;

                return qm;
            }

            if (Math.Abs(mu) <= double.Epsilon)
            {
                qm = qm_max;

                return qm;
            }

            const double VERIFY_FLOW_AREA = 1e-5;     //Genauigkeit der Ergebnisprüfung der factual flow area (A_0), in mm²
            const double VERIFY_ARETAREQ = 1e-5;     //Genauigkeit der Ergebnisprüfung der factual flow area (A_0)
            const double CHANGE_FACTOR = 0.995;     //wenn kV über diesem Wert ist, wird die flow area krc oder A_0 ausreichen
            const double KVLOW_FACTOR = 0.299;     //um sicherzustellen, dass A_0 größer als krcmax ist
            double re = GetRe(qm_max, mu, a);
            double kv = GetKv(re);

            // At the uncorrected flow, Re is highest and Kv is closest to 1. Above 0.995 the
            // correction is ignored.
            if (kv > CHANGE_FACTOR)
            {
                qm = qm_max;

                return qm;
            }

            // Lower bound at 29.9 % of the uncorrected flow. If even this flow needs more than the
            // seat area, no solution lies in range, and NaN is returned.
            double qm_kv_low = KVLOW_FACTOR*qm_max;

            re = GetRe(qm_kv_low, mu, a);
            kv = GetKv(re);

            double aneed_kv_low = GetFlowAreaLiquid(p0, pb, qm_kv_low, rho, kdr, kv);

            if (aneed_kv_low - a > VERIFY_FLOW_AREA)
            {
                qm = double.NaN;

                return qm;
            }

            double qm_low = qm_kv_low;
            double qm_high = qm_max;

            qm = double.NaN;

            const int max_iterations = 100;
            int i;

            // Bisection on flow. A computed area below the seat area means more flow fits, so the
            // lower bound rises.
            for (i = 0; i < max_iterations; i++)
            {
                qm = (qm_high + qm_low)/2.0;
                re = GetRe(qm, mu, a);

                kv = GetKv(re);

                double act_area = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, kv);
                double area_diff = act_area - a;

                if (Math.Abs(area_diff) < VERIFY_ARETAREQ)
                    break;

                if (area_diff < 0)
                {
                    qm_low = qm;
                }
                else
                {
                    qm_high = qm;
                }

                // Bounds collapsed while the area is still more than 1 mm² too large: reported as
                // no solution.
                if (Math.Abs(qm_high - qm_low) < VERIFY_FLOW_AREA && area_diff > 1)
                {
                    qm = double.NaN;

                    break;
                }

                qm = (qm_low + qm_high)/2.0;
            }

            // Not converged within 100 steps: NaN.
            if (i >= max_iterations)
                qm = double.NaN;

            return qm;
        }

        //Iterative Berechnung der benötigten Öffnungsquerschnittsfläche bei viskosen Fluiden
        // (C.5.16)
        public static double FlowAreaLiquid(double p0, double pb, double qm, double rho, double mu, double kdr)
        {
            if (double.IsNaN(p0) ||
                double.IsNaN(pb) ||
                double.IsNaN(qm) ||
                double.IsNaN(rho) ||
                double.IsNaN(kdr))
            {
                return double.NaN;
            }

            if (pb >= p0 ||
                mu < 0)
            {
                return double.NaN;
            }

            // Erste Näherung: ideal, d.h. die kv wird üblischerweise 1.0 gesetzt, 
            double a = GetFlowAreaLiquid(p0, pb , qm, rho, kdr, 1.0);

            if (double.IsNaN(mu) ||
                double.IsInfinity(mu))
            {
                return a;
            }

            if (Math.Abs(mu) <= double.Epsilon)
            {
                return a;
            }

            double re = GetRe(qm, mu, a);
            double kv = GetKv(re);

            // A Kv near 1 at this area means the viscosity effect is negligible.
            if (kv > KvHigh)
            {
                return a;
            }

            // Zweite Näherung: schlechtestmöglicher Fall, kv aus einem Wert ausserhalb der Gültigkeit von
            // "Re" bei der Reynoldszahl berechnen
            double aneedKvLow = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, KvLow);

            re = GetRe(qm, mu, aneedKvLow);
            kv = GetKv(re);

            // Dritte Näherung: Berücksichtigung der kv mit hinreichender Reynoldszahl
            double aneedKvHigh = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, kv);

            const double VERIFY_FLOW_AREA = 1e-5;     //Genauigkeit der Ergebisprüfung der flow area A

            // The Kv from the low-coefficient area must not need more area than that bound.
            // Otherwise NaN is returned.
            if (aneedKvHigh - aneedKvLow > VERIFY_FLOW_AREA)
            {
                return double.NaN;
            }

            double aLowValue = aneedKvLow;
            double aHighValue = a;
            double aValueResult = double.NaN;

            const double VERIFY_ARETAREQ = 1e-5;     // Genauigkeit der Ergebnisprüfung der Öffnungsfläche
            const int MAX_ITER = 100;
            int iter;

            // Durchführung der Hauptiteration
            for (iter = 0; iter < MAX_ITER; iter++)
            {
                aValueResult = (aHighValue + aLowValue)/2.0;
                re = GetRe(qm, mu, aValueResult);
                kv = GetKv(re);

                double actual_area = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, kv);
                double area_diff = aValueResult - actual_area;

                if (Math.Abs(area_diff) < VERIFY_ARETAREQ)
                    break;

                if (area_diff < 0)
                {
                    aHighValue = aValueResult;
                }
                else
                {
                    aLowValue = aValueResult;
                }

                if (Math.Abs(aLowValue - aHighValue) < VERIFY_FLOW_AREA)
                {
                    aValueResult = double.NaN;

                    break;
                }
            }

            if (iter >= MAX_ITER)
                aValueResult = double.NaN;

            return aValueResult;
        }

        // berechnet, ob die kinematische Viskosität im gültigen Bereich für die Berechnung für ein entsprechendes Ventil liegt
        //
        // @param p0 Druck davor in Bar
        // @param pb Druck dahinter in Bar
        // @param qm_req benötigter Massenstrom in kg/h
        // @param rho Dichte des Mediums in kg/m³
        // @param mu Dynamische Viskosität des Mediums in Pa*s
        // @param d0 Nennweite des Ventils
        // @param kdr Coefficient of discharge des Ventils
        //
        // @return gibt <code>true</code> zurück, wenn die Viskosität im Gültigkeitsbereich für eine Berechnung liegt, ansonsten <code>false</code>
        public static bool TestViscosityOutOfRange(double p0, double pb, double qm_req, double rho, double mu,double d0, double kdr, out bool too_high, out double mu_max)
        {
            bool wrong_viscosity = false;

            too_high = false;
            mu_max = double.NaN;

            if (double.IsNaN(p0) ||
                double.IsNaN(pb) ||
                double.IsNaN(qm_req) ||
                double.IsNaN(rho) ||
                pb >= p0)
            {
                wrong_viscosity = false;

                return wrong_viscosity;
            }

            if (double.IsNaN(mu) ||
                double.IsInfinity(mu))
            {
                wrong_viscosity = false;

                return wrong_viscosity;
            }

//            for kvs valves
            double d0_local = d0;
            double kdr_local = kdr;

            // A NaN d0 selects the fixed 295 mm diameter and 0.52 coefficient.
            if (double.IsNaN(d0))
            {
                d0_local = 295; // kvs valves we have dia=295 mm hardcoded
                kdr_local = 0.52; // kvs valves we have kdr=0.52 mm hardcoded
            }

            if (double.IsNaN(kdr_local))
            {
                wrong_viscosity = false;

                return wrong_viscosity;
            }

            if (mu < 0)
            {
                wrong_viscosity = true;

                return wrong_viscosity;
            }

            if (Math.Abs(mu) <= double.Epsilon)
            {
                wrong_viscosity = false;

                return wrong_viscosity;
            }

            double a = Math.PI*d0_local*d0_local/4.0;
            double qm_max = 1.61*kdr_local*a*Math.Sqrt((p0 - pb)*rho);
            // The factor is 0.30 for the fixed diameter and 0.299 otherwise.
            double factor = double.IsNaN(d0) ? 0.30 : 0.299;  //ReynoldsRetest ist bei 295 falsch

            double qm_low = factor*qm_max;
            double re = GetRe(qm_low, mu, a);
            double kv = GetKv(re);
            double flow_area = GetFlowAreaLiquid(p0, pb, qm_low, rho, kdr_local, kv);

            // Viscosity counts as too high when 29.9 % (or 30 %) of the maximum flow would still
            // need more than 0.4 mm² over the seat area.
            if (flow_area - a > 0.4)
            {
                wrong_viscosity = true;
                too_high = true;
            }

            return wrong_viscosity;
        }

        /// <summary>
        /// True when the data is incomplete or needs no correction, or the area check passes. It
        /// returns false for invalid pressures or a failed check, which mirrors the early checks of
        /// FlowAreaLiquid.
        /// </summary>
        public static bool IsDischargeAreaCalcAvailable(double p0, double pb, double qm, double rho, double mu, double kdr)
        {
            if (!Utils.IsDoubleNumeric(qm))
                return true;

            if (!Utils.IsAllAreNumeric(mu, rho) ||
                Math.Abs(mu) <= double.Epsilon)
            {
                return true;
            }
            
            if (!Utils.IsAllAreNumeric(p0, pb, kdr) ||
                pb >= p0 ||
                mu < 0)
                    return false;

            // Erste Näherung: ideal, d.h. die kv wird üblischerweise 1.0 gesetzt, 
            double a = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, 1.0);
            double re = GetRe(qm, mu, a);
            double kv = GetKv(re);

            if (kv > KvHigh)
            {
                return true;
            }

            // Zweite Näherung: schlechtestmöglicher Fall, kv aus einem Wert ausserhalb der Gültigkeit von
            // "Re" bei der Reynoldszahl berechnen
            double aneedKvLow = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, KvLow);

            re = GetRe(qm, mu, aneedKvLow);
            kv = GetKv(re);

            // Dritte Näherung: Berücksichtigung der kv mit hinreichender Reynoldszahl
            double aneedKvHigh = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, kv);

            return !(PhysicalEntity.Epsilon < aneedKvHigh - aneedKvLow);
        }
    }
}
