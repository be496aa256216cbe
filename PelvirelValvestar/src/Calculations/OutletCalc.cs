using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    #region OutletLine stuff

    [Serializable]
    internal struct PipeData
    {
        /// <summary>
        /// The diameter is in mm and the length in m, so the length is multiplied by 1000 before
        /// lambda·L/d is formed.
        /// </summary>
        internal double _innerDiam, _length, _roughness, _zetaComps;

        internal PipeData(double innerDiam_mm, double length_m, double roughness, double zetaComps)
        {
            _innerDiam = innerDiam_mm;
            _length = length_m;
            _roughness = roughness;
            _zetaComps = zetaComps;
        }
    }

    [Serializable]
    internal class OutletCalc
    {
        /// <summary>Calculates zeta for an outlet line without valve. Assumes all measures conform</summary>
        /// <param name="pipes">Pipe data layout in order from valve to outlet. First diameter is used for calculations. First pipe is fixed at 100% cross section.</param>
        /// <param name="count">Number of valid items in pipes array</param>
        /// <param name="zetasComplete">Can be null. If supplied, array needs to be assigned for all pipes. Contains complete zeta with factor of smaller pipes sections</param>
        /// <param name="zetasFittings">Can be null. If supplied, array needs to be assigned for all pipes. Contains zeta for fittings (elbows etc..).</param>
        /// <param name="pipeZetaFactors">Can be null. If supplied, array needs to be assigned for all pipes. Contains zeta reduction factor of pipe sections</param>
        /// <returns>Zeta sum. NaN on error</returns>
        internal static double GetZeta(PipeData[] pipes, int count, double[] zetasComplete, double[] zetasFittings, double[] pipeZetaFactors)
        {
            // Any null or short array makes the result NaN. A count of 0 passes this check and
            // returns a zeta of 0.
            if (pipes == null || count < 0 || pipes.Length < count ||
                (zetasComplete != null && zetasComplete.Length < count) ||
                (zetasFittings != null && zetasFittings.Length < count) ||
                (pipeZetaFactors != null && pipeZetaFactors.Length < count))
            { return double.NaN; }

            double totalZeta = 0.0;
            if (1 == count)
            {
                // Only discharge pipe
                double lambda = PipeCalc.GetLambda(pipes[0]._innerDiam, pipes[0]._roughness);
                // Pipe zeta is the fittings plus lambda times L/d, with L converted from m to mm.
                double compZeta = (pipes[0]._zetaComps) + lambda * (pipes[0]._length * 1000.0) / pipes[0]._innerDiam;
                if (zetasComplete != null) { zetasComplete[0] = compZeta; }
                if (zetasFittings != null) { zetasFittings[0] = pipes[0]._zetaComps; }
                if (pipeZetaFactors != null) { pipeZetaFactors[0] = 1.0; }
                totalZeta = compZeta;
            }
            else if (count > 1)
            {
                double valveDiam_mm = pipes[0]._innerDiam;

                for (int i = 0; i < count; i++)
                {
                    double lambda = PipeCalc.GetLambda(pipes[i]._innerDiam, pipes[i]._roughness);
                    double compZeta = (pipes[i]._zetaComps) + lambda * (pipes[i]._length * 1000.0) / pipes[i]._innerDiam;
                    double compFitting = pipes[i]._zetaComps;
                    if (i > 0)
                    {
                        // Reduction of zeta due to smaller pipe following
                        double reductionFactor = Math.Pow(valveDiam_mm / pipes[i]._innerDiam, 4.0);
                        if (pipeZetaFactors != null) { pipeZetaFactors[i] = reductionFactor; }
                        compZeta *= reductionFactor;
                        compFitting *= reductionFactor;
                    }

                    if (zetasComplete != null) { zetasComplete[i] = compZeta; }
                    if (zetasFittings != null) { zetasFittings[i] = compFitting; }
                    totalZeta += compZeta;
                }
                // The first pipe is always the reference and is given a factor of exactly 1.
                if (pipeZetaFactors != null) { pipeZetaFactors[0] = 1.0; }
            }
            return totalZeta;
        }

        /// <summary>Calculates max allowed pipe length ins mm taking into account previous pipes.
        /// Assumes valid data.
        /// To simulate smaller inner diameter first pipe</summary>
        /// <param name="pipes">Pipe data array. All input array must be at least as large as count</param>
        /// <param name="count">Number of valid items in pipes array</param>
        /// <param name="zetaPerm">Permitted zeta including all downstream pipes</param>
        /// <param name="pipeIndex">Inner diameter of first pipe has to use valve diameter</param>
        /// <param name="pipeInnerDiam">Simulated inner diameter. Set to NaN to avoid this</param>
        /// <returns></returns>
        internal static double GetMaxPipeLength(PipeData[] pipes, int count, int pipeIndex, double zetaPerm, double pipeInnerDiam)
        {
            // The index is checked against the array length, not against count. With an empty
            // array any non-negative index passes this check.
            if (pipes == null || count < 0 || pipes.Length < count || pipeIndex < 0 || (pipes.Length > 0 && pipeIndex >= pipes.Length) || double.IsNaN(zetaPerm))
            { return double.NaN; }
            double lMax = double.NaN;
            double zetaUsed = 0.0;
            if (count > 1)
            {
                if (!double.IsNaN(pipeInnerDiam))
                {
                    // A simulated diameter must lie strictly between the diameters of its
                    // neighbours, or the result is NaN.
                    if ((pipeIndex > 0 && pipes[pipeIndex - 1]._innerDiam >= pipeInnerDiam) ||
                        (pipeIndex < count - 1 && pipes[pipeIndex + 1]._innerDiam <= pipeInnerDiam))
                    { return double.NaN; }
                }

                double valveDiam_mm = pipes[0]._innerDiam;
                for (int i = 0; i < count; i++)
                {
                    // The pipe being sized is left out, so its own share is the zeta still left
                    // over.
                    if (i == pipeIndex) { continue; }
                    double lambda = PipeCalc.GetLambda(pipes[i]._innerDiam, pipes[i]._roughness);
                    double baseZeta = (lambda * (pipes[i]._length * 1000.0)) / pipes[i]._innerDiam;
                    baseZeta += pipes[i]._zetaComps;

                    if (i > 0)
                    {
                        // Reduction of zeta due to smaller pipe following
                        baseZeta *= Math.Pow(valveDiam_mm / pipes[i]._innerDiam, 4.0);
                    }
                    zetaUsed += baseZeta;
                }
                // If the other pipes already use more than the permitted zeta, no length fits and
                // the result is NaN.
                if (zetaUsed > zetaPerm) { lMax = double.NaN; }
                else
                {
                    lMax = GetPipePermLength(pipes[pipeIndex], (zetaPerm - zetaUsed), valveDiam_mm, pipeInnerDiam);
                }
            }
            else if (1 == count)
            {
                lMax = GetPipePermLength(pipes[0], zetaPerm, double.NaN, pipeInnerDiam);
            }

            return lMax;
        }

        static double GetPipePermLength(PipeData pipe, double zeta, double d1, double pipeInnerDiam)
        {
            double diam = double.IsNaN(pipeInnerDiam) ? pipe._innerDiam : pipeInnerDiam;
            // Turning the leftover zeta back into this pipe's own scale reverses the (d1/d)^4
            // reduction. A single pipe passes NaN for d1 and uses a factor of 1.
            double pressureReductionFactor = double.IsNaN(d1) ? 1.0 : Math.Pow(diam / d1, 4.0);
            double zetaComponents = pipe._zetaComps;
            // Lambda is always taken from the real bore, even when a simulated diameter is set.
            double lambda = PipeCalc.GetLambda(pipe._innerDiam, pipe._roughness);
            // The length is in m, because diameter over lambda gives mm and dividing by 1000 gives
            // m.
            double l = (zeta * pressureReductionFactor - zetaComponents) * diam / (1000.0 * lambda);
            // Lengths below 1 mm, including negative ones when the fittings alone exceed the
            // budget, become 0. All others are rounded down to whole cm, so the limit is never
            // exceeded.
            if (l < 0.001) { l = 0.0; }
            else { l = Math.Floor(l * 100.0) / 100.0; }

            return l;
        }
        #endregion

        [Serializable]
        internal class Info
        {
            internal bool _result;
            internal bool _isLiquid;
            internal bool _isCriticalFlow;

            internal void Reset()
            {
                _result = false;
                _isLiquid = false;
                _isCriticalFlow = false;
            }
        }

        #region Pressure at outlet pipe entrance calculation
        /// <summary>Calculates back pressure - ISO 4126 gas.
        /// Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="p0">Relieving pressure</param>
        /// <param name="pu">Ambient pressure</param>
        /// <param name="valve">Valve data</param>
        /// <param name="zeta">Valve zeta</param>
        /// <param name="da_mm">Valve outlet inner diameter</param>
        /// <param name="k">Kappa to use</param>
        /// <param name="lift_mm">Lift valve zeta</param>
        /// <param name="is_api">If true API, if false EN or else</param>
        /// <param name="cinfo">Will be filled with calculation info if not null</param>
        /// <returns></returns>
        internal static double BackpressGasDINISO(double p0, double pu, ValveData valve, double zeta, double da_mm, double k, double lift_mm, bool is_api, OutletCalc.Info cinfo)
        {
            // The info is cleared first, so every early NaN return reports failure.
            if (cinfo != null) { cinfo._result = false; cinfo._isLiquid = false; cinfo._isCriticalFlow = false; }

            if (double.IsNaN(p0) || double.IsNaN(pu) || valve == null || double.IsNaN(zeta) || double.IsNaN(da_mm) || double.IsNaN(k))
            {
                return double.NaN;
            }
            // k of 1 would divide by zero in the critical ratio exponent. A seat bore larger than
            // the outlet bore or pu at or above p0 is not allowed.
            if (pu >= p0 || double.IsNaN(valve.d0) || valve.d0 > da_mm || Math.Abs(k - 1.0) <= double.Epsilon)
            {
                return double.NaN;
            }

            // INI
            double xmax = p0;                               // iteration min limit (p0 down to critical flow pressure - for subsonic only)
            // If the valve gives a maximum pa0/p0 ratio, it caps the search below p0.
            double maxPa0P0 = ValveCalc.GetMaxPa0P0(valve, false, is_api);
            if (!double.IsNaN(maxPa0P0)) { xmax = p0 * maxPa0P0; }
            double xmin = pu;                               // iteration max limit (atmosphere)
            int iterCount = 0;                              // not to loop
            int iterLimit = 100;                            //  "
            double precision = 0.00001;                     // sufficiently accurate
            double x = (xmin + xmax) / 2.0;

            while (Math.Abs(xmax - xmin) > precision)
            {
                if (iterCount >= iterLimit) { x = double.NaN; break; }

                double alpha = ValveCalc.GetAlpha(valve, p0, x, lift_mm, false, is_api);
                if (double.IsNaN(alpha)) { x = double.NaN; break; }

                // This is the critical-flow pressure at the outlet entrance. If it exceeds ambient
                // pressure the outlet is choked and it replaces pu as the downstream pressure.
                double p0CritToPu = p0 * Math.Pow(2.0 / (k + 1), k / (k - 1.0)) * (alpha / 0.9) * (valve.d0 * valve.d0) / (da_mm * da_mm);
                double px = pu;
                if (p0CritToPu > pu)
                {
                    if (cinfo != null) { cinfo._isCriticalFlow = true; }
                    px = p0CritToPu;
                }

                // The back pressure x is balanced against the outlet zeta. fx grows with x, so a
                // negative fx moves the lower bound up.
                double fx = ((x - px) / (p0 - x) - zeta * Math.Pow(alpha / 0.9 * (valve.d0 * valve.d0) / (da_mm * da_mm), 2.0));
                if (Math.Abs(fx) < precision) { break; }

                if (fx < 0.0) { xmin = x; }
                else { xmax = x; }
                x = (xmin + xmax) / 2.0;
                iterCount++;
            }

            // Only a finite x counts as success. NaN marks too many iterations or a NaN alpha.
            if (cinfo != null && !double.IsNaN(x) && !double.IsInfinity(x)) { cinfo._result = true; }
            return x;
        }

        /// <summary>Calculates back pressure - AD2000 gas.
        /// Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="p0">Relieving pressure</param>
        /// <param name="pu">Ambient pressure</param>
        /// <param name="valve">Valve data</param>
        /// <param name="zeta">Valve zeta</param>
        /// <param name="da_mm">Valve outlet inner diameter</param>
        /// <param name="k">Kappa to use</param>
        /// <param name="lift_mm">Lift valve zeta</param>
        /// <param name="is_api">If true API, if false EN or else</param>
        /// <param name="cinfo">If diferent from null, will be filled with calculation info</param>
        /// <returns></returns>
        internal static double BackpressGasAD2000(double p0, double pu, ValveData valve, double zeta, double da_mm, double k, double lift_mm, bool is_api, OutletCalc.Info cinfo)
        {
            if (cinfo != null) { cinfo._result = false; cinfo._isLiquid = false; cinfo._isCriticalFlow = false; }

            if (double.IsNaN(p0) || double.IsNaN(pu) || valve == null || double.IsNaN(zeta) || double.IsNaN(da_mm) || double.IsNaN(k))
            {
                return double.NaN;
            }
            if (pu >= p0 || double.IsNaN(valve.d0) || valve.d0 > da_mm || Math.Abs(k - 1.0) <= double.Epsilon)
            {
                return double.NaN;
            }

            // INI
            double xmax = p0;                               // iteration min limit (p0 down to atmosphere)
            double maxPa0P0 = ValveCalc.GetMaxPa0P0(valve, false, is_api);
            if (!double.IsNaN(maxPa0P0)) { xmax = p0 * maxPa0P0; }
            double xmin = pu;                               // iteration max limit (atmosphere)

            int iterCount = 0;                              // not to loop
            int iterLimit = 100;                            //  "
            double precision = 0.00001;                     // sufficiently accurate
            double x = (xmin + xmax) / 2.0;

            while (Math.Abs(xmax - xmin) > precision)
            {
                if (iterCount >= iterLimit) { x = double.NaN; break; }

                double alpha = ValveCalc.GetAlpha(valve, p0, x, lift_mm, false, is_api);
                if (double.IsNaN(alpha)) { x = double.NaN; break; }

                // This flag is true when x/p0 is above the critical ratio, which is the subsonic
                // valve case. That side uses the full psi formula and the other side uses the
                // constant psi maximum.
                bool xmaxCriticalFlow = (x / p0) > Math.Pow(2.0 / (k + 1.0), k / (k - 1.0));
                double psi;
                if (xmaxCriticalFlow)
                {
                    psi = Math.Sqrt(k / (k - 1.0)) *
                        Math.Sqrt(Math.Pow(x / p0, 2.0 / k) - Math.Pow(x / p0, (k + 1.0) / k));
                }
                else
                {
                    psi = Math.Sqrt(k / (k + 1.0)) * Math.Pow(2.0 / (k + 1.0), 1.0 / (k - 1.0));
                }

                // R is the outlet to seat area ratio, with the seat corrected by 1.1 times alpha.
                double R = 1.0 / (1.1 * alpha) * (da_mm / valve.d0) * (da_mm / valve.d0);

                double m = 2.0 * p0 / Math.Sqrt(k * (k + 1.0)) * psi /
                    R;

                // m is the critical pressure at the outlet pipe entrance. When it exceeds ambient
                // pressure the line is choked and m becomes the downstream reference.
                double pu_m = pu;   // downstream pressure (atmosphere or back pressure if greater)
                if (m > pu)
                {
                    if (cinfo != null) { cinfo._isCriticalFlow = true; }
                    pu_m = m;
                }

                double p = (1.0 / (k - 1.0)) * (pu_m / m);
                double q = Math.Sqrt((k + 1.0) / (k - 1.0) + p * p) - p;
                // Clamping q and z to at most 1 and at most q keeps the log term non-negative and
                // stops them going beyond the sonic limit.
                if (q > 1.0) { q = 1.0; }

                double s = ((k + 1.0) / (k - 1.0)) * (1.0 / (2.0 * q)) * (x / pu_m) *
                    (1.0 - ((k - 1.0) / (k + 1.0) * (q * q)));
                double z = Math.Sqrt((k + 1.0) / (k - 1.0) + s * s) - s;
                if (z > q) { z = q; }

                double G = (k + 1.0) / (2.0 * k) * ((1.0 / (z * z)) - (1.0 / (q * q)) - 2.0 * Math.Log(q / z));

                double f = zeta - G;
                if (Math.Abs(f) < precision) { break; }

                // G increases with x, so the bisection direction is the reverse of the ISO gas
                // case.
                if (f < 0.0) { xmax = x; }
                else { xmin = x; }
                x = (xmin + xmax) / 2.0;
                iterCount++;
            }

            if (cinfo != null && !double.IsNaN(x) && !double.IsInfinity(x)) { cinfo._result = true; }
            return x;
        }

        /// <summary>Calculates back pressure - gas ISO AD2000 (or other)</summary>
        /// <param name="outletStd">Outlet line standard to use</param>
        /// <param name="p0">Relieving pressure</param>
        /// <param name="pu">Ambient pressure</param>
        /// <param name="valve">Valve data</param>
        /// <param name="zeta">Valve zeta</param>
        /// <param name="da_mm">Valve outlet inner diameter</param>
        /// <param name="k">Kappa to use</param>
        /// <param name="lift_mm">Lift valve zeta</param>
        /// <param name="is_api">If true API, if false EN or else</param>
        /// <param name="cinfo">If diferent from null, will be filled with calculation info</param>
        /// <returns></returns>
        internal static double BackpressGas(Standard outletStd, double p0, double pu, ValveData valve, double zeta, double da_mm, double k, double lift_mm, bool is_api, OutletCalc.Info cinfo)
        {
            double result = double.NaN;
            switch (outletStd)
            {
                case Standard.ENISO4126:
                    result = OutletCalc.BackpressGasDINISO(p0, pu, valve, zeta, da_mm, k, lift_mm, is_api, cinfo);
                    break;
                case Standard.AD2000A2:
                    result = OutletCalc.BackpressGasAD2000(p0, pu, valve, zeta, da_mm, k, lift_mm, is_api, cinfo);
                    break;
                default:
                    // An unsupported standard gives NaN with the info cleared.
                    if (cinfo != null) { cinfo._result = false; cinfo._isLiquid = false; cinfo._isCriticalFlow = false; }
                    break;
            }
            return result;
        }

        /// <summary>Calculates back pressure - DIN ISO 4126 liquid and gas.
        /// Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="p0">Relieving pressure</param>
        /// <param name="pu">Ambient pressure</param>
        /// <param name="valve">Valve data</param>
        /// <param name="zeta">Valve zeta</param>
        /// <param name="da_mm">Valve outlet inner diameter</param>
        /// <param name="rho_kg_m3">Density</param>
        /// <param name="height_m">Pressure rise due to height</param>
        /// <param name="lift_mm">Lift valve zeta</param>
        /// <param name="is_asme">If true ASME, if false EN or else</param>
        /// <param name="cinfo">If diferent from null, will be filled with calculation info</param>
        /// <returns></returns>
        internal static double BackpressLiquidDINISO(double p0, double pu, ValveData valve, double zeta, double da_mm, double rho_kg_m3, double height_m, double lift_mm, bool is_asme, OutletCalc.Info cinfo)
        {
            if (cinfo != null) { cinfo._result = false; cinfo._isLiquid = true; cinfo._isCriticalFlow = false; }

            if (double.IsNaN(p0) || double.IsNaN(pu) || valve == null || double.IsNaN(zeta) || double.IsNaN(da_mm))
            {
                return double.NaN;
            }
            if (pu >= p0 || double.IsNaN(valve.d0) || valve.d0 > da_mm)
            {
                return double.NaN;
            }

            // INI
            double x = (p0 + pu) / 2.0;
            // Starting from p0 unclamped lets x approach p0, where the p0-x denominator goes to
            // zero.
            double xmax = p0;                               // iteration min limit (from p0)
            double xmin = pu;                               // iteration max limit (from atmosphere)
            int iterCount = 0;                              // not to loop
            int iterLimit = 100;                            //  "
            double precision = 0.00001;                     // sufficiently accurate
            while (Math.Abs(xmax - xmin) > precision)
            {
                if (iterCount >= iterLimit) { x = double.NaN; break; }
                x = (xmin + xmax) / 2.0;

                double alpha = ValveCalc.GetAlpha(valve, p0, x, lift_mm, true, is_asme);
                if (double.IsNaN(alpha)) { x = double.NaN; break; }

                // Height and density are not used in this branch. Only the pressure ratio and the
                // area-scaled zeta matter.
                double fx = ((x - pu) / (p0 - x) - zeta * Math.Pow(alpha / 0.9 * (valve.d0 * valve.d0) / (da_mm * da_mm), 2.0));
                if (Math.Abs(fx) < precision) { break; }

                if (fx < 0.0) { xmin = x; }
                else { xmax = x; }
                x = (xmin + xmax) / 2.0;
                iterCount++;
            }

            if (cinfo != null && !double.IsNaN(x) && !double.IsInfinity(x)) { cinfo._result = true; }
            return x;
        }

        /// <summary>Calculates back pressure - AD2000 liquid.
        /// Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="p0">Relieving pressure</param>
        /// <param name="pu">Ambient pressure</param>
        /// <param name="valve">Valve data</param>
        /// <param name="zeta">Valve zeta</param>
        /// <param name="da_mm">Valve outlet inner diameter</param>
        /// <param name="rho_kg_m3">Density</param>
        /// <param name="height_m">Pressure rise due to height</param>
        /// <param name="lift_mm">Lift valve zeta</param>
        /// <param name="is_asme">If true ASME, if false EN or else</param>
        /// <param name="cinfo">If diferent from null, will be filled with calculation info</param>
        /// <returns></returns>
        internal static double BackpressLiquidAD2000(double p0, double pu, ValveData valve, double zeta, double da_mm, double rho_kg_m3, double height_m, double lift_mm, bool is_asme, OutletCalc.Info cinfo)
        {
            if (cinfo != null) { cinfo._result = false; cinfo._isLiquid = true; cinfo._isCriticalFlow = false; }

            if (double.IsNaN(p0) || double.IsNaN(pu) || valve == null || double.IsNaN(zeta) || double.IsNaN(da_mm))
            {
                return double.NaN;
            }
            if (pu >= p0 || double.IsNaN(valve.d0) || valve.d0 > da_mm)
            {
                return double.NaN;
            }

            // INI
            double x = (p0 + pu) / 2.0;
            double xmax = p0;                               // iteration min limit (from p0)
            double xmin = pu;                               // iteration max limit (from atmosphere)
            int iterCount = 0;                              // not to loop
            int iterLimit = 100;                            //  "
            double precision = 0.00001;                     // sufficiently accurate
            while (Math.Abs(xmax - xmin) > precision)
            {
                if (iterCount >= iterLimit) { x = double.NaN; break; }
                x = (xmin + xmax) / 2.0;

                double alpha = ValveCalc.GetAlpha(valve, p0, x, lift_mm, true, is_asme);
                if (double.IsNaN(alpha)) { x = double.NaN; break; }

                double Rd = 1.0 / (1.1 * alpha) * ((da_mm / valve.d0) * (da_mm / valve.d0));
                double lift_pressure = 0.0;
                if (!double.IsNaN(rho_kg_m3) && rho_kg_m3 > 0.0 && !double.IsNaN(height_m) && height_m > 0.0)
                { lift_pressure = rho_kg_m3 * height_m * 0.0001; }
                // A NaN alpha has already ended the search with a NaN result above.
                double G = ((x / p0 - pu / p0 - lift_pressure / p0) * (Rd * Rd)) / (1.0 - (x / p0));
                double fx = zeta - G;
                if (Math.Abs(fx) < precision) { break; }

                if (fx < 0.0) { xmax = x; }
                else { xmin = x; }
                x = (xmin + xmax) / 2.0;
                iterCount++;
            }

            if (cinfo != null && !double.IsNaN(x) && !double.IsInfinity(x)) { cinfo._result = true; }
            return x;
        }

        /// <summary>Calculates back pressure - liquids ISO AD2000 (or other)</summary>
        /// <param name="outletStd">Outlet line standard to use</param>
        /// <param name="p0">Relieving pressure</param>
        /// <param name="pu">Ambient pressure</param>
        /// <param name="valve">Valve data</param>
        /// <param name="zeta">Valve zeta</param>
        /// <param name="da_mm">Valve outlet inner diameter</param>
        /// <param name="rho_kg_m3">Density</param>
        /// <param name="height_m">Pressure rise due to height</param>
        /// <param name="lift_mm">Lift valve zeta</param>
        /// <param name="is_asme">If true ASME, if false EN or else</param>
        /// <param name="cinfo">If diferent from null, will be filled with calculation info</param>
        /// <returns></returns>
        internal static double BackpressLiquid(Standard outletStd, double p0, double pu, ValveData valve, double zeta, double da_mm, double rho_kg_m3, double height_m, double lift_mm, bool is_asme, OutletCalc.Info cinfo)
        {
            double result = double.NaN;
            switch (outletStd)
            {
                case Standard.ENISO4126:
                    result = OutletCalc.BackpressLiquidDINISO(p0, pu, valve, zeta, da_mm, rho_kg_m3, height_m, lift_mm, is_asme, cinfo);
                    break;
                case Standard.AD2000A2:
                    result = OutletCalc.BackpressLiquidAD2000(p0, pu, valve, zeta, da_mm, rho_kg_m3, height_m, lift_mm, is_asme, cinfo);
                    break;
                default:
                    // An unsupported standard gives NaN, with the info still marked as liquid.
                    if (cinfo != null) { cinfo._result = false; cinfo._isLiquid = true; cinfo._isCriticalFlow = false; }
                    break;
            }
            return result;
        }
        #endregion

        #region Permitted zeta calculation and backpressure break-point (DIN ISO 4126 and AD2000).
        #region Gas
        /// <summary>Calculate permitted zeta for ISO 4126-7.3.4 / AD2000 A2: point of connection of the valve and the inlet line.
        /// Gas. Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="p0"></param>
        /// <param name="pu"></param>
        /// <param name="pb"></param>
        /// <param name="valve"></param>
        /// <param name="da_mm"></param>
        /// <param name="k"></param>
        /// <param name="lift_mm"></param>
        /// <param name="is_api"></param>
        /// <returns></returns>
        internal static double PermzetaGasDINISO(double p0, double pu, double pb, ValveData valve, double da_mm, double k, double lift_mm, bool is_api)
        {
            if (double.IsNaN(p0) || double.IsNaN(pu) || double.IsNaN(pb) || valve == null || double.IsNaN(da_mm) || double.IsNaN(k))
            {
                return double.NaN;
            }
            // The back pressure must lie between ambient and p0. Equal pb and p0 would make the
            // denominator zero and is not checked for.
            if (pu >= p0 || pb < pu || double.IsNaN(valve.d0) || valve.d0 > da_mm || Math.Abs(k - 1.0) <= double.Epsilon)
            {
                return double.NaN;
            }

            double alpha = ValveCalc.GetAlpha(valve, p0, pb, lift_mm, false, is_api);
            double p0CritToPu = (p0 * Math.Pow(2.0 / (k + 1.0), k / (k - 1.0))) * (alpha / 0.9) * (valve.d0 * valve.d0) / (da_mm * da_mm);
            double px = pu;
            if (p0CritToPu > pu) { px = p0CritToPu; }

            // This is the ISO gas back pressure equation solved for zeta at a given back pressure
            // pb, with no iteration.
            double fx = (((pb - px) / (p0 - pb) /
                        Math.Pow(alpha / 0.9 * (valve.d0 * valve.d0) / (da_mm * da_mm), 2.0)));
            return fx;
        }

        /// <summary>Calculate permitted zeta for AD2000 A2: point of connection of the valve and the inlet line.
        /// Gas. Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="p0"></param>
        /// <param name="pu"></param>
        /// <param name="pa"></param>
        /// <param name="valve"></param>
        /// <param name="da_mm"></param>
        /// <param name="k"></param>
        /// <param name="lift_mm"></param>
        /// <param name="is_api"></param>
        /// <returns></returns>
        internal static double PermzetaGasAD2000(double p0, double pu, double pa, ValveData valve, double da_mm, double k, double lift_mm, bool is_api)
        {
            if (double.IsNaN(p0) || double.IsNaN(pu) || double.IsNaN(pa) || valve == null || double.IsNaN(da_mm) || double.IsNaN(k))
            {
                return double.NaN;
            }
            if (pu >= p0 || pa < pu || double.IsNaN(valve.d0) || valve.d0 > da_mm || Math.Abs(k - 1.0) <= double.Epsilon)
            {
                return double.NaN;
            }

            // O_p0 = P0
            // O_pa = Pa   point of connection between valve and inlet line
            // O_pu = Pu   outlet pressure

            double alpha = ValveCalc.GetAlpha(valve, p0, pa, lift_mm, false, is_api);
            // This flag is true when pa/p0 is above the critical ratio, which is the subsonic
            // case, as in the gas back pressure search.
            bool pa_is_in_criticalFlow = (pa / p0) > Math.Pow(2.0 / (k + 1.0), k / (k - 1.0));
            double psi;
            if (pa_is_in_criticalFlow)
            {
                psi = Math.Sqrt(k / (k - 1.0)) *
                    Math.Sqrt(Math.Pow(pa / p0, 2.0 / k) - Math.Pow(pa / p0, (k + 1.0) / k));
            }
            else
            {
                psi = Math.Sqrt(k / (k + 1.0)) * Math.Pow(2.0 / (k + 1.0), 1.0 / (k - 1.0));
            }

            double R = 1.0 / (1.1 * alpha) * (da_mm / valve.d0) * (da_mm / valve.d0);
            double m = 2.0 * p0 / Math.Sqrt(k * (k + 1.0)) * psi / R;


            double pu_m = pu;   // downstream pressure (atmosphere or back pressure if greater)
            // The choked entrance pressure m replaces pu when it is higher.
            if (m > pu) { pu_m = m; }

            double p = (1.0 / (k - 1.0)) * (pu_m / m);
            double q = Math.Sqrt((k + 1.0) / (k - 1.0) + p * p) - p;
            if (q > 1.0) { q = 1.0; }

            double s = ((k + 1.0) / (k - 1.0)) * (1.0 / (2.0 * q)) * (pa / pu_m) *
                (1.0 - ((k - 1.0) / (k + 1.0) * (q * q)));
            double z = Math.Sqrt((k + 1.0) / (k - 1.0) + s * s) - s;
            if (z > q) { z = q; }

            double fx = (k + 1.0) / (2.0 * k) * ((1.0 / (z * z)) - (1.0 / (q * q)) - 2.0 * Math.Log(q / z));
            return fx;
        }

        /// <summary>Calculate permitted zeta for AD2000 A2: point of connection of the valve and the inlet line.
        /// Gas. Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="outletStd"></param>
        /// <param name="p0"></param>
        /// <param name="pu"></param>
        /// <param name="pb"></param>
        /// <param name="valve"></param>
        /// <param name="da_mm"></param>
        /// <param name="k"></param>
        /// <param name="lift_mm"></param>
        /// <param name="is_api"></param>
        /// <returns></returns>
        internal static double PermzetaGas(Standard outletStd, double p0, double pu, double pb, ValveData valve, double da_mm, double k, double lift_mm, bool is_api)
        {
            double result = double.NaN;
            switch (outletStd)
            {
                case Standard.ENISO4126:
                    result = OutletCalc.PermzetaGasDINISO(p0, pu, pb, valve, da_mm, k, lift_mm, is_api);
                    break;
                case Standard.AD2000A2:
                    result = OutletCalc.PermzetaGasAD2000(p0, pu, pb, valve, da_mm, k, lift_mm, is_api);
                    break;
            }
            return result;
        }
        #endregion

        #region Liquid
        /// <summary>Calculate permitted zeta for ISO 4126-7.3.4 / AD2000 A2: point of connection of the valve and the inlet line.
        /// Liquid. Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="p0"></param>
        /// <param name="pu"></param>
        /// <param name="pb"></param>
        /// <param name="valve"></param>
        /// <param name="da_mm"></param>
        /// <param name="rho_kg_m3"></param>
        /// <param name="height_m"></param>
        /// <param name="lift_mm"></param>
        /// <param name="is_asme"></param>
        /// <returns></returns>
        internal static double PermzetaLiquidDINISO(double p0, double pu, double pb, ValveData valve, double da_mm, double rho_kg_m3, double height_m, double lift_mm, bool is_asme)
        {
            if (double.IsNaN(p0) || double.IsNaN(pu) || double.IsNaN(pb) || valve == null || double.IsNaN(da_mm))
            {
                return double.NaN;
            }
            if (pu >= p0 || pb < pu || double.IsNaN(valve.d0) || valve.d0 > da_mm)
            {
                return double.NaN;
            }

            double alpha = ValveCalc.GetAlpha(valve, p0, pb, lift_mm, true, is_asme);
            // This is the liquid back pressure equation solved for zeta at pb. Density and height
            // are not used.
            double fx = (((pb - pu) / (p0 - pb) /
                        Math.Pow(alpha / 0.9 * (valve.d0 * valve.d0) / (da_mm * da_mm), 2.0)));
            return fx;
        }

        /// <summary>Calculate permitted zeta for AD2000 A2: point of connection of the valve and the inlet line.
        /// Liquid. Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="p0"></param>
        /// <param name="pu"></param>
        /// <param name="pa"></param>
        /// <param name="valve"></param>
        /// <param name="da_mm"></param>
        /// <param name="rho_kg_m3"></param>
        /// <param name="height_m"></param>
        /// <param name="lift_mm"></param>
        /// <param name="is_asme"></param>
        /// <returns></returns>
        internal static double PermzetaLiquidAD2000(double p0, double pu, double pa, ValveData valve, double da_mm, double rho_kg_m3, double height_m, double lift_mm, bool is_asme)
        {
            if (double.IsNaN(p0) || double.IsNaN(pu) || double.IsNaN(pa) || valve == null || double.IsNaN(da_mm))
            {
                return double.NaN;
            }
            if (pu >= p0 || pa < pu || double.IsNaN(valve.d0) || valve.d0 > da_mm)
            {
                return double.NaN;
            }

            double alpha = ValveCalc.GetAlpha(valve, p0, pa, lift_mm, true, is_asme);

            double Rd = 1.0 / (1.1 * alpha) * ((da_mm / valve.d0) * (da_mm / valve.d0));
            double lift_pressure = 0.0;
            // The static head is only applied when both density and height are positive. It counts
            // as rho·h·1e-4 bar.
            if (!double.IsNaN(rho_kg_m3) && rho_kg_m3 > 0.0 && !double.IsNaN(height_m) && height_m > 0.0)
            { lift_pressure = rho_kg_m3 * height_m * 0.0001; }
            double G = ((pa / p0 - pu / p0 - lift_pressure / p0) * (Rd * Rd)) / (1.0 - (pa / p0));
            return G;
        }

        /// <summary>Calculate permitted zeta for AD2000 A2: point of connection of the valve and the inlet line.
        /// Liquid. Can return values greater or equal to p0 - _valveStructPress!</summary>
        /// <param name="outletStd"></param>
        /// <param name="p0"></param>
        /// <param name="pu"></param>
        /// <param name="pb"></param>
        /// <param name="valve"></param>
        /// <param name="da_mm"></param>
        /// <param name="rho_kg_m3"></param>
        /// <param name="height_m"></param>
        /// <param name="lift_mm"></param>
        /// <param name="is_asme"></param>
        /// <returns></returns>
        internal static double PermzetaLiquid(Standard outletStd, double p0, double pu, double pb, ValveData valve, double da_mm, double rho_kg_m3, double height_m, double lift_mm, bool is_asme)
        {
            double result = double.NaN;
            switch (outletStd)
            {
                case Standard.ENISO4126:
                    result = OutletCalc.PermzetaLiquidDINISO(p0, pu, pb, valve, da_mm, rho_kg_m3, height_m, lift_mm, is_asme);
                    break;
                case Standard.AD2000A2:
                    result = OutletCalc.PermzetaLiquidAD2000(p0, pu, pb, valve, da_mm, rho_kg_m3, height_m, lift_mm, is_asme);
                    break;
            }
            return result;
        }
        #endregion

        /// <summary>Increases permitted back pressures according to valve setpressure and stated back pressure ratio</summary>
        /// <param name="pset"></param>
        /// <param name="pconst"></param>
        /// <param name="pb_ratio"></param>
        /// <returns></returns>
        internal static double BackpressPermitted(double pset, double pconst, double pb_ratio)
        {
            double backPressurePermitted = double.NaN;
            if (!double.IsNaN(pset) && !double.IsNaN(pconst) && !double.IsNaN(pb_ratio) &&
                pset > pconst)
            {
                // The permitted ratio is applied to the span above pconst. For example, pset 10,
                // pconst 1 and ratio 0.1 give 1.9.
                backPressurePermitted = (pset - pconst) * pb_ratio + pconst;
            }
            return backPressurePermitted;
        }

        /// <summary>Determines back pressure ratio</summary>
        /// <param name="pset"></param>
        /// <param name="pconst"></param>
        /// <param name="pb"></param>
        /// <returns></returns>
        internal static double BackpressRatio(double pset, double pconst, double pb)
        {
            double backPressureRatio = double.NaN;
            // Valid only when pconst < pb < pset. Otherwise the result is NaN.
            if (!double.IsNaN(pset) && !double.IsNaN(pconst) && !double.IsNaN(pb) && pset > pconst && pb > pconst && pb < pset)
            {
                backPressureRatio = (pb - pconst) / (pset - pconst);
            }
            return backPressureRatio;
        }
        #endregion
    }
}
