namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Molar Mass
	/// </summary>
	public enum MolarMassUnit
	{
		/// <summary>
		/// Only member, value 0.
		/// </summary>
		kg_kmol
	}
}
