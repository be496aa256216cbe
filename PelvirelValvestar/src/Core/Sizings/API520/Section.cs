namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	/// <summary>
	/// Plain values 0–3, unrelated to the bit values in Case.
	/// </summary>
	public enum Section
	{
		SectionD211,
		SectionD212,
		SectionD22,
		SectionD23,
		/// <summary>
		/// No section chosen; the program never assigns it.
		/// </summary>
		SectionNONE = -1
	}
}
