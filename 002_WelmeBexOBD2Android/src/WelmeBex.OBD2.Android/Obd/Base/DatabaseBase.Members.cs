using System ;
using System.Collections.Concurrent ;
using System.Collections.Generic ;
using System.Linq ;
using System.Reflection ;

using SQLite ;

namespace Obd.Base
{
    /// <summary>
    /// The record layer: each row class names its table and columns by attributes that derive from SQLite's
    /// TableAttribute and ColumnAttribute and take the name from a name table. sqlite-net honours the table
    /// attribute, PrimaryKey, AutoIncrement and Ignore, but reads a column name only from an exact ColumnAttribute,
    /// so the statements here name the columns themselves and hand the rows to sqlite-net under their property names.
    /// A row's Id property is its key, numbered by the database when left at 0.
    /// </summary>
    internal abstract partial class DatabaseBase
    {
        private static readonly ConcurrentDictionary<Type, RecordMap> maps = new ConcurrentDictionary<Type, RecordMap>();
        private bool writable;

        internal void CloseConnection()
        {
            if (this.Connection == null)
                return;
            this.Connection.Close();
            this.Connection.Dispose();
            this.Connection = null;
            this.writable = false;
        }

        /// <summary>Opens the database file (created when writable); the key is handed to SQLite as the connection key.</summary>
        protected SQLiteConnection Open(bool writable, string key)
        {
            if (this.Connection != null && (this.writable || !writable))
                return this.Connection;
            this.CloseConnection();
            SQLiteOpenFlags flags = (writable ? SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create : SQLiteOpenFlags.ReadOnly) | SQLiteOpenFlags.FullMutex;
            this.Connection = new SQLiteConnection(new SQLiteConnectionString(this.DatabasePath, flags, true, string.IsNullOrEmpty(key) ? null : key));
            this.writable = writable;
            return this.Connection;
        }

        /// <summary>The open connection, or the file opened read-only.</summary>
        protected SQLiteConnection Reader => this.Connection ?? this.OpenConnection(false);

        /// <summary>Every row of T, or those whose property equals the value.</summary>
        internal List<T> Select<T>(string property = null, object value = null) where T : new()
        {
            RecordMap map = Map(typeof(T));
            return property == null ? this.Reader.Query<T>(map.SelectAll)
                : this.Reader.Query<T>(map.SelectAll + " where " + Quote(map.Column(property).Name) + " = ?", value);
        }

        private static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        private static RecordMap Map(Type type) => maps.GetOrAdd(type, t => new RecordMap(new TableMapping(t, CreateFlags.ImplicitPK | CreateFlags.AutoIncPK)));

        private sealed class RecordColumn
        {
            internal readonly PropertyInfo Property;
            internal readonly string Name;
            internal readonly string Alias;

            internal RecordColumn(TableMapping.Column column)
            {
                this.Property = column.PropertyInfo;
                this.Name = column.PropertyInfo.GetCustomAttribute<ColumnAttribute>(true)?.Name ?? column.Name;
                this.Alias = column.Name;
            }
        }

        private sealed class RecordMap
        {
            internal readonly string Table;
            internal readonly RecordColumn[] Columns;
            internal readonly string SelectAll;

            internal RecordMap(TableMapping mapping)
            {
                this.Table = mapping.TableName;
                this.Columns = mapping.Columns.Select(c => new RecordColumn(c)).ToArray();
                this.SelectAll = string.Format("select {0} from {1}",
                    string.Join(", ", this.Columns.Select(c => Quote(c.Name) + " as " + Quote(c.Alias))), Quote(this.Table));
            }

            internal RecordColumn Column(string property) => this.Columns.First(c => c.Property.Name == property);
        }
    }
}
