/*
 * Abstract base for a SQLite database file: it keeps the path and a connection field, leaves
 * version lookup and connection opening, writable by default, to subclasses, and calls
 * CloseConnection on Dispose.
 */
using System ;

using SQLite ;

namespace Obd.Base
{
    internal abstract partial class DatabaseBase : IDisposable
    {
        protected string DatabasePath;
        protected SQLiteConnection Connection;
        protected const int MaxBatchSize = 999;

        internal abstract Version GetVersion();

        internal abstract SQLiteConnection OpenConnection(bool writable = true);

        public DatabaseBase(string databasePath)
        {
            this.DatabasePath = databasePath;
        }

        public void Dispose()
        {
            this.CloseConnection();
        }
    }
}
