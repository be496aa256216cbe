/*
 * Converts between a permitted inlet pressure drop and its ratio to pset − pconst; each needs
 * non-NaN input and pset above pconst, else NaN.
 */
namespace Pelvirel.Valvestar.Calculations
{
    internal static class InletCalc
    {
        internal static double PressdropPermitted(double pset, double pconst, double pdrop_ratio)
        {
            var pdrop = double.NaN;
            if (!double.IsNaN(pset) &&
                !double.IsNaN(pconst) &&
                !double.IsNaN(pdrop_ratio) &&
                pset > pconst)
            {
                // Example: pset 10, pconst 2, ratio 0.03 gives 0.24; PressdropRatio(10, 2, 0.24)
                // returns 0.03.
                pdrop = (pset - pconst) * pdrop_ratio;
            }
            return pdrop;
        }

        internal static double PressdropRatio(double pset, double pconst, double pdrop)
        {
            var pdrop_ratio = double.NaN;
            if (!double.IsNaN(pset) &&
                !double.IsNaN(pconst) &&
                !double.IsNaN(pdrop) &&
                pset > pconst)
            {
                pdrop_ratio = pdrop / (pset - pconst);
            }
            return pdrop_ratio;
        }
    }
}
