// Stand-in for SQL Server's EF6 provider: the served SQLite EF6 provider writes the SQL,
// Mono's Mono.Data.Sqlite (on the system's libsqlite3) runs it against src/App_Data.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.SQLite.EF6;

namespace Social_Networking_EAD
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        private static readonly DbProviderServices sqlite =
            (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return sqlite.GetProviderManifest(manifestToken);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed and the connection argument is ignored, whereas SQL Server's EF6
            // provider reads the server version from the connection to choose its token.
            return "ISO8601";
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            DbCommand written = sqlite.CreateCommandDefinition(manifest, tree).CreateCommand();
            DbCommand command = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateCommand();
            command.CommandText = written.CommandText.Replace("last_rows_affected()", "changes()");
            foreach (DbParameter p in written.Parameters)
            {
                DbParameter copy = command.CreateParameter();
                copy.ParameterName = p.ParameterName;
                copy.DbType = p.DbType;
                copy.Value = p.Value;
                command.Parameters.Add(copy);
            }
            return CreateCommandDefinition(command);
        }
    }
}
