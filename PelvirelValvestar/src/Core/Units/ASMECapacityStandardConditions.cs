using System;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Units.UnitTypes
{
    /// <summary>
    /// The capacities stamped on an ASME nameplate: the valve's certified capacity at its set
    /// pressure plus the standard overpressure (10 %, at least 3 psi), for air at 60 °F in SCFM,
    /// water at 70 °F in US gal/min and saturated steam in lb/h (ASME VIII Appendix 11).
    /// K is the certified coefficient (K_DG for gas and steam, K_F for liquid), A the flow area
    /// in in2. Each result is empty when an input is missing.
    /// </summary>
    public class ASMECapacityStandardConditions
    {
        private const double AtmosphericPressurePsi = 14.696;

        private readonly Valve _valve;

        public ASMECapacityStandardConditions(Valve valve)
        {
            _valve = valve;
        }

        /// <summary>
        /// Air: W = C K A P sqrt(M / T) lb/h with C = 356, M = 28.97, T = 520 R, divided by
        /// 60 x 0.0763 lb/ft3 gives SCFM.
        /// </summary>
        public string GetASMEGasCap_SCFM()
        {
            double w = 356 * _valve.Coefficients.K_DG * GetAreaIn2() * GetRelievingPressurePsia() * Math.Sqrt(28.97 / 520);
            return Format(w / (60 * 0.0763));
        }

        /// <summary>
        /// Water: Q = 38 K A sqrt(dP) US gal/min with dP the gauge relieving pressure in psi.
        /// </summary>
        public string GetASMELiquidCap_GPM()
        {
            double dp = GetRelievingPressurePsia() - AtmosphericPressurePsi;
            return Format(38 * _valve.Coefficients.K_F * GetAreaIn2() * Math.Sqrt(dp));
        }

        /// <summary>
        /// Saturated steam: W = 51.5 K A P lb/h (Napier), with the correction Kn above 1500 psia.
        /// </summary>
        public string GetASMESatSteamCap_lbsPh()
        {
            double p = GetRelievingPressurePsia();
            double kn = p > 1500 ? (0.1906 * p - 1000) / (0.2292 * p - 1061) : 1;
            return Format(51.5 * _valve.Coefficients.K_DG * GetAreaIn2() * p * kn);
        }

        private double GetAreaIn2()
        {
            return _valve.Dimensions.A0 == null ? double.NaN : _valve.Dimensions.A0[AreaUnit.in2];
        }

        private double GetRelievingPressurePsia()
        {
            if (_valve.ParentSizing == null || _valve.ParentSizing.ServiceCondition == null || _valve.ParentSizing.ServiceCondition.SetPressure == null)
                return double.NaN;
            double set = _valve.ParentSizing.ServiceCondition.SetPressure[PressureUnit.psi_g];
            return set + Math.Max(0.1 * set, 3) + AtmosphericPressurePsi;
        }

        private static string Format(double value)
        {
            return double.IsNaN(value) || double.IsInfinity(value) ? string.Empty : value.ToString("0");
        }
    }
}
