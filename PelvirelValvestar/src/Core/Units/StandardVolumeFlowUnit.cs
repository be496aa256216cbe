/*
 * Lists standard volume flow units; each member's integer value comes from its position.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum StandardVolumeFlowUnit
    {
        m3_h,
        m3_min,
        m3_s,
        Sm3_h,
        Sm3_min,
        Sm3_s,
        SCFM
    }
}
