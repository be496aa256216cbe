/*
 * Computes a pipe friction factor, lambda, from inner diameter and roughness; the inlet and outlet
 * zeta sums in this document use it for the pipe-length terms.
 */
using System;

namespace Pelvirel.Valvestar.Calculations
{
    /// <summary>Some calsulations about pipes</summary>
    public static class PipeCalc
    {
        /// <summary>Returns pipe lambda</summary>
        /// <param name="innerDiam_mm"></param>
        /// <param name="roughness"></param>
        public static double GetLambda(double innerDiam_mm, double roughness)
        {
            double l = double.NaN;
            if (!double.IsNaN(innerDiam_mm) && !double.IsNaN(roughness))
            {
                // For example, 100 mm and roughness 0.1 give log10(3710) ≈ 3.569 and lx ≈ 7.138,
                // so lambda ≈ 0.0196.
                double lx = 2.0 * Math.Log10((3.71 * innerDiam_mm) / roughness);
                l = 1.0 / (lx * lx);
            }
            return l;
        }
    }
}
