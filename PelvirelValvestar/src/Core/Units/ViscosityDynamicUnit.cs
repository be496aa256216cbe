/*
 * Lists dynamic viscosity units; Pas holds zero, the default value.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum ViscosityDynamicUnit
    {
        Pas,
        cP,
        P
    }
}
