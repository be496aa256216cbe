namespace Pelvirel.Valvestar.Core.DAL.Drawings
{
	/// <summary>
	/// Representation of the different types of drawings that can be used in a sizing report.
	/// </summary>
	public enum DrawingType
	{
		/// <summary>
		/// Values follow declaration order 0–3, and SectionalFocuses is the default.
		/// </summary>
		SectionalFocuses = 0,
		Drawing = 1,
		DrawingWithNumbers = 2,
		SectionalDrawingWithNumbers = 3
	}
}
