namespace Pelvirel.Valvestar.Core.Sizings.API520
{
    /// <summary>
    /// API 520 sub-standards as the wizard compares them with Sizing.Standard: Appendix D (two-phase
    /// flow, omega method) is sized under the API 520 standard itself.
    /// </summary>
    public enum API520SubstandardCode
    {
        D = Standard.API520
    }

    /// <summary>
    /// Service condition cases of API 520 Appendix D section D.2.2 (subcooled liquid entering the
    /// valve): its two cases, CaseD8 and CaseD9.
    /// </summary>
    public static class ServiceConditionCases
    {
        public const Case IsosentropicTwoPhaseFlow = Case.CaseD8;
        public const Case IsenthalpicTwoPhaseFlow = Case.CaseD9;
    }
}
