using System.Globalization;
using DevExpress.XtraReports.UI;
using Pelvirel.Valvestar.Core.DAL.Designations;

namespace Pelvirel.Valvestar.Core
{
	public static partial class Utils
	{
		/// <summary>
		/// The designation text of the item in the standard and language; the cells given (any
		/// may be null) receive the item's number, designation and symbol, as the grids' version
		/// in UI.Utils does.
		/// </summary>
		public static string GetReportSymbolDesignationText(Standard standardID, int languageID, DesignationNumbers itemID,
			XRTableCell numberValue, XRTableCell designationValue, XRTableCell symbolValue)
		{
			string designation = Designations.GetDesignationText(standardID, languageID, itemID);
			if (symbolValue != null)
				symbolValue.Text = Designations.GetDesignationSymbol(standardID, languageID, itemID);
			if (designationValue != null)
				designationValue.Text = designation;
			if (numberValue != null)
				numberValue.Text = ((int)itemID).ToString(CultureInfo.InvariantCulture);
			return designation;
		}
	}
}
