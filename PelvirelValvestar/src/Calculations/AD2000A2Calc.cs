/*
 * Sizes a liquid relief valve with a viscosity correction: capacity is kdr·A·√((p0−pb)·ρ)/0.6211,
 * scaled by a factor Kv that ISO4126Calc derives from the Reynolds number. Kv depends on the flow
 * and area being solved for. So MassflowLiquid and FlowAreaLiquid first take the uncorrected value
 * and accept it when Kv exceeds Kv_high. Otherwise they bisect between the Kv_low end and the
 * uncorrected value. The two public checks repeat that bracketing test so callers learn beforehand
 * whether a solve can succeed.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    public static class AD2000A2Calc
    {
        #region AD2000-A2

        /// <summary>
        /// Kv above Kv_high counts as no correction; Kv_low scales the uncorrected result to give
        /// the other end of the bisection bracket.
        /// </summary>
        private const double Kv_high = 0.995;
        private const double Kv_low = 0.299;

        #region Internal Members

        internal static double GetRe(double qm, double mu, double a)
        {
            return ISO4126Calc.GetRe(qm, mu, a);
        }

        internal static double GetKv(double re)
        {
            return ISO4126Calc.GetKv(re);
        }

        /// <summary>
        /// Inverse of the capacity formula, so area goes as 1/kv: kv = 1 returns exactly the area
        /// whose uncorrected flow is qm, and kv = 0.5 doubles it.
        /// </summary>
        internal static double GetFlowAreaLiquid(double p0, double pb, double qm, double rho, double kdr, double kv)
        {
            var result = 0.6211 * qm / (kdr * kv * Math.Sqrt((p0 - pb) * rho));
            return result;
        }       

        /// <summary>
        /// Gets the discharge coefficient for this valve, pressures and lift, then sizes through
        /// the valve's d0.
        /// </summary>
        internal static double MassflowLiquid(double p0, double pb, double rho, double mu, ValveData valve, double lift_mm, bool is_api)
        {
            if (double.IsNaN(p0) || double.IsNaN(pb) || pb >= p0 || valve == null)
                return double.NaN;

            var kdr = ValveCalc.GetAlpha(valve, p0, pb, lift_mm, true, is_api);
            var result = MassflowLiquid(p0, pb, rho, mu, kdr, valve.d0);
            return result;
        }

        #endregion

        #region Public Members

        public static double MassflowLiquid(double p0, double pb, double rho, double mu, double kdr, double d0)
        {
            if (double.IsNaN(p0) || double.IsNaN(pb) || double.IsNaN(rho) || double.IsNaN(d0) || double.IsNaN(kdr))
                return double.NaN;
            if (pb >= p0 || mu < 0)
                return double.NaN;

            double result;
            double a = Math.PI * d0 * d0 / 4.0;

            // Uncorrected capacity is the upper end of the search, since any Kv up to Kv_high only
            // lowers flow; no usable viscosity returns it unchanged.
            double qm = kdr * a * Math.Sqrt((p0 - pb) * rho) / 0.6211;

            if (double.IsNaN(mu) || double.IsInfinity(mu))
            {
                result = qm;
                return result;
            }

            if (Math.Abs(mu) <= double.Epsilon)
            {
                result = qm;
                return result;
            }

            double RE = GetRe(qm, mu, a);
            double Kv = GetKv(RE);
            if (Kv > Kv_high)
            {
                result = qm;
                return result;
            }

            // Lower bracket: the area Kv_low·qm needs at its own Kv may exceed the real area by at
            // most 1e-5, else no flow in range fits and NaN is returned.
            double qm_low = Kv_low * qm;
            RE = GetRe(qm_low, mu, a);
            Kv = GetKv(RE);
            double a_low = GetFlowAreaLiquid(p0, pb, qm_low, rho, kdr, Kv);

            if (a_low - a > 0.00001)
            {
                result = double.NaN;
                return result;
            }

            double qm_high = qm;
            double qm_low_ = qm_low;

            for (int count = 0; ; count++)
            {
                if (count >= 100)
                {
                    result = double.NaN;
                    break;
                }

                // A midpoint needing less area than the real one (da < 0) means more flow fits, so
                // the lower bound rises; e.g. a = 100, needed 98 sets qm_low_ to the midpoint.
                result = (qm_low_ + qm_high) / 2.0;
                RE = GetRe(result, mu, a);
                Kv = GetKv(RE);
                double a_ = GetFlowAreaLiquid(p0, pb, result, rho, kdr, Kv);

                double da = a_ - a;
                if (Math.Abs(da) < 0.00001)
                    break;
                if (da < 0)
                    qm_low_ = result;
                else
                    qm_high = result;

                // A collapsed bracket whose needed area still exceeds the real one by over 1 gives
                // NaN, as do 100 steps without convergence.
                if (Math.Abs(qm_high - qm_low_) < 0.00001 && da > 1)
                {
                    result = double.NaN;
                    break;
                }
            }

            return result;
        }

        public static double FlowAreaLiquid(double p0, double pb, double qm, double rho, double mu, double kdr)
        {
            if (double.IsNaN(p0) || double.IsNaN(pb) || double.IsNaN(qm) || double.IsNaN(rho) || double.IsNaN(kdr))
                return double.NaN;
            if (pb >= p0 || mu < 0)
                return double.NaN;

            var a = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, 1);

            if (double.IsNaN(mu) || double.IsInfinity(mu))
                return a;

            if (Math.Abs(mu) <= double.Epsilon)
                return a;

            var re = GetRe(qm, mu, a);
            var kv = GetKv(re);
            if (kv > Kv_high)
                return a;

            // Lower bracket is the area with Kv fixed at Kv_low; if its real Kv demands more than
            // 1e-5 extra area, no solution lies in range.
            var a_low = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, Kv_low);
            re = GetRe(qm, mu, a_low);
            kv = GetKv(re);
            var a_low_calc = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, kv);
            if (a_low_calc - a_low > 0.00001)
                return double.NaN;

            var result = a_low;
            var high = a;

            for (int i = 0; ; i++)
            {
                if (i >= 100)
                {
                    result = double.NaN;
                    break;
                }

                // The residual is the guess minus the area its Kv demands. It is non-negative at
                // a_low (pre-check) and negative at the Kv = 1 area, where kv ≤ Kv_high makes the
                // demand a/kv exceed it. A negative residual therefore puts the root below the
                // guess.
                result = (high + a_low) / 2.0;
                re = GetRe(qm, mu, result);
                kv = GetKv(re);
                var a_calc = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, kv);
                var da = result - a_calc;
                if (Math.Abs(da) < 0.00001)
                    break;
                if (da < 0)
                    high = result;
                else
                    a_low = result;

                if (Math.Abs(a_low - high) < 0.00001)
                {
                    result = double.NaN;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Predicts whether FlowAreaLiquid's bracket check passes: missing qm or missing or zero
        /// viscosity count as available, other bad input as not; tolerance here is
        /// PhysicalEntity.Epsilon.
        /// </summary>
        public static bool IsDischargeAreaCalcAvailable(double p0, double pb, double qm, double rho, double mu, double kdr)
        {
            #region valid conditions

            if (!Utils.IsDoubleNumeric(qm))
                return true;
            if (!Utils.IsDoubleNumeric(mu) || Math.Abs(mu) <= double.Epsilon)
                return true;
            if (!Utils.IsAllAreNumeric(p0, pb, qm, rho, kdr))
                return false;
            if (pb >= p0 || mu < 0)
                return false;

            #endregion

            #region is available

            var area = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, 1);
            var re = GetRe(qm, mu, area);
            var kv = GetKv(re);
            if (kv > Kv_high)
                return true;

            var a_low = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, Kv_low);
            re = GetRe(qm, mu, a_low);
            kv = GetKv(re);
            var a_low_calc = GetFlowAreaLiquid(p0, pb, qm, rho, kdr, kv);
            if (PhysicalEntity.Epsilon < a_low_calc - a_low)
                return false;

            #endregion

            return true;
        }

        /// <summary>
        /// Sets too_high when Kv_low times the uncorrected capacity through d0 still needs over 0.4
        /// more area than d0 gives; negative viscosity returns true with too_high false.
        /// </summary>
        public static bool TestViscosityOutOfRange(
            double p0,
            double pb,
            double qm_req,
            double rho,
            double mu,
            double d0,
            double kdr,
            out bool too_high,
            out double mu_max)
        {
            var result = false;
            too_high = false;
            mu_max = double.NaN;
            if (double.IsNaN(p0) ||
                double.IsNaN(pb) ||
                double.IsNaN(qm_req) ||
                double.IsNaN(rho) ||
                pb >= p0)
                return false;
            if (double.IsNaN(mu) || double.IsInfinity(mu))
                return false;

            var D0 = d0;
            var KD = kdr;
            // Without d0, fixed D0 and KD are used, and below a Kv of 0.30 replaces Kv_low.
            if (double.IsNaN(d0))
            {
                D0 = 295;
                KD = 0.52;
            }

            if (double.IsNaN(KD))
                return result;
            if (mu < 0)
                return true;
            if (Math.Abs(mu) <= double.Epsilon)
                return false;

            var area = Math.PI * D0 * D0 / 4;

            #region From ISO
            var qm_max = KD * area * Math.Sqrt((p0 - pb) * rho) / 0.6211;
            #endregion

            var Kv = double.IsNaN(d0) ? 0.30 : Kv_low;
            var qm = qm_max * Kv;
            var re = GetRe(qm, mu, area);
            var kv = GetKv(re);
            var a_low = GetFlowAreaLiquid(p0, pb, qm, rho, KD, kv);
            if (a_low - area > 0.4)
            {
                result = true;
                too_high = true;
            }
            return result;
        }

        #endregion

        #endregion
    }
}
