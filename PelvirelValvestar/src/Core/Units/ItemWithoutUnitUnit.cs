namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// No units
	/// </summary>
	public enum ItemWithoutUnitUnit
	{
		/// <summary>
		/// Only member, value 0.
		/// </summary>
		free
	}
}
