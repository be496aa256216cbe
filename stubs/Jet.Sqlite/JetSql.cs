// Stand-in for the Access/Jet SQL engine's dialect: rewrites the few Jet forms that the
// program's SQL holds into SQLite (TOP n, one-argument IsNull, True/False of Yes/No columns
// stored as -1/0, [Table.Column] in one bracket, and the parameters of Access saved queries),
// and turns parameter values into what a Jet database holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Jet.Sqlite
{
	internal static class JetSql
	{
		private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

		internal static string Translate(string sql, IList<JetSqliteParameter> parameters)
		{
			if (String.IsNullOrEmpty(sql))
				return sql;

			// String literals are kept out of every rewrite.
			List<string> literals = new List<string>();
			string text = Regex.Replace(sql, "'(?:[^']|'')*'", delegate(Match m)
			{
				literals.Add(m.Value);
				return "\u0001" + (literals.Count - 1).ToString(CultureInfo.InvariantCulture) + "\u0001";
			});

			// [Textcontent.Text] names a column of a table in Jet, one name in SQLite; in the
			// select list Jet also names the result column "Textcontent.Text".
			const string qualified = @"\[([A-Za-z_]\w*)\.([A-Za-z_]\w*)\]";
			Match from = Regex.Match(text, @"\bFROM\b", Options);
			int selectEnd = !Regex.IsMatch(text, @"^\s*SELECT\b", Options) ? 0 : from.Success ? from.Index : text.Length;
			text = Regex.Replace(text.Substring(0, selectEnd), qualified, "[$1].[$2] AS [$1.$2]")
				+ Regex.Replace(text.Substring(selectEnd), qualified, "[$1].[$2]");

			text = ReplaceIsNull(text);

			// Jet stores Yes/No as -1/0.
			text = Regex.Replace(text, @"\bTrue\b", "-1", Options);
			text = Regex.Replace(text, @"\bFalse\b", "0", Options);

			Match top = Regex.Match(text, @"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s+(\d+)\s+", Options);
			if (top.Success)
			{
				text = top.Groups[1].Value + text.Substring(top.Length);
				text = text.TrimEnd();
				bool semicolon = text.EndsWith(";", StringComparison.Ordinal);
				if (semicolon)
					text = text.Substring(0, text.Length - 1);
				text = text + " LIMIT " + top.Groups[2].Value + (semicolon ? ";" : "");
			}

			text = AddSavedQueryParameters(text, parameters);

			return Regex.Replace(text, "\u0001(\\d+)\u0001", delegate(Match m)
			{
				return literals[Int32.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)];
			});
		}

		// IsNull(x) with one argument is Jet's null test.
		private static string ReplaceIsNull(string text)
		{
			MatchCollection matches = Regex.Matches(text, @"\bIsNull\s*\(", Options);
			for (int k = matches.Count - 1; k >= 0; k--)
			{
				Match m = matches[k];
				int start = m.Index + m.Length;
				int depth = 1;
				bool comma = false;
				int i = start;
				for (; i < text.Length && depth > 0; i++)
				{
					char c = text[i];
					if (c == '(') depth++;
					else if (c == ')') depth--;
					else if (c == ',' && depth == 1) comma = true;
				}
				if (depth != 0 || comma)
					continue;
				string argument = text.Substring(start, i - 1 - start);
				text = text.Substring(0, m.Index) + "((" + argument + ") IS NULL)" + text.Substring(i);
			}
			return text;
		}

		// A saved Access query takes its parameters by name; its view carries a column of that
		// name, so a parameter that the statement does not mention filters that column.
		private static string AddSavedQueryParameters(string text, IList<JetSqliteParameter> parameters)
		{
			if (parameters == null || parameters.Count == 0)
				return text;
			if (!Regex.IsMatch(text, @"^\s*SELECT\b", Options) || Regex.IsMatch(text, @"\bWHERE\b", Options))
				return text;

			StringBuilder filter = new StringBuilder();
			foreach (JetSqliteParameter p in parameters)
			{
				string name = p.ParameterName ?? "";
				string column = name.TrimStart('@', ':', '$');
				if (column.Length == 0 || Regex.IsMatch(text, "[@:$]" + Regex.Escape(column) + @"\b", Options))
					continue;
				filter.Append(filter.Length == 0 ? " WHERE " : " AND ");
				filter.Append("[").Append(column).Append("] = ").Append(ParameterText(name));
			}
			if (filter.Length == 0)
				return text;

			Match order = Regex.Match(text, @"\bORDER\s+BY\b", Options);
			if (order.Success)
				return text.Substring(0, order.Index).TrimEnd() + filter + " " + text.Substring(order.Index);
			text = text.TrimEnd();
			if (text.EndsWith(";", StringComparison.Ordinal))
				return text.Substring(0, text.Length - 1) + filter + ";";
			return text + filter;
		}

		internal static string ParameterText(string name)
		{
			return (name.StartsWith("@") || name.StartsWith(":") || name.StartsWith("$")) ? name : "@" + name;
		}

		internal static object ToDatabaseValue(object value)
		{
			if (value == null)
				return DBNull.Value;
			if (value is bool)
				return (bool)value ? -1 : 0;
			if (value is Enum)
				return Convert.ToInt64(value, CultureInfo.InvariantCulture);
			return value;
		}

		// Jet has no 64-bit integer: integers come back as Int32.
		internal static object FromDatabaseValue(object value)
		{
			if (value is long)
			{
				long l = (long)value;
				if (l >= Int32.MinValue && l <= Int32.MaxValue)
					return (int)l;
			}
			return value;
		}

		internal static Type FromDatabaseType(Type type)
		{
			return type == typeof(long) ? typeof(int) : type;
		}
	}
}
