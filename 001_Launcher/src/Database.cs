/*
 * Holds one process-wide SQLite connection behind a singleton. Connect must be called before
 * Connected, Disconnect or Connection are used, because the connection field is null until then
 * and the first two would throw.
 */
using System.Data.SQLite;
using System.Data.Common;
using System.Data;

namespace Launcher
{
    public sealed class Database
    {
        private static readonly Database instance = new Database();
        private SQLiteConnection connection;

        private Database() {}

        public static Database Instance
        {
            get
            {
                return instance;
            }
        }

        public void Connect(string databasePath)
        {
            // Each call creates and opens a new connection in place of the stored one.
            this.connection = new SQLiteConnection("data source=" + databasePath);
            this.connection.Open();
        }

        public void Disconnect()
        {
            this.connection.Close();
        }

        public bool Connected
        {
            get
            {
                return this.connection.State == ConnectionState.Open;
            }
        }

        public SQLiteConnection Connection
        {
            get
            {
                return this.connection;
            }
        }
    }
}
