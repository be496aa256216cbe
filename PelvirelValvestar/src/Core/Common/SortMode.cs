/*
 * Ascending and descending sort orders by tag, standard or first valve.
 */
namespace Pelvirel.Valvestar.Core.Common
{
	public enum SortMode
	{
		TagAsc = 0,
		TagDesc = 1,
		StandardAsc = 2,
		StandardDesc = 3,
		FirstValveAsc = 4,
		FirstValveDesc = 5
	}
}
