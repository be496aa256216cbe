// Stand-in for the Access/Jet OLE DB data adapter: the generic DbDataAdapter runs the
// Jet-dialect commands of this assembly for Fill and Update.
using System.Data.Common;

namespace Jet.Sqlite
{
	public sealed class JetSqliteDataAdapter : DbDataAdapter
	{
		public JetSqliteDataAdapter()
		{
		}

		public JetSqliteDataAdapter(JetSqliteCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}
	}
}
