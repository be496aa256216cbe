namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Available Energy
	/// </summary>
	public enum AvailableEnergyUnit
	{
		/// <summary>
		/// J_kg is 0. Inserting a member would renumber every one after it.
		/// </summary>
		J_kg,
		kJ_kg,
		Btu_lb,
		cal_g
	} // enum
}
