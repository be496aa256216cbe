namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Noise
	/// </summary>
	public enum NoiseUnit
	{
		/// <summary>
		/// Only member, value 0.
		/// </summary>
		dB
	} // enum
}
