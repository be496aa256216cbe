namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Force
	/// </summary>
	public enum ForceUnit
	{
		/// <summary>
		/// kgf and kp are separate members (2 and 3), so code must handle both.
		/// </summary>
		N,
		dyn,
		kgf,
		kp,
		ozf,
		lbf
	} // enum
}
