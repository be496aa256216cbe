using System.Data.Common;

namespace Pelvirel.Valvestar.Core.DAL.Names
{
	/// <summary>
	/// The texts of one text id in every language.
	/// </summary>
	public static class Name
	{
		/// <summary>
		/// Reads the texts of the application database; a text the user has translated in the
		/// user database replaces the application's text of that language.
		/// </summary>
		public static NamesDataSet GetNames(int textId)
		{
			NamesDataSet result = new NamesDataSet();
			using (DbDataAdapter adapter = Utils.CreateApplicationDataAdapter("SELECT TEXTID, LANGID, [TEXT], CATEGORY FROM TEXTCONTENT WHERE TEXTID = @TEXTID"))
			{
				adapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@TEXTID", textId));
				Utils.AdapterFill(adapter, result.TEXTCONTENT);
			}
			using (DbDataAdapter adapter = Utils.CreateUserDataAdapter())
			{
				adapter.SelectCommand.CommandText = "SELECT TEXTID, LANGID, [TEXT], CATEGORY FROM TEXTCONTENT WHERE TEXTID = @TEXTID";
				adapter.SelectCommand.Parameters.Add(Utils.CreateUserParameter("@TEXTID", textId));
				Utils.AdapterFill(adapter, result.TEXTCONTENT);
			}
			result.AcceptChanges();
			return result;
		}
	}
}
