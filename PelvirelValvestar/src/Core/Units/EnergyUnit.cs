/*
 * Energy units, numbered from 0 in declaration order.
 */
namespace Pelvirel.Valvestar.Core.Units
{
	public enum EnergyUnit
	{
		J,
		Btu,
		cal,
		ft_lbf,
		kW_h,
		W_h
	}
}
