/*
 * Lists velocity units; declaration order fixes each member's integer value.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum VelocityUnit
    {
        m_s,
        km_h,
        ft_h,
        ft_s,
        in_s
    }
}
