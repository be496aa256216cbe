/*
 * Lists kinematic viscosity units; m2_s holds zero, the default value.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum ViscosityKinematicUnit
    {
        m2_s,
        cSt,
        St
    }
}
