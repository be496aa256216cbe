/*
 * Joins both viscosity kinds in one enum, so convert from the separate enums by name, not number:
 * Pas is 1 here but 0 in ViscosityDynamicUnit.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum ViscosityUnit
    {
        m2_s,
        Pas,
        cP,
        P,
        cSt,
        St
    }
}
