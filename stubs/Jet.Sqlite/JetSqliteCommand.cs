// Stand-in for the Access/Jet OLE DB command: translates its Jet SQL (see JetSql) and runs it
// through a Mono.Data.Sqlite command on the wrapped connection.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Jet.Sqlite
{
	/// <summary>
	/// Each execution builds a new Mono.Data.Sqlite command from the translated text; parameters
	/// bind by name, unlike OleDbCommand, which binds them by position, and CommandType is never
	/// read.
	/// </summary>
	public sealed class JetSqliteCommand : DbCommand
	{
		private readonly JetSqliteParameterCollection _parameters = new JetSqliteParameterCollection();
		private JetSqliteConnection _connection;
		private JetSqliteTransaction _transaction;

		public JetSqliteCommand()
		{
			CommandType = CommandType.Text;
			CommandTimeout = 30;
			UpdatedRowSource = UpdateRowSource.None;
		}

		public JetSqliteCommand(string commandText, JetSqliteConnection connection) : this()
		{
			CommandText = commandText;
			_connection = connection;
		}

		public override string CommandText { get; set; }

		public override int CommandTimeout { get; set; }

		public override CommandType CommandType { get; set; }

		public override bool DesignTimeVisible { get; set; }

		public override UpdateRowSource UpdatedRowSource { get; set; }

		protected override DbConnection DbConnection
		{
			get { return _connection; }
			set { _connection = (JetSqliteConnection)value; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return _parameters; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return _transaction; }
			set { _transaction = (JetSqliteTransaction)value; }
		}

		protected override DbParameter CreateDbParameter()
		{
			return new JetSqliteParameter();
		}

		private SqliteCommand CreateInnerCommand()
		{
			if (_connection == null)
				throw new InvalidOperationException("The command has no connection.");
			SqliteCommand command = new SqliteCommand(JetSql.Translate(CommandText, _parameters.Items), _connection.Inner);
			if (_transaction != null)
				command.Transaction = _transaction.Inner;
			command.CommandTimeout = CommandTimeout;
			foreach (JetSqliteParameter p in _parameters.Items)
			{
				SqliteParameter inner = new SqliteParameter(JetSql.ParameterText(p.ParameterName ?? ""));
				inner.Value = JetSql.ToDatabaseValue(p.Value);
				command.Parameters.Add(inner);
			}
			return command;
		}

		public override int ExecuteNonQuery()
		{
			using (SqliteCommand command = CreateInnerCommand())
				return command.ExecuteNonQuery();
		}

		public override object ExecuteScalar()
		{
			using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
			{
				if (reader.Read() && reader.FieldCount > 0)
					return reader.GetValue(0);
				return null;
			}
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			SqliteCommand command = CreateInnerCommand();
			return new JetSqliteDataReader(command, command.ExecuteReader(behavior));
		}

		/// <summary>
		/// Does nothing in this stub, unlike OleDbCommand, which prepares the command on the
		/// provider.
		/// </summary>
		public override void Prepare()
		{
		}

		public override void Cancel()
		{
		}
	}
}
