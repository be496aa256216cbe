using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    /// <summary>Calculation entities suitable for ISO 4126-xx calculations with inlet lines</summary>
    public static class ISO4126InletLine
    {
        /// <summary>
        /// Beta is the back pressure ratio pb/p0, both taken as absolute bar.
        /// </summary>
        static double GetBeta(Pressure p0, Pressure pb)
        {
            double result = pb["bar_a"] / p0["bar_a"];
            return result;
        }

        /// <summary>
        /// Alpha is the permitted inlet pressure drop as a fraction of absolute p0, so the pressure
        /// drop must be given in bar.
        /// </summary>
        static double GetAlpha(Pressure p0, double pdrop_bar)
        {
            double result = pdrop_bar / p0["bar_a"];
            return result;
        }

        static double GetC(Pressure p0, Pressure pb, double pdrop_bar, double k)
        {
            double alpha, beta;
            alpha = GetAlpha(p0, pdrop_bar);
            beta = GetBeta(p0, pb);
            return GetC(alpha, beta, k);
        }

        /// <summary>Coefficient C. If a is not valid (rounding error) returns NaN.</summary>
        /// <param name="a">Alpha</param>
        /// <param name="b">Beta</param>
        /// <param name="k"></param>
        /// <returns></returns>
        static double GetC(double a, double b, double k)
        {
            // C stays NaN whenever any input is NaN, alpha is 1 (which would divide by zero) or k
            // is 1 (which would make k/(k-1) infinite).
            double c = double.NaN;
            if (!double.IsNaN(a) && Math.Abs(a - 1.0) > double.Epsilon && !double.IsNaN(b) && !double.IsNaN(k) && Math.Abs(k - 1.0) > double.Epsilon)
            {
                // The back pressure is compared with the pressure left at the valve after the
                // inlet drop, since b/(1-a) equals pb/(p0-dp).
                double fraction = b / (1.0 - a);
                double pressRatio = Math.Pow(2.0 / (k + 1.0), k / (k - 1.0));

                // When the ratio is at or below the critical pressure ratio the flow is choked and
                // C no longer depends on it. For k=1.4 the critical ratio is about 0.528.
                if (fraction <= pressRatio)
                {
                    c = 2.0 * Math.Pow((k + 1.0) / 2.0, (k + 1.0) / (k - 1.0));
                }
                else
                {
                    // Subsonic branch. C rises steeply as the fraction approaches 1, where both
                    // powers become equal and the denominator goes to zero.
                    c = (k - 1.0) / (Math.Pow(fraction, 2.0 / k)
                        - Math.Pow(fraction, (k + 1.0) / k));
                }
            }
            return c;
        }

        /// <summary>Calculates min diameter for a given inlet line.
        /// With small zeta combinations diameters could be really large</summary>
        /// <param name="p0"></param>
        /// <param name="pb"></param>
        /// <param name="alpha"></param>
        /// <param name="d0"></param>
        /// <param name="pdrop_permitted"></param>
        /// <param name="zetaComponents"></param>
        /// <param name="le"></param>
        /// <param name="roughness"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public static Diameter GetMinimumDiameterGas(Pressure p0, Pressure pb, double alpha,
            Diameter d0, double pdrop_permitted, double zetaComponents, Length le, double roughness, double k)
        {
            // Without an equivalent length no resistance curve can be built, so the result is NaN
            // and no search is run.
            if (le.IsNaN) { return new Diameter(double.NaN, LengthUnit.mm); }
            // INI: start values and increment of the diameter
            double diamStartUpper = 10000.0;
            double diamSolution = -1.0;
            double diamLower = 0.0;
            double diamUpper = diamStartUpper;
            double precision = 0.00001;
            double minusDeltaZeta = 1.0;
            double plusDeltaZetaPerm = 0.0;
            double lambda;
            int outerIterations = 0;
            // The outer loop doubles the upper bound from 20000 mm while the bisection never moves
            // it. It stops once the solution lies below the bound or after 1000 doublings.
            while (Utils.IsEquals(diamUpper, diamStartUpper) && outerIterations < 1000)
            {
                outerIterations++;
                diamStartUpper *= 2.0;
                diamUpper = diamStartUpper;
                diamLower = 0.0;
                int iterations = 1000;
                int innerIterations = 0;
                // The tolerances carry over between outer passes. If the previous pass already
                // converged, a later pass does no bisection and leaves the bound unchanged.
                while (Math.Abs(minusDeltaZeta - plusDeltaZetaPerm) > precision && innerIterations < iterations)
                {
                    innerIterations++;
                    diamSolution = (diamUpper + diamLower) / 2.0;

                    lambda = PipeCalc.GetLambda(diamSolution, roughness);

                    minusDeltaZeta = ISO4126InletLine.GetPermitedZetaGas(p0, pb, pdrop_permitted,
                        alpha, diamSolution, d0, k);
                    // Line resistance is lambda times length over diameter plus the fittings. Both
                    // lengths are in mm, so the ratio has no unit.
                    plusDeltaZetaPerm = le["mm"] * lambda / diamSolution + zetaComponents;

                    // If the actual resistance is larger than the permitted one the pipe is too
                    // small and the lower bound is raised. Otherwise the upper bound is lowered.
                    if (minusDeltaZeta < plusDeltaZetaPerm)
                    {
                        diamLower = diamSolution;
                    }
                    else
                    {
                        diamUpper = diamSolution;
                    }
                }
            }
            // A value of -1 means no bisection step ever ran, and it is reported as NaN.
            if (diamSolution < 0.0) { diamSolution = double.NaN; }
            return new Diameter(diamSolution, LengthUnit.mm);
        }

        /// <summary>Gets minimal diameter for a given inlet line.
        /// With small zeta combinations diameters could be really large</summary>
        /// <param name="p0"></param>
        /// <param name="pb"></param>
        /// <param name="alpha"></param>
        /// <param name="d0"></param>
        /// <param name="pdrop_permitted"></param>
        /// <param name="zetaComponents"></param>
        /// <param name="le"></param>
        /// <param name="roughness"></param>
        /// <param name="dens"></param>
        /// <param name="H"></param>
        /// <returns></returns>
        public static Diameter GetMinimumDiameterLiquid(Pressure p0, Pressure pb, double alpha,
            Diameter d0, double pdrop_permitted, double zetaComponents, Length le, double roughness, Density dens, Length H)
        {
            // Without an equivalent length the result is NaN. The search is the same as for gas,
            // but it uses the liquid permitted zeta.
            if (le.IsNaN) { return new Diameter(double.NaN, LengthUnit.mm); }
            // INI: start values and increment of the diameter
            double diamStartUpper = 10000.0;
            double diamSolution = -1.0;
            double diamLower = 0.0;
            double diamUpper = diamStartUpper;
            double precision = 0.00001;
            double minusDeltaZeta = 1.0;
            double plusDeltaZetaPerm = 0.0;
            double lambda;
            int outerIterations = 0;
            // The upper bound is doubled from 20000 mm until a solution falls below it, with at
            // most 1000 passes of 1000 bisection steps each.
            while (Utils.IsEquals(diamUpper, diamStartUpper) && outerIterations < 1000)
            {
                outerIterations++;
                diamStartUpper *= 2.0;
                diamUpper = diamStartUpper;
                diamLower = 0.0;
                int iterations = 1000;
                int innerIterations = 0;
                while (Math.Abs(minusDeltaZeta - plusDeltaZetaPerm) > precision && innerIterations < iterations)
                {
                    innerIterations++;
                    diamSolution = (diamUpper + diamLower) / 2.0;

                    lambda = PipeCalc.GetLambda(diamSolution, roughness);

                    minusDeltaZeta = ISO4126InletLine.GetPermitedZetaLiquid(p0, pb, pdrop_permitted,
                        alpha, diamSolution, d0, dens, H);
                    plusDeltaZetaPerm = le["mm"] * lambda / diamSolution + zetaComponents;

                    // A resistance above the permitted value raises the lower diameter bound.
                    // Otherwise the upper bound is lowered.
                    if (minusDeltaZeta < plusDeltaZetaPerm)
                    {
                        diamLower = diamSolution;
                    }
                    else
                    {
                        diamUpper = diamSolution;
                    }
                }
            }
            // -1 marks a search that never ran and is turned into NaN.
            if (diamSolution < 0.0) { diamSolution = double.NaN; }
            return new Diameter(diamSolution, LengthUnit.mm);
        }

        /// <summary>Calculates max allowed zeta from valve to inlet point into pipe.
        /// Uses mm also for additional length.
        /// No further checks on consistency of values!</summary>
        /// <param name="p0">Relieving pressure</param>
        /// <param name="pb">Backpressure</param>
        /// <param name="pdropPerm_bar"></param>
        /// <param name="alpha">Restriction factor (SV to be used)</param>
        /// <param name="de_mm"></param>
        /// <param name="d0"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public static double GetPermitedZetaGas(Pressure p0, Pressure pb, double pdropPerm_bar, double alpha,
            double de_mm, Diameter d0, double k)
        {
            // C uses the permitted drop, while the area ratio uses the restriction factor passed
            // in as alpha. The two alphas are different quantities.
            double c = ISO4126InletLine.GetC(p0, pb, pdropPerm_bar, k);
            double alpha_calc = ISO4126InletLine.GetAlpha(p0, pdropPerm_bar);   // has to be permitted alpha in calculation
            // The area ratio is 0.9 times the inlet bore area over alpha times the seat area. It
            // enters squared, so doubling de gives 16 times the permitted zeta.
            double mdp = 1.0 / k * (c * Math.Pow((0.9 * Math.PI * de_mm * de_mm / 4.0) / (alpha * d0.GetArea()["mm2"]), 2.0) - 1.0)
                * alpha_calc * (1.0 + 3.0 * alpha_calc / 2.0 + 2.0 * alpha_calc * alpha_calc);
            return mdp;
        }


        /// <summary>Calculates max allowed zeta from valve to inlet point into pipe</summary>
        /// <param name="p0">Relieving pressure</param>
        /// <param name="pb">Backpressure</param>
        /// <param name="pdropPerm_bar"></param>
        /// <param name="alpha">Restriction factor (SV to be used)</param>
        /// <param name="de_mm"></param>
        /// <param name="d0"></param>
        /// <param name="rho"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        public static double GetPermitedZetaLiquid(Pressure p0, Pressure pb, double pdropPerm_bar, double alpha,
            double de_mm, Diameter d0, Density rho, Length h)
        {
            // Only the area ratio and the permitted drop affect the result here. pb, density and
            // height are accepted but not used.
            double alpha_calc = ISO4126InletLine.GetAlpha(p0, pdropPerm_bar);
            double mdp = alpha_calc / (1.0 - alpha_calc) * Math.Pow((0.9 * Math.PI * de_mm * de_mm / 4.0) / (alpha * d0.GetArea()["mm2"]), 2.0);
            return mdp;
        }


        /// <summary>Calculates inlet line pressure drop from zeta-value with given lime sizing data. Iterativ</summary>
        /// <param name="p0"></param>
        /// <param name="pb"></param>
        /// <param name="zeta"></param>
        /// <param name="alpha"></param>
        /// <param name="de_mm"></param>
        /// <param name="d0"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public static PressureA GetPyGas(Pressure p0, Pressure pb, double zeta, double alpha, double de_mm, Diameter d0, double k)
        {
            // With a NaN restriction factor or zeta the result is a default PressureA and no
            // search is run.
            if (double.IsNaN(alpha) || double.IsNaN(zeta)) { return new PressureA(); }

            double min = 0.0;
            double xOld = min;
            double max = 1.0;
            double xOldOld = max;
            double x = (min + max) / 2.0;
            double fraction, Fguess, Fcalc, F;
            while (true)
            {
                // The back pressure ratio does not change inside the loop. Only the guessed drop
                // ratio x moves.
                fraction = GetBeta(p0, pb);
                Fguess = GetC(x, fraction, k);
                // If C is NaN or not positive for this x, the drop ratio is treated as too large
                // and the upper bound is pulled down.
                if (Fguess > 0.0)
                {
                    Fcalc = 1.0 / k * (Fguess * Math.Pow((0.9 * Math.PI * de_mm * de_mm / 4.0) / (alpha * d0.GetArea()["mm2"]), 2.0) - 1.0)
                        * x * (1 + 3.0 * x / 2.0 + 2.0 * x * x);
                    F = zeta - Fcalc;

                    // The search ends when the calculated zeta is within 0.001 of the given one. A
                    // positive difference means x is too small.
                    if (Math.Abs(F) < 0.001) { break; }
                    else if (F > 0.0) { min = x; }
                    else { max = x; }
                }
                else { max = x; }


                // Without convergence x becomes NaN. This happens when the bracket collapses or x
                // repeats a previous value, and the result is then NaN too.
                if (max < 0.000001 || max > 99.999999 ||
                    Utils.IsEquals(x, xOld) || Utils.IsEquals(x, xOldOld) ||
                    Math.Abs(max - min) < 0.000000001) { x = double.NaN; break; }

                x = (min + max) / 2.0;
            }

            // The result is the pressure at the valve, p0 less the drop, in absolute bar. For
            // example, p0 = 10 bar_a and x = 0.03 give 9.7 bar_a.
            double pres_value = p0["bar_a"] * (1.0 - x);
            return new PressureA(pres_value, "bar");
        }

        /// <summary>Calculates inlet line pressure drop from zeta-value with given lime sizing data. Analytic</summary>
        /// <param name="p0"></param>
        /// <param name="pb"></param>
        /// <param name="zeta"></param>
        /// <param name="alpha"></param>
        /// <param name="de_mm"></param>
        /// <param name="d0"></param>
        /// <param name="rho"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        public static PressureA GetPyLiquid(Pressure p0, Pressure pb, double zeta, double alpha, double de_mm, Diameter d0, Density rho, Length h)
        {
            // K is zeta divided by the squared area ratio. Y = K/(1+K) is the drop fraction, which
            // stays below 1 for any non-negative zeta.
            double _K = zeta / Math.Pow((0.9 * Math.PI * de_mm * de_mm / 4.0) / (alpha * d0.GetArea()["mm2"]), 2.0);
            double _Y = _K / (1 + _K);

            // Closed form with no iteration. pb, density and height do not affect the result.
            PressureA result = new PressureA(p0["bar_a"] * (1 - _Y), PressureAUnit.bar);
            return result;
        }
    }
}
