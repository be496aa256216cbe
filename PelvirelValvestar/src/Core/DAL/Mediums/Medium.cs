/*
 * Loads the gas and liquid lists of one language and keeps each language's typed dataset in a
 * static cache. Each list is filled twice with the same query, first from the application database
 * and then from the user database. FULLNAME is then computed and the changes are accepted. Writes
 * go through Update, which rewrites every added, changed or deleted row as separate delete and
 * insert statements. Execute runs each statement, and the cache is cleared afterwards so the next
 * Get reads the lists again. GetNextTEXTNR hands out user text ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Pelvirel.Valvestar.Core.Dictionary;

namespace Pelvirel.Valvestar.Core.DAL.Mediums
{
	/// <summary>
	/// The gases and liquids of the sizing: the catalogue's (application database, text ids below
	/// 100000) and the user's own (user database, text ids from 100000 on), in one language.
	/// </summary>
	public static class Medium
	{
		private const int FirstUserTextId = 100000;
		private const int GasCategory = 8;
		private const int LiquidCategory = 12;

		/// <summary>
		/// Keyed by language id and created on first use; Update empties them.
		/// </summary>
		internal static Dictionary<int, GasesDataSet> _gases;
		internal static Dictionary<int, LiquidsDataSet> _liquids;
		/// <summary>
		/// Last id GetNextTEXTNR returned in this process, so ids keep rising even before the new
		/// rows are written: with a database maximum of 100004 and 100006 here, the next call
		/// returns 100007.
		/// </summary>
		private static int _lastTextNr;

		public static GasesDataSet GetGases(int lcid)
		{
			if (_gases == null) _gases = new Dictionary<int, GasesDataSet>();
			GasesDataSet result;
			// On a hit the cached dataset itself is returned, so every caller of one language
			// shares the same instance until Update clears the cache.
			if (!_gases.TryGetValue(lcid, out result))
			{
				result = new GasesDataSet();
				const string sql = "SELECT FORMULA, M, K, Z, [TEXT], LANGID, TEXTID, IsRefrigerant, CATEGORY, NeutralName, UserId AS USERID FROM GetAllGases WHERE LANGID = @LANGID";
				Fill(Utils.CreateApplicationDataAdapter(sql), result.Gases, lcid);
				// The user's rows are appended to the same table after the application's rows.
				Fill(UserAdapter(sql), result.Gases, lcid);
				foreach (GasesDataSet.GasesRow row in result.Gases)
					row.FULLNAME = GetFullName(row, result.Gases.TEXTColumn, result.Gases.FORMULAColumn);
				// Accepting after FULLNAME is set leaves every row Unchanged, so Update later
				// writes only the rows the user edits; without it every loaded row would be
				// written back.
				result.AcceptChanges();
				_gases.Add(lcid, result);
			}
			return result;
		}

		public static LiquidsDataSet GetLiquids(int lcid)
		{
			if (_liquids == null) _liquids = new Dictionary<int, LiquidsDataSet>();
			LiquidsDataSet result;
			if (!_liquids.TryGetValue(lcid, out result))
			{
				result = new LiquidsDataSet();
				const string sql = "SELECT FORMULA, RHO, [TEXT], LANGID, TEXTID, IsRefrigerant, CATEGORY, NeutralName, UserId AS USERID FROM GetAllLiquids WHERE LANGID = @LANGID";
				Fill(Utils.CreateApplicationDataAdapter(sql), result.Liquids, lcid);
				Fill(UserAdapter(sql), result.Liquids, lcid);
				foreach (LiquidsDataSet.LiquidsRow row in result.Liquids)
					row.FULLNAME = GetFullName(row, result.Liquids.TEXTColumn, result.Liquids.FORMULAColumn);
				result.AcceptChanges();
				_liquids.Add(lcid, result);
			}
			return result;
		}

		/// <summary>
		/// A text id for a new medium of the user: above every id of the user database and above
		/// every id handed out before.
		/// </summary>
		public static int GetNextTEXTNR()
		{
			using (DbDataAdapter adapter = UserAdapter("SELECT MAX(TEXTID) FROM TEXTCONTENT"))
			{
				DbCommand command = adapter.SelectCommand;
				command.Connection.Open();
				object max;
				try
				{
					max = command.ExecuteScalar();
				}
				finally
				{
					command.Connection.Close();
				}
				// An empty TEXTCONTENT gives DBNull, and a maximum below 100000 is raised to it,
				// so with nothing handed out before the first id is 100001.
				int highest = (max == null || max == DBNull.Value) ? FirstUserTextId : Math.Max(FirstUserTextId, Convert.ToInt32(max));
				_lastTextNr = Math.Max(_lastTextNr, highest) + 1;
				return _lastTextNr;
			}
		}

		public static void UpdateGasesInUserDb(GasesDataSet gases)
		{
			// Arguments are: is a gas table, write to the user database.
			Update(gases.Gases, true, true);
		}

		public static void UpdateGasesInApplicationDb(GasesDataSet gases)
		{
			Update(gases.Gases, true, false);
		}

		public static void UpdateLiquidsInUserDb(LiquidsDataSet liquids)
		{
			Update(liquids.Liquids, false, true);
		}

		public static void UpdateLiquidsInApplicationDb(LiquidsDataSet liquids)
		{
			Update(liquids.Liquids, false, false);
		}

		private static DbDataAdapter UserAdapter(string sql)
		{
			DbDataAdapter adapter = Utils.CreateUserDataAdapter();
			adapter.SelectCommand.CommandText = sql;
			return adapter;
		}

		/// <summary>
		/// The using disposes the adapter passed in, so each adapter serves one fill.
		/// </summary>
		private static void Fill(DbDataAdapter adapter, DataTable table, int lcid)
		{
			using (adapter)
			{
				adapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));
				Utils.AdapterFill(adapter, table);
			}
		}

		/// <summary>
		/// "Name (formula)", or the name alone when there is no formula.
		/// </summary>
		private static string GetFullName(DataRow row, DataColumn text, DataColumn formula)
		{
			string name = row[text].ToString();
			string chemical = row[formula].ToString();
			return chemical.Length == 0 ? name : name + " (" + chemical + ")";
		}

		/// <summary>
		/// Writes the added, changed and deleted media of one database: the user's (text id from
		/// 100000 on) to the user database, the others to the application database. The name goes
		/// to the row's language and, as the neutral name, to the default language; texts in other
		/// languages stay.
		/// </summary>
		private static void Update(DataTable table, bool isGas, bool userDb)
		{
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Unchanged) continue;
				// A deleted row only exposes its original values; reading the current version
				// would throw.
				DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
				int textId = Convert.ToInt32(row["TEXTID", version]);
				// A row whose id is on the other side of 100000 is left for the other Update call,
				// e.g. id 100003 is skipped when userDb is false.
				if ((textId >= FirstUserTextId) != userDb) continue;

				// The data rows go before MEDIUM, and added and changed rows take the same path.
				// An update is therefore always delete then insert.
				Execute(userDb, "DELETE FROM " + (isGas ? "HASGASDATA" : "HASLIQUIDDATA") + " WHERE TEXTID = @TEXTID", textId);
				Execute(userDb, "DELETE FROM MEDIUM WHERE TEXTID = @TEXTID", textId);
				if (row.RowState == DataRowState.Deleted)
				{
					// A deletion removes the texts of every language, whereas an update keeps the
					// other languages.
					Execute(userDb, "DELETE FROM TEXTCONTENT WHERE TEXTID = @TEXTID", textId);
					continue;
				}

				Execute(userDb, "INSERT INTO MEDIUM (TEXTID, FORMULA, IsRefrigerant) VALUES (@TEXTID, @FORMULA, @ISREFRIGERANT)", textId,
					Utils.CreateApplicationParameter("@FORMULA", row["FORMULA"]),
					Utils.CreateApplicationParameter("@ISREFRIGERANT", !row.IsNull("IsRefrigerant") && (bool)row["IsRefrigerant"]));
				if (isGas)
					Execute(userDb, "INSERT INTO HASGASDATA (TEXTID, M, K, Z) VALUES (@TEXTID, @M, @K, @Z)", textId,
						Utils.CreateApplicationParameter("@M", row["M"]),
						Utils.CreateApplicationParameter("@K", row["K"]),
						Utils.CreateApplicationParameter("@Z", row["Z"]));
				else
					Execute(userDb, "INSERT INTO HASLIQUIDDATA (TEXTID, RHO) VALUES (@TEXTID, @RHO)", textId,
						Utils.CreateApplicationParameter("@RHO", row["RHO"]));

				// A missing category falls back to 8 for gases and 12 for liquids, and a missing
				// language falls back to the default language.
				int category = row.IsNull("CATEGORY") ? (isGas ? GasCategory : LiquidCategory) : Convert.ToInt32(row["CATEGORY"]);
				int lcid = row.IsNull("LANGID") ? LangDict.DefaultLang : Convert.ToInt32(row["LANGID"]);
				Execute(userDb, "DELETE FROM TEXTCONTENT WHERE TEXTID = @TEXTID AND (LANGID = @DEFAULTLANG OR LANGID = @LANGID)", textId,
					Utils.CreateApplicationParameter("@DEFAULTLANG", LangDict.DefaultLang),
					Utils.CreateApplicationParameter("@LANGID", lcid));
				// An empty or null neutral name falls back to the row's TEXT.
				string neutralName = row.IsNull("NeutralName") || row["NeutralName"].ToString().Length == 0 ? row["TEXT"].ToString() : row["NeutralName"].ToString();
				Execute(userDb, "INSERT INTO TEXTCONTENT (TEXTID, LANGID, [TEXT], CATEGORY) VALUES (@TEXTID, @LANGID, @TEXT, @CATEGORY)", textId,
					Utils.CreateApplicationParameter("@LANGID", LangDict.DefaultLang),
					Utils.CreateApplicationParameter("@TEXT", (object)neutralName),
					Utils.CreateApplicationParameter("@CATEGORY", category));
				// When the row's language is the default, only the neutral name is written for it,
				// so that row's TEXT is not stored separately.
				if (lcid != LangDict.DefaultLang)
					Execute(userDb, "INSERT INTO TEXTCONTENT (TEXTID, LANGID, [TEXT], CATEGORY) VALUES (@TEXTID, @LANGID, @TEXT, @CATEGORY)", textId,
						Utils.CreateApplicationParameter("@LANGID", lcid),
						Utils.CreateApplicationParameter("@TEXT", row["TEXT"]),
						Utils.CreateApplicationParameter("@CATEGORY", category));
			}
			// Every language's cached list is read again with the changes.
			if (isGas && _gases != null) _gases.Clear();
			if (!isGas && _liquids != null) _liquids.Clear();
		}

		private static void Execute(bool userDb, string sql, int textId, params DbParameter[] parameters)
		{
			// Each statement gets its own adapter and connection, opened just around the command.
			using (DbDataAdapter adapter = userDb ? UserAdapter(sql) : Utils.CreateApplicationDataAdapter(sql))
			{
				DbCommand command = adapter.SelectCommand;
				// @TEXTID always comes first, and the statement-specific parameters follow it.
				command.Parameters.Add(Utils.CreateApplicationParameter("@TEXTID", textId));
				command.Parameters.AddRange(parameters);
				command.Connection.Open();
				try
				{
					command.ExecuteNonQuery();
				}
				finally
				{
					command.Connection.Close();
				}
			}
		}
	}
}
