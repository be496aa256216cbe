/*
 * Lists specific heat capacity units, numbered from zero in declaration order.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum SpecificHeatCapacityUnit
    {
        J_kg_K,
        kJ_kg_K,
        Btu_lb_F,
        Btu_lb_R,
        cal_g_C,
        cal_g_K
    }
}
