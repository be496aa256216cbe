namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Mass
	/// </summary>
	public enum MassUnit
	{
		/// <summary>
		/// kg is 0 and the default unit value.
		/// </summary>
		kg,
		g,
		t,
		gr,
		oz,
		lb
	} // enum
}
