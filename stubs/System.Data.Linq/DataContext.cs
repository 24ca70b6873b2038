// Stand-in for the phone's LINQ to SQL (System.Data.Linq) on isolated storage. The database file lies in
// the app's storage folder and is a SQLite database, reached through Microsoft.Data.Sqlite; each Table<T>
// of a context is a table with a column for each [Column] property. A query reads the table's rows and
// LINQ to Objects filters them; the context keeps one object per row and, on SubmitChanges, inserts,
// updates the changed columns of what it read, and deletes, with the values as parameters.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Data.Linq.Mapping;
using Microsoft.Data.Sqlite;
using PhoneStandIn;

namespace System.Data.Linq
{
    public class DataContext : IDisposable
    {
        private readonly string file;
        private readonly Dictionary<Type, object> tables = new Dictionary<Type, object>();
        private readonly Dictionary<string, object> rows = new Dictionary<string, object>();
        private readonly Dictionary<object, object[]> read = new Dictionary<object, object[]>(ReferenceEqualityComparer.Instance);
        private readonly List<object> inserts = new List<object>();
        private readonly List<object> deletes = new List<object>();
        private SqliteConnection connection;

        public DataContext(string fileOrConnection)
        {
            file = PhoneStorage.PathOf(fileOrConnection);
        }

        public bool DatabaseExists()
        {
            return File.Exists(file);
        }

