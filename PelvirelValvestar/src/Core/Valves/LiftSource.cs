namespace Pelvirel.Valvestar.Core.Valves
{
    /// <summary>
    /// Standard is pinned to 0, so it is the default value of this enum.
    /// </summary>
    public enum LiftSource
    {
        Standard = 0,
        Calculated,
        Manual,
        /// <summary>
        /// No lift source; never assigned by the program, callers test against it.
        /// </summary>
        None = -1,
    }
}
