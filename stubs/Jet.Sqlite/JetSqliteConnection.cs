// Stand-in for the Access/Jet OLE DB connection: wraps a Mono.Data.Sqlite connection; the
// connection string ("Data Source=<file>") goes to SQLite unchanged.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Jet.Sqlite
{
	/// <summary>
	/// State, Database, DataSource and ServerVersion are read straight from the wrapped SQLite
	/// connection, so ServerVersion gives the SQLite library's version rather than the provider's
	/// version that OleDbConnection reports.
	/// </summary>
	public sealed class JetSqliteConnection : DbConnection
	{
		private readonly SqliteConnection _inner;

		public JetSqliteConnection()
		{
			_inner = new SqliteConnection();
		}

		public JetSqliteConnection(string connectionString) : this()
		{
			ConnectionString = connectionString;
		}

		internal SqliteConnection Inner
		{
			get { return _inner; }
		}

		public override string ConnectionString
		{
			get { return _inner.ConnectionString; }
			set { _inner.ConnectionString = value; }
		}

		public override string Database
		{
			get { return _inner.Database; }
		}

		public override string DataSource
		{
			get { return _inner.DataSource; }
		}

		public override string ServerVersion
		{
			get { return _inner.ServerVersion; }
		}

		public override ConnectionState State
		{
			get { return _inner.State; }
		}

		public override void Open()
		{
			_inner.Open();
		}

		public override void Close()
		{
			_inner.Close();
		}

		public override void ChangeDatabase(string databaseName)
		{
			_inner.ChangeDatabase(databaseName);
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new JetSqliteTransaction(this, _inner.BeginTransaction(isolationLevel));
		}

		protected override DbCommand CreateDbCommand()
		{
			JetSqliteCommand command = new JetSqliteCommand();
			command.Connection = this;
			return command;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_inner.Dispose();
			base.Dispose(disposing);
		}
	}

	public sealed class JetSqliteTransaction : DbTransaction
	{
		private readonly JetSqliteConnection _connection;
		private readonly SqliteTransaction _inner;

		internal JetSqliteTransaction(JetSqliteConnection connection, SqliteTransaction inner)
		{
			_connection = connection;
			_inner = inner;
		}

		internal SqliteTransaction Inner
		{
			get { return _inner; }
		}

		protected override DbConnection DbConnection
		{
			get { return _connection; }
		}

		public override IsolationLevel IsolationLevel
		{
			get { return _inner.IsolationLevel; }
		}

		public override void Commit()
		{
			_inner.Commit();
		}

		public override void Rollback()
		{
			_inner.Rollback();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_inner.Dispose();
			base.Dispose(disposing);
		}
	}
}
