namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Length
	/// </summary>
	public enum LengthUnit
	{
		/// <summary>
		/// Named inch because in is a C# keyword. m is 0.
		/// </summary>
		m,
		mm,
		cm,
		ft,
		inch,
		yd
	} // enum
}
