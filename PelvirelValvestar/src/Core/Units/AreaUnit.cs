namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Area
	/// </summary>
	public enum AreaUnit
	{
		/// <summary>
		/// Values follow order with m2 as 0. Appending keeps existing numbers valid.
		/// </summary>
		m2,
		mm2,
		cm2,
		ft2,
		in2,
		yd2
	} // enum
}
