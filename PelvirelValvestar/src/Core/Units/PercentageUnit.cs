/*
 * Percentages have a single unit, percent.
 */
namespace Pelvirel.Valvestar.Core.Units
{
	public enum PercentageUnit
	{
		percent
	} // enum
}
