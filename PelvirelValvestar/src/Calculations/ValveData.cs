/*
 * A plain holder for one valve's coefficients, read by ValveCalc: GetAlpha, the lift helpers,
 * GetMaxPa0P0 and GetCdtp read its fields, and GetKb(ValveRow) fills one from a database row,
 * storing NaN for each null column. The fields are open to the whole assembly and carry no checks,
 * so callers set them directly after construction.
 */
using System;

namespace Pelvirel.Valvestar.Calculations
{
    internal class ValveData
    {
        internal String material;
        internal Double alpha_gs;
        internal Double pa0p0_a;
        internal Double pa0p0_b;
        internal Double pa0p0_c;
        internal Double pa0p0_d;
        internal Double pa0p0_e;
        internal Double pa0p0_f;
        internal Double pa0p0_max;
        internal Double pa0p0;
        internal Double alpha_l;
        internal Double hd0gs_a;
        internal Double hd0gs_b;
        internal Double hd0gs_c;
        internal Double hd0gs_max;
        internal Double hd0gs_min;
        internal Double hd0l_a;
        internal Double hd0l_b;
        internal Double hd0l_c;
        internal Double hd0l_max;
        internal Double hd0l_min;
        internal Double kd_gas;
        internal Double kd_l;
        internal Double lift;
        internal Double liftasme;
        internal Double d0;
        internal Double sbmin;
        internal Double sbmax;
        internal Int32 typeId;

        /// <summary>
        /// Starts every number at zero and material at an empty string, not NaN; ValveCalc treats
        /// zero as absent only where it tests "&gt; 0.0" (a zero hd0gs_max makes GetMaxLift fall
        /// back to lift), while its NaN-only checks let a zero through.
        /// </summary>
        internal ValveData()
        {
            this.material = String.Empty;
            this.alpha_gs = 0;
            this.pa0p0_a = 0;
            this.pa0p0_b = 0;
            this.pa0p0_c = 0;
            this.pa0p0_d = 0;
            this.pa0p0_e = 0;
            this.pa0p0_f = 0;
            this.pa0p0_max = 0;
            this.pa0p0 = 0;
            this.alpha_l = 0;
            this.hd0gs_a = 0;
            this.hd0gs_b = 0;
            this.hd0gs_c = 0;
            this.hd0gs_max = 0;
            this.hd0gs_min = 0;
            this.hd0l_a = 0;
            this.hd0l_b = 0;
            this.hd0l_c = 0;
            this.hd0l_max = 0;
            this.hd0l_min = 0;
            this.kd_gas = 0;
            this.kd_l = 0;
            this.lift = 0;
            this.liftasme = 0;
            this.d0 = 0;
            this.sbmin = 0;
            this.sbmax = 0;
            this.typeId = 0;
        }
         
    }

}
