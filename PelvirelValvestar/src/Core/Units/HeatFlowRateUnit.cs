namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Heat Flow Rate
	/// </summary>
	public enum HeatFlowRateUnit
	{
		/// <summary>
		/// W and kW are 0 and 1 here, as in PowerUnit.
		/// </summary>
		W,
		kW,
		Btu_h,
		Btu_s,
		cal_s
	} // enum
}
