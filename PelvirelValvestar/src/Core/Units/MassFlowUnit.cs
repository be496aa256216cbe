namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Mass Flow
	/// </summary>
	public enum MassFlowUnit
	{
		/// <summary>
		/// kg_h is 0 and the default, and values follow order.
		/// </summary>
		kg_h,
		kg_min,
		kg_s,
		t_h,
		lb_h,
		lb_min,
		lb_s
	} // enum
}
