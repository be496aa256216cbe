namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Absolute Pressure
	/// </summary>
	public enum PressureAUnit
	{
		/// <summary>
		/// Same order as OverpressureUnit without percent, so values 0–11 match between the two.
		/// </summary>
		Pa,
		kPa,
		MPa,
		atm,
		bar,
		psi,
		mmHg,
		inHg,
		mmH2O,
		inH2O,
		kgsi,
		kg_sm2
	} // enum
}
