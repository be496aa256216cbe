/*
 * Lists specific volume units, numbered implicitly from zero as declared.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum SpecificVolumeUnit
    {
        m3_kg,
        cm3_g,
        gal_gr,
        in3_oz,
        ft3_lb,
        in3_lb
    }
}
