/*
 * Lists volume flow units, numbered from zero independently of StandardVolumeFlowUnit, though
 * names overlap.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum VolumeFlowUnit
    {
        m3_h,
        m3_min,
        m3_s,
        L_h,
        L_min,
        ft3_h,
        ft3_min,
        ft3_s,
        gal_US_min,
        gal_UK_min
    }
}
