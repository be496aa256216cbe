namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Overpressure
	/// </summary>
	public enum OverpressureUnit
	{
		/// <summary>
		/// Same order as PressureAUnit for 0–11. percent (12) has no counterpart there.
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
		kg_sm2,
		percent//Unit for Valvestar tanks and vassels support
	} // enum
}
