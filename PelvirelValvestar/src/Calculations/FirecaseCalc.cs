/*
 * Computes fire-case relief loads. Wetted vessels get a mass flow from heat input c·F·Awet^0.82
 * over vaporisation heat Hvap, with c = 21000 when drainage is true, else 34500. Unwetted vessels
 * get a gas mass flow or a discharge area from Aexp, P1 and wall temperature Tw.
 */
using System;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    internal static class FirecaseCalc
    {
        #region Wetted

        internal static double CalculateWettedMassflow(double F, double Awet, double Hvap, bool drainage)
        {
            double result;
            if (drainage)
                result = 21000 * F * Math.Pow(Awet, 0.82);
            else
                result = 34500 * F * Math.Pow(Awet, 0.82);
            var massflow = result / Hvap;
            return massflow;
        }

        #endregion

        #region Unwetted

        internal static double CalculateUnwettedMassflow(double Aexp, double P1, double Tw, double Pn, double Tn, double M)
        {
            // Evaluates as (P1/Pn)·Tn, the value subtracted from Tw.
            var p1_corr = P1/Pn*Tn;
            var massflow = 0.1406*Math.Sqrt(M*P1)*(Aexp* (Math.Pow(Tw-p1_corr, 1.25)/Math.Pow(p1_corr, 1.1506)));
            return massflow;
        }

        internal static double CalculateUnwettedFlowArea(double Aexp, double P1, double Kd, double Tw, double Pn, double Tn, double k, double Fmin)
        {
            var p1_corr = P1 / Pn*Tn;
            double kv;
            // For k ≤ 1 the exponent (k+1)/(k−1) is undefined or negative, so a fixed 315 is used.
            if (k > 1)
                kv = 520*Math.Sqrt(k*Math.Pow(2.0/(k + 1), (k + 1)/(k - 1)));
            else
                kv = 315;
            var F = 0.1406/(kv*Kd)*(Math.Pow(Tw-p1_corr, 1.25)/Math.Pow(p1_corr, 0.6506));
            // F is floored at Fmin.
            if (F < Fmin)
                F = Fmin;
            var flowArea = F*Aexp/Math.Sqrt(P1);
            return flowArea;
        }

        internal static double CalculateUnwettedFlowAreaFixedF(double Aexp, double P1)
        {
            var flowArea = 0.045 * Aexp / Math.Sqrt(P1);
            return flowArea;
        }

        #endregion
    }
}
