/*
 * Reads the finder's choice lists for one language into a new ValveFilterDataSet. Products,
 * bonnets and lift characteristics come from the application database, filtered by language, and
 * the product-to-type pairs are read without a language filter. Changes are accepted so every row
 * starts Unchanged.
 */
using System.Data.Common;

namespace Pelvirel.Valvestar.Core.DAL.ValveFilter
{
	/// <summary>
	/// The choices of the valve finder: product groups, bonnets and lift characteristics in one
	/// language, and which valve types each product group holds.
	/// </summary>
	public static class ValveFilter
	{
		public static ValveFilterDataSet GetValveFilter(int lcid)
		{
			ValveFilterDataSet result = new ValveFilterDataSet();
			// SortId is the product id again, so products sort by their id.
			using (DbDataAdapter adapter = Utils.CreateApplicationDataAdapter("SELECT ProductId, LANGID, [TEXT], TEXTID, ProductId AS SortId FROM Products WHERE LANGID = @LANGID"))
			{
				adapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));
				Utils.AdapterFill(adapter, result.Products);
			}
			using (DbDataAdapter adapter = Utils.CreateApplicationDataAdapter("SELECT BONNETID, LANGID, [TEXT], TEXTID FROM Bonnets WHERE LANGID = @LANGID"))
			{
				adapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));
				Utils.AdapterFill(adapter, result.Bonnets);
			}
			using (DbDataAdapter adapter = Utils.CreateApplicationDataAdapter("SELECT LIFTCHARID, LANGID, [TEXT], TEXTID FROM OC WHERE LANGID = @LANGID"))
			{
				adapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));
				Utils.AdapterFill(adapter, result.LiftChars);
			}
			// DISTINCT gives one row per product and type pair, however many valves share it.
			using (DbDataAdapter adapter = Utils.CreateApplicationDataAdapter("SELECT DISTINCT PRODUCTID, TYPEID FROM VALVELIST"))
			{
				Utils.AdapterFill(adapter, result.HASTYPES);
			}
			result.AcceptChanges();
			return result;
		}
	}
}
