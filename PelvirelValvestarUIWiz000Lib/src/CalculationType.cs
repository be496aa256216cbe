namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Valve sizing/calculation process types.
    /// </summary>
    public enum CalculationType
    {
        /// <summary>
        /// Type sizing of one valve.
        /// </summary>
        CalcTypeSizingOfOneValve = 1,
        /// <summary>
        /// Type calculation of a valve with specified outlet diameter.
        /// </summary>
        CalcTypeCalculationOfValve = 2
    }
}
