namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Angle
	/// </summary>
	public enum AngleUnit
	{
		/// <summary>
		/// rad is 0 and the default. Values follow order, so add new units at the end.
		/// </summary>
		rad,
		degree,
		gon,
		mil,
		minute,
		second,
		rev
	} // enum
}
