/*
 * Lists volume units, numbered from zero in declaration order.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum VolumeUnit
    {
        m3,
        L,
        ft3,
        in3,
        yd3,
        gal_US,
        gal_UK
    }
}
