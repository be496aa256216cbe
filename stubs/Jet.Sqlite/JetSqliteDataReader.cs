// Stand-in for the Access/Jet OLE DB data reader: reads through a Mono.Data.Sqlite reader and
// gives integers as Int32, as Jet does (Yes/No columns declared YESNO come back as Boolean).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Jet.Sqlite
{
	/// <summary>
	/// Each value passes through JetSql.FromDatabaseValue, and most typed getters convert it with
	/// Convert, so GetBoolean gives true for a stored -1 and GetString gives an empty string for a
	/// SQL NULL, unlike OleDbDataReader, whose typed getters do no conversion and throw
	/// InvalidCastException when the column holds another type.
	/// </summary>
	public sealed class JetSqliteDataReader : DbDataReader
	{
		private readonly SqliteCommand _command;
		private readonly SqliteDataReader _inner;

		internal JetSqliteDataReader(SqliteCommand command, SqliteDataReader inner)
		{
			_command = command;
			_inner = inner;
		}

		public override int Depth
		{
			get { return _inner.Depth; }
		}

		public override int FieldCount
		{
			get { return _inner.FieldCount; }
		}

		public override bool HasRows
		{
			get { return _inner.HasRows; }
		}

		public override bool IsClosed
		{
			get { return _inner.IsClosed; }
		}

		public override int RecordsAffected
		{
			get { return _inner.RecordsAffected; }
		}

		public override object this[int ordinal]
		{
			get { return GetValue(ordinal); }
		}

		public override object this[string name]
		{
			get { return GetValue(GetOrdinal(name)); }
		}

		public override bool Read()
		{
			return _inner.Read();
		}

		public override bool NextResult()
		{
			return _inner.NextResult();
		}

		public override void Close()
		{
			_inner.Close();
			_command.Dispose();
		}

		public override DataTable GetSchemaTable()
		{
			DataTable schema = _inner.GetSchemaTable();
			if (schema != null && schema.Columns.Contains("DataType"))
				foreach (DataRow row in schema.Rows)
					if (row["DataType"] is Type)
						row["DataType"] = JetSql.FromDatabaseType((Type)row["DataType"]);
			return schema;
		}

		public override string GetName(int ordinal)
		{
			return _inner.GetName(ordinal);
		}

		public override int GetOrdinal(string name)
		{
			return _inner.GetOrdinal(name);
		}

		public override string GetDataTypeName(int ordinal)
		{
			return _inner.GetDataTypeName(ordinal);
		}

		public override Type GetFieldType(int ordinal)
		{
			return JetSql.FromDatabaseType(_inner.GetFieldType(ordinal));
		}

		public override object GetValue(int ordinal)
		{
			return JetSql.FromDatabaseValue(_inner.GetValue(ordinal));
		}

		public override int GetValues(object[] values)
		{
			int count = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < count; i++)
				values[i] = GetValue(i);
			return count;
		}

		public override bool IsDBNull(int ordinal)
		{
			return _inner.IsDBNull(ordinal);
		}

		public override bool GetBoolean(int ordinal)
		{
			return Convert.ToBoolean(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override byte GetByte(int ordinal)
		{
			return Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			return _inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		public override char GetChar(int ordinal)
		{
			return _inner.GetChar(ordinal);
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			return _inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		public override DateTime GetDateTime(int ordinal)
		{
			return _inner.GetDateTime(ordinal);
		}

		public override decimal GetDecimal(int ordinal)
		{
			return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override double GetDouble(int ordinal)
		{
			return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override float GetFloat(int ordinal)
		{
			return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override Guid GetGuid(int ordinal)
		{
			return _inner.GetGuid(ordinal);
		}

		public override short GetInt16(int ordinal)
		{
			return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override int GetInt32(int ordinal)
		{
			return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override long GetInt64(int ordinal)
		{
			return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override string GetString(int ordinal)
		{
			return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override IEnumerator GetEnumerator()
		{
			return new DbEnumerator(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}
	}
}
