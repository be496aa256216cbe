using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Reflection;
using Pelvirel.Valvestar.Core.DAL;
using Settings = Pelvirel.Valvestar.Core.Properties.Settings;

namespace Pelvirel.Valvestar.Core
{
	/// <summary>
	/// Database access. The application database (catalogue) and the user database (the user's
	/// own texts, gases, liquids) are SQLite files reached through the Jet-dialect provider; a
	/// missing file is made from the SQL script embedded in this assembly.
	/// Every command and adapter gets its own new, closed connection: callers open and close it
	/// themselves, and fills run on several threads at once.
	/// </summary>
	public static partial class Utils
	{
		public const int DatabaseVersionRequired = 1;

		private const string ApplicationScriptResource = "Pelvirel.Valvestar.Database.application";
		private const string UserScriptResource = "Pelvirel.Valvestar.Database.user";
		private const string WebUserScriptResource = "Pelvirel.Valvestar.Database.webusers";

		private static readonly object DatabaseFileLock = new object();

		public static DbProviderFactory GetApplicationDbProviderFactory()
		{
			return Jet.Sqlite.JetSqliteFactory.Instance;
		}

		public static string ApplicationDatabaseConnectionString
		{
			get { return GetConnectionString(Settings.Default.ApplicationDatabaseFile, ApplicationScriptResource); }
		}

		private static string UserDatabaseConnectionString
		{
			get { return GetConnectionString(Settings.Default.UserDatabaseFile, UserScriptResource); }
		}

		/// <summary>
		/// The web user store's connection string from configuration: its Data Source is taken and
		/// made like the other two databases.
		/// </summary>
		internal static string GetWebUserConnectionString(string configuredConnectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = configuredConnectionString;
			return GetConnectionString((string)builder["Data Source"], WebUserScriptResource);
		}

		/// <summary>
		/// A relative file name is taken in the user's application-data folder.
		/// </summary>
		private static string GetConnectionString(string file, string scriptResource)
		{
			string path = Path.IsPathRooted(file) ? file : Path.Combine(UserDataFolder, file);
			string connectionString = "Data Source=" + path;
			EnsureDatabase(path, scriptResource);
			return connectionString;
		}

		/// <summary>
		/// The program makes a missing database file from its SQL: the schema script (name.sql)
		/// and then its rows (name-data.sql, when shipped) run in one transaction on a new file,
		/// and a failed run leaves no file behind.
		/// </summary>
		private static void EnsureDatabase(string path, string scriptResource)
		{
			if (File.Exists(path)) return;
			lock (DatabaseFileLock)
			{
				if (File.Exists(path)) return;
				string script = ReadScript(scriptResource + ".sql");
				if (script == null) throw new FileNotFoundException(scriptResource + ".sql");
				script += Environment.NewLine + ReadScript(scriptResource + "-data.sql");
				string temporaryPath = path + ".new";
				if (File.Exists(temporaryPath)) File.Delete(temporaryPath);
				try
				{
					using (DbConnection connection = GetApplicationDbProviderFactory().CreateConnection())
					{
						connection.ConnectionString = "Data Source=" + temporaryPath;
						connection.Open();
						using (DbTransaction transaction = connection.BeginTransaction())
						using (DbCommand command = connection.CreateCommand())
						{
							command.Transaction = transaction;
							command.CommandText = script;
							command.ExecuteNonQuery();
							transaction.Commit();
						}
						connection.Close();
					}
					File.Move(temporaryPath, path);
				}
				finally
				{
					if (File.Exists(temporaryPath)) File.Delete(temporaryPath);
				}
			}
		}

		private static string ReadScript(string resourceName)
		{
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
			{
				if (stream == null) return null;
				using (StreamReader reader = new StreamReader(stream))
					return reader.ReadToEnd();
			}
		}

		private static DbConnection CreateApplicationConnection()
		{
			DbConnection connection = GetApplicationDbProviderFactory().CreateConnection();
			connection.ConnectionString = ApplicationDatabaseConnectionString;
			return connection;
		}

		private static DbConnection CreateUserConnection()
		{
			DbConnection connection = GetApplicationDbProviderFactory().CreateConnection();
			connection.ConnectionString = UserDatabaseConnectionString;
			return connection;
		}

		public static DbCommand CreateApplicationCommand(string sql)
		{
			DbCommand command = GetApplicationDbProviderFactory().CreateCommand();
			command.CommandText = sql;
			command.Connection = CreateApplicationConnection();
			return command;
		}

		public static DbDataAdapter CreateApplicationDataAdapter()
		{
			return CreateDataAdapter(CreateApplicationConnection());
		}

		public static DbDataAdapter CreateApplicationDataAdapter(string selectSql)
		{
			DbDataAdapter adapter = CreateApplicationDataAdapter();
			adapter.SelectCommand.CommandText = selectSql;
			return adapter;
		}

