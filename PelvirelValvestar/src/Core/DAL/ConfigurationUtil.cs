/*
 * Builds provider-neutral ADO.NET connections, parameters and commands for the WebUserStore
 * connection string, and runs commands against them. The connection settings and the provider
 * factory are read from application configuration on first use and cached in static fields that
 * every caller shares. Commands from CreateCommand are meant to be handed to ExecuteNonQuery,
 * ExecuteScalar or ExecuteReader. Those supply a connection when needed and dispose the command
 * afterward, so each command object runs once.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data;

namespace Pelvirel.Valvestar.Core.DAL
{
    public static class ConfigurationUtil
    {
        public static class WebUserStore
        {
            public static readonly string ConnectionStringName = "WebUserStoreDatabaseConnectionString";

            private static ConnectionStringSettings _connStrSettings;
            /// <summary>
            /// Assigning this replaces the cached settings, but once ProviderFactory has been read
            /// its cached factory stays tied to the provider resolved first.
            /// </summary>
            public static ConnectionStringSettings ConnStrSettings
            {
                get
                {
                    if (_connStrSettings == null) _connStrSettings = ConfigurationManager.ConnectionStrings[ConnectionStringName];
                    return _connStrSettings;
                }
                set
                {
                    _connStrSettings = value;
                }
            }

            /// <summary>
            /// Not cached: the raw string goes through Utils.GetWebUserConnectionString on every
            /// read.
            /// </summary>
            public static string ConnectionString { get { return Utils.GetWebUserConnectionString(ConnStrSettings.ConnectionString); } }

            private static DbProviderFactory _providerFactory;
            private static DbProviderFactory ProviderFactory
            {
                get
                {
                    if (_providerFactory == null) _providerFactory = DbProviderFactories.GetFactory(ConnStrSettings.ProviderName);
                    return _providerFactory;
                }
            }

            public static DbConnection CreateConnection()
            {
                DbConnection conn = ProviderFactory.CreateConnection();
                // A provider factory may return null here; this turns that into an exception that
                // names the call.
                if (conn == null) throw new NullReferenceException("ProviderFactory.CreateConnection");
                conn.ConnectionString = ConnectionString;
                return conn;
            }

            public static DbParameter CreateParameter(string name, string column, object value)
            {
                // The explicit column overrides the one derived from the name, while an Original
                // row version set from the name still applies.
                DbParameter param = CreateParameter(name);
                param.SourceColumn = column;
                param.Value = value;
                return param;
            }

            public static DbParameter CreateParameter(string name, object value)
            {
                DbParameter param = CreateParameter(name);
                param.Value = value;
                return param;
            }

            public static DbParameter CreateParameter(string name)
            {
                DbParameter param = ProviderFactory.CreateParameter();
                string normalizedName = name.Remove(0, 1);
                if (normalizedName.StartsWith("Original_"))
                {
                    param.SourceVersion = DataRowVersion.Original;
                    normalizedName = normalizedName.Remove(0, 9);
                }
                param.SourceColumn = normalizedName;
                param.ParameterName = name;
                return param;
            }

            public static DbCommand CreateCommand(string commandText, params DbParameter[] parameters)
            {
                DbCommand cmd = ProviderFactory.CreateCommand();
                if (cmd == null) throw new NullReferenceException("ProviderFactory.CreateCommand");
                cmd.CommandText = commandText;
                // Parameters are added in the order given; an empty params array adds none.
                cmd.Parameters.AddRange(parameters);
                return cmd;
            }

            public static int ExecuteNonQuery(DbCommand cmd)
            {
                // These flags record what this call created or opened, so the finally block undoes
                // only that work; a connection that was already open is left open.
                bool createConn = false;
                bool openConn = false;
                DbConnection conn = cmd.Connection;
                if (cmd.Connection == null)
                {
                    conn = CreateConnection();
                    cmd.Connection = conn;
                    createConn = true;
                }
                try
                {
                    // The command is disposed even on success, so it cannot be executed again
                    // afterward.
                    using (cmd)
                    {
                        if (conn.State == ConnectionState.Closed)
                        {
                            conn.Open();
                            openConn = true;
                        }
                        int result = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        return result;
                    }
                }
                finally
                {
                    // A connection that the caller passed in closed is returned closed.
                    if (openConn) conn.Close();
                    if (createConn)
                    {
                        conn.Close();
                        cmd.Connection = null;
                        cmd.Parameters.Clear();
                        conn.Dispose();
                    }
                }
            }

            public static TOut ExecuteScalar<TOut>(DbCommand cmd)
            {
                bool createConn = false;
                bool openConn = false;
                DbConnection conn = cmd.Connection;
                if (cmd.Connection == null)
                {
                    conn = CreateConnection();
                    cmd.Connection = conn;
                    createConn = true;
                }
                try
                {
                    using (cmd)
                    {
                        if (conn.State == ConnectionState.Closed)
                        {
                            conn.Open();
                            openConn = true;
                        }
                        // This is an unboxing cast, so the result's runtime type must match TOut.
                        // For example, a bigint result read as int throws, and a null or DBNull
                        // result throws for a value-type TOut.
                        TOut result = (TOut) cmd.ExecuteScalar();
                        cmd.Parameters.Clear();
                        return result;
                    }
                }
                finally
                {
                    if (openConn) conn.Close();
                    if (createConn)
                    {
                        conn.Close();
                        cmd.Connection = null;
                        cmd.Parameters.Clear();
                        conn.Dispose();
                    }
                }
            }

            public delegate void ReaderHandler(DbDataReader handler);

            /// <summary>
            /// This method always opens a fresh connection, replacing any connection already set on
            /// the command. The handler must finish reading inside the callback, because the reader
            /// is disposed right after it returns.
            /// </summary>
            public static void ExecuteReader(DbCommand cmd, ReaderHandler handler)
            {
                using (var connection = CreateConnection())
                {
                    using (cmd)
                    {
                        cmd.Connection = connection;
                        connection.Open();
                        using (var reader = cmd.ExecuteReader())
                            handler(reader);
                        // If the handler throws, these lines are skipped, but the using blocks
                        // still dispose the connection and the command.
                        connection.Close();
                        cmd.Connection = null;
                        cmd.Parameters.Clear();
                    }
                }
            }
        }
    }
}
