using System;
using System.Globalization;

namespace Dalrilia.DataAccessLayer
{
    /// <summary>
    /// Where the Dalrilia database is. The host sets these on DalriliaDb.DatabaseDetails before Node
    /// is first touched (Node's static constructor reads the root row).
    /// </summary>
    public class DatabaseDetails
    {
        /// <summary>Host, host:port or host,port; a path (/run/postgresql[:port]) is a Unix socket directory. Empty: localhost.</summary>
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        /// <summary>Empty: the defaults of Npgsql (PGUSER, else the current OS user).</summary>
        public string Login { get; set; }
        public string Password { get; set; }

        /// <summary>The Npgsql connection string these details give (pooled).</summary>
        public string ConnectionString
        {
            get
            {
                var b = new Npgsql.NpgsqlConnectionStringBuilder();
                string host = (ServerName ?? "").Trim();
                int port;
                int split = Math.Max(host.LastIndexOf(':'), host.LastIndexOf(','));
                if (split > 0 && int.TryParse(host.Substring(split + 1), NumberStyles.None, CultureInfo.InvariantCulture, out port))
                {
                    b.Port = port;
                    host = host.Substring(0, split);
                }
                b.Host = host.Length == 0 ? "localhost" : host;
                if (!string.IsNullOrEmpty(DatabaseName)) b.Database = DatabaseName;
                if (!string.IsNullOrEmpty(Login)) b.Username = Login;
                if (!string.IsNullOrEmpty(Password)) b.Password = Password;
                b.Pooling = true;
                b.Enlist = false;
                return b.ConnectionString;
            }
        }

        public override string ToString()
        {
            return (ServerName ?? "localhost") + "/" + DatabaseName;
        }
    }
}
