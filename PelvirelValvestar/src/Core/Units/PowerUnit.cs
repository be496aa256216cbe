/*
 * Power units, from watts to ft_lbf per hour, minute and second.
 */
namespace Pelvirel.Valvestar.Core.Units
{
	public enum PowerUnit
	{
		W,
		kW,
		ft_lbf_h,
		ft_lbf_min,
		ft_lbf_s
	}
}
