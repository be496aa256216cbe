namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Density
	/// </summary>
	public enum DensityUnit
	{
		/// <summary>
		/// Values are positions 0–5 with kg_m3 first, so append new units only.
		/// </summary>
		kg_m3,
		g_cm3,
		gr_gal,
		oz_in3,
		lb_ft3,
		lb_in3
	} // enum
}
