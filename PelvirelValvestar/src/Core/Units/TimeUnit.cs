/*
 * Lists time units; s is zero, so an unset value reads as seconds.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum TimeUnit
    {
        s,
        min,
        h,
        d
    }
}
