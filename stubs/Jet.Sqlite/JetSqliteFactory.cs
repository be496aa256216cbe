// Stand-in for the Access/Jet OLE DB provider: creates the Jet-dialect objects of this
// assembly, which hand on to Mono.Data.Sqlite. Nothing is registered globally; callers take
// JetSqliteFactory.Instance.
using System.Data.Common;

namespace Jet.Sqlite
{
	public sealed class JetSqliteFactory : DbProviderFactory
	{
		public static readonly JetSqliteFactory Instance = new JetSqliteFactory();

		private JetSqliteFactory()
		{
		}

		public override DbConnection CreateConnection()
		{
			return new JetSqliteConnection();
		}

		public override DbCommand CreateCommand()
		{
			return new JetSqliteCommand();
		}

		public override DbParameter CreateParameter()
		{
			return new JetSqliteParameter();
		}

		public override DbDataAdapter CreateDataAdapter()
		{
			return new JetSqliteDataAdapter();
		}
	}
}
