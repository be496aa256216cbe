/*
 * Paired _a and _g units; the lone atm shifts parity, so Pa_a is 0 but bar_a is 7.
 */
namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Pressure
	/// </summary>
	public enum PressureUnit
	{
		Pa_a,
		Pa_g,
		kPa_a,
		kPa_g,
		MPa_a,
		MPa_g,
		atm,
		bar_a,
		bar_g,
		psi_a,
		psi_g,
		mmHg_a,
		mmHg_g,
		inHg_a,
		inHg_g,
		mmH2O_a,
		mmH2O_g,
		inH2O_a,
		inH2O_g,
		kgsi_a,
		kgsi_g,
		kg_sm2_a,
		kg_sm2_g
	} // enum
}
