/*
 * Builds a SQL Server connection string: server, optional named instance and optional port join
 * into one Data Source value, and DbConnectionStringBuilder sets the other keys, quoting values
 * such as a password containing a semicolon.
 */
using System.Data.Common;

namespace Valrovio.Framework.Database
{
    public static class Helper
    {
        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password, string NetworkLibrary, bool TrustServerCertificate, bool Encrypt)
        {
            string dataSource = ServerName;
            if (!string.IsNullOrEmpty(Instance))
                dataSource += @"\" + Instance;
            // Port "0" counts as none: server DBHOST, instance SQL and port 1433 give
            // DBHOST\SQL,1433.
            if (!string.IsNullOrEmpty(Port) && Port != "0")
                dataSource += "," + Port;

            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder["Data Source"] = dataSource;
            builder["Initial Catalog"] = Database;
            builder["User ID"] = User;
            builder["Password"] = Password;
            builder["Connect Timeout"] = Timeout;
            builder["Network Library"] = NetworkLibrary;
            builder["Encrypt"] = Encrypt;
            builder["TrustServerCertificate"] = TrustServerCertificate;
            return builder.ConnectionString;
        }
    }
}
