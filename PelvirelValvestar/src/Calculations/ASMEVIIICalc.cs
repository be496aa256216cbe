/*
 * Sizes liquid relief valves with a volumetric flow formula and a viscosity correction: it gives
 * the capacity of a bore, the area needed for a flow, and checks on whether the correction has a
 * solution. GetRe and GetKv give the correction factor, and GetFlowAreaLiquid turns a flow and
 * factors into an area. Each public routine first works with Kv = 1, returns early when the
 * correction is negligible, then brackets the answer between Kv = 1 and Kv = 0.299 and bisects. No
 * state is shared beyond the two constants.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    public static class ASMEVIIICalc
    {
        #region ASME VIII

        /// <summary>
        /// Kv above this counts as 1, so callers return the uncorrected result and skip the search.
        /// </summary>
        private const double Kv_high = 0.995;
        /// <summary>
        /// Fraction of the uncorrected flow, or factor on the area, that sets the far end of the
        /// search bracket.
        /// </summary>
        private const double Kv_low = 0.299;

        #region Internal Members

        /// <summary>
        /// Reynolds number for ASME VIII liquid sizing. Returns NaN unless mu and A are positive.
        /// </summary>
        internal static double GetRe(double Q, double G, double mu, double A)
        {
            double result = double.NaN;
            // With NaN Q or G, or a non-positive mu or A, the result stays NaN, and GetKv then
            // also returns NaN.
            if (!double.IsNaN(Q) && !double.IsNaN(G) && mu > 0 && A > 0)
                result = Q * 2800 * G / (mu * Math.Sqrt(A));

            return result;
        }

        internal static double GetKv(double re)
        {
            double result = double.NaN;

            // Example: re = 10000 gives 0.9935 + 2.878/100 + 342.75/1e6 ≈ 1.0226, so Kv ≈ 0.978,
            // below Kv_high, and the correction applies.
            if (!double.IsNaN(re) && re > 0)
            {
                // Viscosity correction factor, capped at 1 so it never raises capacity.
                result = 1 / (0.9935 + 2.878 / Math.Pow(re, 0.5) + 342.75 / Math.Pow(re, 1.5));
                if (result > 1)
                    result = 1;
            }

            return result;
        }

        /// <summary>
        /// No guard here, so callers must ensure p0 &gt; pb. Area scales with 1/Kv: Kv = 0.5
        /// doubles the Kv = 1 area.
        /// </summary>
        internal static double GetFlowAreaLiquid(
            double p0,
            double pb,
            double Q,
            double G,
            double Kd,
            double Kw,
            double Kc,
            double Kv)
        {
            // Required area from flow Q, specific gravity G and the correction factors Kd, Kw, Kc
            // and Kv.
            double result = Q / (38 * Kd * Kw * Kc * Kv) * Math.Sqrt(G / (p0 - pb));

            return result;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Same bracket-and-bisect scheme as the mass-flow routine above, using the ASME volumetric
        /// formula.
        /// </summary>
        public static double FlowrateLiquid(double p0, double pb, double G, double mu, double Kd, double Kw, double Kc, double d0)
        {
            // Viscosity is left out of this check because NaN, infinite or zero mu is handled
            // below as "no correction".
            if (!Utils.IsAllAreNumeric(p0, pb, G, d0, Kd, Kw, Kc))
                return double.NaN;
            if (pb >= p0 || mu < 0 || G <= 0)
                return double.NaN;

            double result;
            // Bore area from diameter d0, the target the required area must match.
            double a = Math.PI * d0 * d0 / 4.0;
            // Uncorrected flow, the upper bound for the search. G <= 0 was already rejected, so
            // the square root is defined.
            double q_water = 38 * a * Kd * Kw * Kc / Math.Sqrt(G / (p0 - pb));

            if (double.IsNaN(mu) || double.IsInfinity(mu))
            {
                result = q_water;
                return result;
            }

            if (Math.Abs(mu) <= double.Epsilon)
            {
                result = q_water;
                return result;
            }

            // Reynolds number at the uncorrected flow. A high one gives Kv near 1 and ends the
            // calculation.
            double RE = GetRe(q_water, G, mu, a);
            double Kv = GetKv(RE);
            if (Kv > Kv_high)
            {
                result = q_water;
                return result;
            }

            // Lower flow bracket. Its Kv comes from its own, smaller Reynolds number, not from the
            // fixed 0.299.
            double q_water_low = Kv_low * q_water;
            RE = GetRe(q_water_low, G, mu, a);
            Kv = GetKv(RE);
            double a_low = GetFlowAreaLiquid(p0, pb, q_water_low, G, Kd, Kw, Kc, Kv);

            // Even 0.299 of the flow needs more than the bore area, so the viscosity is outside
            // the correction band.
            if (a_low - a > 0.00001)
            {
                result = double.NaN;
                return result;
            }

            double q_water_high = q_water;
            double q_water_low_ = q_water_low;

            // Required area rises with flow, and a lower Kv raises it further, so a single
            // crossing with the bore area is bisected.
            for (int count = 0; ; count++)
            {
                if (count >= 100)
                {
                    result = double.NaN;
                    break;
                }

                result = (q_water_low_ + q_water_high) / 2.0;
                RE = GetRe(result, G, mu, a);
                Kv = GetKv(RE);
                double a_ = GetFlowAreaLiquid(p0, pb, result, G, Kd, Kw, Kc, Kv);

                double da = a_ - a;
                if (Math.Abs(da) < 0.00001)
                    break;
                // A negative da means the trial flow needs less than the bore, so the true flow is
                // higher and the lower end moves up.
                if (da < 0)
                    q_water_low_ = result;
                else
                    q_water_high = result;

                // The bracket has collapsed with a large area error, so the result is NaN rather
                // than a false convergence.
                if (Math.Abs(q_water_high - q_water_low_) < 0.00001 && da > 1)
                {
                    result = double.NaN;
                    break;
                }
            }

            // Holds the converged flow, or NaN when the step limit or a collapsed bracket was hit.
            return result;
        }

        /// <summary>
        /// Bisection between the uncorrected area and the Kv = 0.299 area until the trial area
        /// reproduces itself.
        /// </summary>
        public static double FlowAreaLiquid(double p0, double pb, double Q, double G, double mu, double Kd, double Kw, double Kc)
        {
            if (double.IsNaN(p0) || double.IsNaN(pb) || double.IsNaN(Q) || double.IsNaN(G) || double.IsNaN(Kd) || double.IsNaN(Kw) || double.IsNaN(Kc))
                return double.NaN;
            if (pb >= p0 || mu < 0)
                return double.NaN;

            // Area at Kv = 1, the smallest possible area. It is returned as is when no viscosity
            // correction applies.
            var a = GetFlowAreaLiquid(p0, pb, Q, G, Kd, Kw, Kc, 1);

            if (double.IsNaN(mu) || double.IsInfinity(mu))
                return a;

            if (Math.Abs(mu) <= double.Epsilon)
                return a;

            // Reynolds number here uses the uncorrected area, the smallest area and so the highest
            // Reynolds number and Kv in the band.
            var re = GetRe(Q, G, mu, a);
            var kv = GetKv(re);
            if (kv > Kv_high)
                return a;

            // Largest trial area, at Kv = 0.299. It is then recomputed at its own Reynolds number
            // to test the bracket.
            var a_low = GetFlowAreaLiquid(p0, pb, Q, G, Kd, Kw, Kc, Kv_low);
            re = GetRe(Q, G, mu, a_low);
            kv = GetKv(re);
            var a_low_calc = GetFlowAreaLiquid(p0, pb, Q, G, Kd, Kw, Kc, kv);
            if (a_low_calc - a_low > 0.00001)
                return double.NaN;

            // Despite the names, a_low starts at the larger area and high at the smaller Kv = 1
            // area.
            var result = a_low;
            var high = a;

            for (int i = 0; ; i++)
            {
                if (i >= 100)
                {
                    result = double.NaN;
                    break;
                }

                result = (high + a_low) / 2.0;
                re = GetRe(Q, G, mu, result);
                kv = GetKv(re);
                var a_calc = GetFlowAreaLiquid(p0, pb, Q, G, Kd, Kw, Kc, kv);
                // A positive da means the trial is larger than needed, so the larger end (a_low)
                // moves down to it.
                var da = result - a_calc;
                if (Math.Abs(da) < 0.00001)
                    break;
                if (da < 0)
                    high = result;
                else
                    a_low = result;

                // Ends with NaN when the bracket narrows below 1e-5 without a self-consistent
                // area.
                if (Math.Abs(a_low - high) < 0.00001)
                {
                    result = double.NaN;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true for negative mu, or when the flow at the band edge still needs more than
        /// the bore area. too_high is set only in the second case, and mu_max is only ever set to
        /// NaN here.
        /// </summary>
        public static bool TestViscosityOutOfRange(
            double p0,
            double pb,
            double Q,
            double G,
            double mu,
            double d0,
            double Kd,
            double Kw,
            double Kc,
            out bool too_high,
            out double mu_max)
        {
            var result = false;
            too_high = false;
            mu_max = double.NaN;
            // Missing pressures, flow, gravity or factors, or pb >= p0, mean nothing can be
            // flagged, so the result is false.
            if (double.IsNaN(p0) ||
                double.IsNaN(pb) ||
                double.IsNaN(Q) ||
                double.IsNaN(G) ||
                double.IsNaN(Kw) ||
                double.IsNaN(Kc) ||
                pb >= p0)
                return result;
            if (double.IsNaN(mu) || double.IsInfinity(mu))
                return result;

            var D0 = d0;
            var KD = Kd;
            // With no bore, the fixed reference bore and Kd = 0.52 are used, and the band edge at
            // the Kv line becomes 0.30.
            if (double.IsNaN(d0))
            {
                // Reference bore used when no valve bore is given, together with a fixed Kd.
                D0 = 11.614173228346457;
                KD = 0.52;
            }

            if (double.IsNaN(KD))
                return result;
            if (mu < 0)
            {
                result = true;
                return result;
            }
            if (Math.Abs(mu) <= double.Epsilon)
                return result;

            var area = Math.PI * D0 * D0 / 4;

            // Uncorrected maximum flow through the bore, the same expression FlowrateLiquid starts
            // from.
            var q_max = 38 * area * KD * Kw * Kc / Math.Sqrt(G / (p0 - pb));
            var Kv = double.IsNaN(d0) ? 0.30 : Kv_low;
            var q = q_max * Kv;
            var re = GetRe(q, G, mu, area);
            var kv = GetKv(re);
            // Area needed for the band-edge flow at its own Kv. A larger area than the bore means
            // even the lowest correction cannot fit.
            var a_low = GetFlowAreaLiquid(p0, pb, q, G, KD, Kw, Kc, kv);
            // Flags the viscosity only when the area overshoots by more than 0.01.
            if (a_low - area > 1.0 / 100)
            {
                result = true;
                too_high = true;
            }

            return result;
        }

        /// <summary>
        /// Mirrors the bracket check in FlowAreaLiquid, but returns true for missing flow, gravity
        /// or viscosity and compares against PhysicalEntity.Epsilon instead of 1e-5.
        /// </summary>
        public static bool IsDischargeAreaCalcAvailable(double p0, double pb, double q, double g, double mu, double kd, double kw, double kc)
        {
            #region valid conditions

            if (!Utils.IsDoubleNumeric(q))
                return true;
            // A missing viscosity or gravity means no correction is needed, so the calculation is
            // treated as available.
            if (!Utils.IsAllAreNumeric(mu, g) || Math.Abs(mu) <= double.Epsilon)
                return true;
            if (!Utils.IsAllAreNumeric(p0, pb, q, kd, kw, kc))
                return false;
            if (pb >= p0 || mu < 0)
                return false;

            #endregion

            #region is available

            // Uncorrected area. A Kv above Kv_high here means no search is needed, so the area can
            // be found.
            var area = GetFlowAreaLiquid(p0, pb, q, g, kd, kw, kc, 1);
            var re = GetRe(q, g, mu, area);
            var kv = GetKv(re);
            if (kv > Kv_high)
                return true;

            // Self-consistency test of the Kv = 0.299 area, the same one FlowAreaLiquid uses to
            // return NaN.
            var a_low = GetFlowAreaLiquid(p0, pb, q, g, kd, kw, kc, Kv_low);
            re = GetRe(q, g, mu, a_low);
            kv = GetKv(re);
            var a_low_calc = GetFlowAreaLiquid(p0, pb, q, g, kd, kw, kc, kv);
            if (PhysicalEntity.Epsilon < a_low_calc - a_low)
                return false;

            #endregion

            // Reached when the lower bracket is consistent, so the bisection in FlowAreaLiquid has
            // a range to search.
            return true;
        }

        #endregion

        #endregion

    }
}
