// Stand-in for the Access/Jet OLE DB parameter and its collection: plain holders whose values
// go to Mono.Data.Sqlite when the command runs (Yes/No values as -1/0, enums as integers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Jet.Sqlite
{
	/// <summary>
	/// Only ParameterName and Value reach the SQLite command; DbType stays String unless set and is
	/// not inferred from Value as OleDbParameter does, and Direction, Size and the other settings
	/// are kept but never read.
	/// </summary>
	public sealed class JetSqliteParameter : DbParameter
	{
		private DbType _dbType = DbType.String;

		public JetSqliteParameter()
		{
			SourceVersion = DataRowVersion.Current;
			Direction = ParameterDirection.Input;
		}

		public JetSqliteParameter(string parameterName, object value) : this()
		{
			ParameterName = parameterName;
			Value = value;
		}

		public override DbType DbType
		{
			get { return _dbType; }
			set { _dbType = value; }
		}

		public override ParameterDirection Direction { get; set; }

		public override bool IsNullable { get; set; }

		public override string ParameterName { get; set; }

		public override int Size { get; set; }

		public override string SourceColumn { get; set; }

		public override bool SourceColumnNullMapping { get; set; }

		public override DataRowVersion SourceVersion { get; set; }

		public override object Value { get; set; }

		public override void ResetDbType()
		{
			_dbType = DbType.String;
		}
	}

	public sealed class JetSqliteParameterCollection : DbParameterCollection
	{
		private readonly List<JetSqliteParameter> _items = new List<JetSqliteParameter>();

		internal IList<JetSqliteParameter> Items
		{
			get { return _items; }
		}

		public override int Count
		{
			get { return _items.Count; }
		}

		public override object SyncRoot
		{
			get { return ((ICollection)_items).SyncRoot; }
		}

		/// <summary>
		/// Adds without checking whether the parameter already sits in another collection, which
		/// OleDbParameterCollection refuses with an ArgumentException.
		/// </summary>
		public override int Add(object value)
		{
			_items.Add((JetSqliteParameter)value);
			return _items.Count - 1;
		}

		public override void AddRange(Array values)
		{
			foreach (object value in values)
				Add(value);
		}

		public override void Clear()
		{
			_items.Clear();
		}

		public override bool Contains(object value)
		{
			return _items.Contains(value as JetSqliteParameter);
		}

		public override bool Contains(string value)
		{
			return IndexOf(value) >= 0;
		}

		public override void CopyTo(Array array, int index)
		{
			((ICollection)_items).CopyTo(array, index);
		}

		public override IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		protected override DbParameter GetParameter(int index)
		{
			return _items[index];
		}

		protected override DbParameter GetParameter(string parameterName)
		{
			int index = IndexOf(parameterName);
			if (index < 0)
				throw new IndexOutOfRangeException(parameterName);
			return _items[index];
		}

		public override int IndexOf(object value)
		{
			return _items.IndexOf(value as JetSqliteParameter);
		}

		public override int IndexOf(string parameterName)
		{
			for (int i = 0; i < _items.Count; i++)
				if (String.Equals(_items[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		public override void Insert(int index, object value)
		{
			_items.Insert(index, (JetSqliteParameter)value);
		}

		public override void Remove(object value)
		{
			_items.Remove(value as JetSqliteParameter);
		}

		public override void RemoveAt(int index)
		{
			_items.RemoveAt(index);
		}

		public override void RemoveAt(string parameterName)
		{
			RemoveAt(IndexOf(parameterName));
		}

		protected override void SetParameter(int index, DbParameter value)
		{
			_items[index] = (JetSqliteParameter)value;
		}

		protected override void SetParameter(string parameterName, DbParameter value)
		{
			SetParameter(IndexOf(parameterName), value);
		}
	}
}