        public void CreateDatabase()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                if (!property.PropertyType.IsGenericType || property.PropertyType.GetGenericTypeDefinition() != typeof(Table<>))
                    continue;
                Type entity = property.PropertyType.GetGenericArguments()[0];
                List<string> columns = new List<string>();
                foreach (PropertyInfo column in Columns(entity))
                {
                    ColumnAttribute mapping = column.GetCustomAttribute<ColumnAttribute>();
                    Type type = column.PropertyType;
                    columns.Add("\"" + column.Name + "\" " + (type == typeof(double) ? "REAL" : type == typeof(string) || type == typeof(DateTime) ? "TEXT" : "INTEGER")
                        + (mapping.IsPrimaryKey ? " PRIMARY KEY" + (mapping.IsDbGenerated ? " AUTOINCREMENT" : "") : "")
                        + (mapping.CanBeNull ? "" : " NOT NULL"));
                }
                Execute("CREATE TABLE \"" + TableName(entity) + "\" (" + string.Join(", ", columns) + ")");
            }
        }

        public void DeleteDatabase()
        {
            Dispose();
            File.Delete(file);
            rows.Clear();
            read.Clear();
        }

        public Table<TEntity> GetTable<TEntity>() where TEntity : class
        {
            object table;
            if (!tables.TryGetValue(typeof(TEntity), out table))
                tables[typeof(TEntity)] = table = new Table<TEntity>(this);
            return (Table<TEntity>)table;
        }

        public void SubmitChanges()
        {
            using (SqliteTransaction transaction = Connection.BeginTransaction())
            {
                foreach (object entity in inserts)
                {
                    Type type = entity.GetType();
                    List<PropertyInfo> columns = Columns(type).Where(c => !c.GetCustomAttribute<ColumnAttribute>().IsDbGenerated).ToList();
                    Execute("INSERT INTO \"" + TableName(type) + "\" (" + string.Join(", ", columns.Select(c => "\"" + c.Name + "\"")) + ") VALUES ("
                        + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")", columns.Select(c => c.GetValue(entity)).ToArray());
                    PropertyInfo key = Key(type);
                    if (key.GetCustomAttribute<ColumnAttribute>().IsDbGenerated)
                        key.SetValue(entity, ToProperty(Scalar("SELECT last_insert_rowid()"), key.PropertyType));
                    Track(entity);
                }
                foreach (KeyValuePair<object, object[]> entry in read.ToList())
                {
                    List<PropertyInfo> columns = Columns(entry.Key.GetType());
                    List<int> changed = Enumerable.Range(0, columns.Count).Where(i => !Equals(columns[i].GetValue(entry.Key), entry.Value[i])).ToList();
                    if (changed.Count == 0)
                        continue;
                    PropertyInfo key = Key(entry.Key.GetType());
                    Execute("UPDATE \"" + TableName(entry.Key.GetType()) + "\" SET " + string.Join(", ", changed.Select((c, i) => "\"" + columns[c].Name + "\" = @p" + i))
                        + " WHERE \"" + key.Name + "\" = @p" + changed.Count, changed.Select(c => columns[c].GetValue(entry.Key)).Append(key.GetValue(entry.Key)).ToArray());
                    Track(entry.Key);
                }
                foreach (object entity in deletes)
                {
                    PropertyInfo key = Key(entity.GetType());
                    Execute("DELETE FROM \"" + TableName(entity.GetType()) + "\" WHERE \"" + key.Name + "\" = @p0", key.GetValue(entity));
                    read.Remove(entity);
                    rows.Remove(RowKey(entity.GetType(), key.GetValue(entity)));
                }
                transaction.Commit();
            }
            inserts.Clear();
            deletes.Clear();
        }

        public void Dispose()
        {
            if (connection != null)
                connection.Dispose();
            connection = null;
        }

        internal void InsertOnSubmit(object entity)
        {
            inserts.Add(entity);
        }

        internal void DeleteOnSubmit(object entity)
        {
            deletes.Add(entity);
        }

        /// <summary>
        /// All rows of the entity's table; a row read before gives the same object again, with the
        /// changes not yet submitted.
        /// </summary>
        internal List<TEntity> Read<TEntity>() where TEntity : class
        {
            List<PropertyInfo> columns = Columns(typeof(TEntity));
            int key = columns.IndexOf(Key(typeof(TEntity)));
            List<TEntity> result = new List<TEntity>();
            // Each enumeration runs a full SELECT of the table, and the query's filter then runs
            // on the returned objects. A row already read is therefore matched on its unsubmitted
            // property values. The phone's LINQ to SQL instead turns the filter into SQL and
            // matches the stored values.
            using (SqliteCommand command = Command("SELECT " + string.Join(", ", columns.Select(c => "\"" + c.Name + "\"")) + " FROM \"" + TableName(typeof(TEntity)) + "\""))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object known;
                    if (rows.TryGetValue(RowKey(typeof(TEntity), ToProperty(reader.GetValue(key), columns[key].PropertyType)), out known))
                    {
                        result.Add((TEntity)known);
                        continue;
                    }
                    TEntity entity = Activator.CreateInstance<TEntity>();
                    for (int i = 0; i < columns.Count; i++)
                        columns[i].SetValue(entity, ToProperty(reader.GetValue(i), columns[i].PropertyType));
                    Track(entity);
                    result.Add(entity);
                }
            }
            return result;
        }

        private SqliteConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
                    connection.Open();
                }
                return connection;
            }
        }

        private void Track(object entity)
        {
            rows[RowKey(entity.GetType(), Key(entity.GetType()).GetValue(entity))] = entity;
            read[entity] = Columns(entity.GetType()).Select(c => c.GetValue(entity)).ToArray();
        }

        private SqliteCommand Command(string sql, params object[] values)
        {
            SqliteCommand command = Connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, ToColumn(values[i]));
            return command;
        }

        private void Execute(string sql, params object[] values)
        {
            using (SqliteCommand command = Command(sql, values))
                command.ExecuteNonQuery();
        }

        private object Scalar(string sql)
        {
            using (SqliteCommand command = Command(sql))
                return command.ExecuteScalar();
        }

        private static object ToColumn(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            return value;
        }

        private static object ToProperty(object value, Type type)
        {
            if (value == null || value is DBNull)
                return null;
            if (type == typeof(DateTime))
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static string RowKey(Type type, object key)
        {
            return type.FullName + "/" + key;
        }

        /// <summary>
        /// The table of a [Table] class bears the class's name.
        /// </summary>
        private static string TableName(Type type)
        {
            return type.Name;
        }

        private static List<PropertyInfo> Columns(Type type)
        {
            return type.GetProperties().Where(p => p.GetCustomAttribute<ColumnAttribute>() != null).ToList();
        }

        private static PropertyInfo Key(Type type)
        {
            // First throws InvalidOperationException for a class without a primary-key column, so
            // even Read fails on such a table, unlike LINQ to SQL, which can query it. Only the
            // first key column is used, where LINQ to SQL also supports keys of several columns.
            return Columns(type).First(p => p.GetCustomAttribute<ColumnAttribute>().IsPrimaryKey);
        }
    }
}