		public static DbDataAdapter CreateUserDataAdapter()
		{
			return CreateDataAdapter(CreateUserConnection());
		}

		/// <summary>
		/// Select, insert, update and delete commands that share the one connection of this adapter.
		/// </summary>
		private static DbDataAdapter CreateDataAdapter(DbConnection connection)
		{
			DbProviderFactory factory = GetApplicationDbProviderFactory();
			DbDataAdapter adapter = factory.CreateDataAdapter();
			adapter.SelectCommand = factory.CreateCommand();
			adapter.InsertCommand = factory.CreateCommand();
			adapter.UpdateCommand = factory.CreateCommand();
			adapter.DeleteCommand = factory.CreateCommand();
			adapter.SelectCommand.Connection = connection;
			adapter.InsertCommand.Connection = connection;
			adapter.UpdateCommand.Connection = connection;
			adapter.DeleteCommand.Connection = connection;
			return adapter;
		}

		public static DbCommand CreateWebUserCommand(string sql)
		{
			DbCommand command = ConfigurationUtil.WebUserStore.CreateCommand(sql);
			command.Connection = ConfigurationUtil.WebUserStore.CreateConnection();
			return command;
		}

		/// <summary>
		/// "@NAME" binds to source column NAME; "@Original_NAME" to the original version of NAME.
		/// </summary>
		public static DbParameter CreateApplicationParameter(string name)
		{
			DbParameter parameter = GetApplicationDbProviderFactory().CreateParameter();
			string column = name.Remove(0, 1);
			if (column.StartsWith("Original_"))
			{
				parameter.SourceVersion = DataRowVersion.Original;
				column = column.Remove(0, 9);
			}
			parameter.SourceColumn = column;
			parameter.ParameterName = name;
			return parameter;
		}

		/// <summary>
		/// An enum value is passed as its number.
		/// </summary>
		public static DbParameter CreateApplicationParameter(string name, object value)
		{
			DbParameter parameter = CreateApplicationParameter(name);
			parameter.Value = value is Enum ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : (value ?? DBNull.Value);
			return parameter;
		}

		/// <summary>
		/// Callers pass either a value or a source column as the string: it is set as both. A
		/// plain command ignores SourceColumn, and an adapter's Update overwrites Value from the row.
		/// </summary>
		public static DbParameter CreateApplicationParameter(string name, string sourceColumnOrValue)
		{
			DbParameter parameter = CreateApplicationParameter(name, (object)sourceColumnOrValue);
			if (!String.IsNullOrEmpty(sourceColumnOrValue)) parameter.SourceColumn = sourceColumnOrValue;
			return parameter;
		}

		public static DbParameter CreateApplicationParameter(string name, string sourceColumn, object value)
		{
			DbParameter parameter = CreateApplicationParameter(name, value);
			parameter.SourceColumn = sourceColumn;
			return parameter;
		}

		public static DbParameter CreateUserParameter(string name)
		{
			return CreateApplicationParameter(name);
		}

		public static DbParameter CreateUserParameter(string name, object value)
		{
			return CreateApplicationParameter(name, value);
		}

		public static DbParameter CreateUserParameter(string name, string sourceColumn)
		{
			return CreateApplicationParameter(name, sourceColumn);
		}

		/// <summary>
		/// Fills the table; the adapter's own connection is opened and closed around the fill.
		/// </summary>
		public static void AdapterFill(DbDataAdapter adapter, DataTable table)
		{
			DbConnection connection = adapter.SelectCommand.Connection;
			bool opened = connection.State == ConnectionState.Closed;
			if (opened) connection.Open();
			try
			{
				adapter.Fill(table);
			}
			finally
			{
				if (opened) connection.Close();
			}
		}

		/// <summary>
		/// Runs the action; a database that is busy (another thread making or writing the file)
		/// gets a second try.
		/// </summary>
		public static void DoBugSafeAction(BackWorkerHandler action)
		{
			try
			{
				action();
			}
			catch (DbException)
			{
				System.Threading.Thread.Sleep(50);
				action();
			}
		}

		/// <summary>
		/// Invariant culture for the typed set's filters and sorts, and no constraint checks while
		/// tables fill in any order.
		/// </summary>
		public static void TuneDataset(DataSet dataSet)
		{
			if (dataSet == null) return;
			dataSet.Locale = CultureInfo.InvariantCulture;
			dataSet.EnforceConstraints = false;
		}

		/// <summary>
		/// The version number the application database's script writes (SQLite user_version).
		/// </summary>
		public static int GetDatabaseVersion()
		{
			using (DbCommand command = CreateApplicationCommand("PRAGMA user_version"))
			{
				command.Connection.Open();
				try
				{
					return Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture);
				}
				finally
				{
					command.Connection.Close();
				}
			}
		}
	}
}
