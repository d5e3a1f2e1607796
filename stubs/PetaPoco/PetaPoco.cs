// Stand-in for the PetaPoco micro-ORM, which no registry here serves. It holds only the members
// this project calls, written from those callers; the real work is handed to the ADO.NET provider
// that the connection string names (System.Data.SqlClient in production, the SQL Server stand-in here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace PetaPoco
{
    /// <summary>The property is not a column.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute { }

    /// <summary>The property is read from queries but never written.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ResultColumnAttribute : Attribute { }

    /// <summary>Names the key column of the table (ID when absent).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute(string primaryKey) { Value = primaryKey; }
        public string Value { get; }
    }

    /// <summary>
    /// SQL built from fragments. Each fragment numbers its own arguments from @0; they are
    /// renumbered as the fragment is appended, an enumerable argument is expanded into a list
    /// and an enum is passed as its number.
    /// </summary>
    public class Sql
    {
        private readonly List<string> parts = new List<string>();
        private readonly List<object> args = new List<object>();
        private bool lastWasWhere;

        public Sql() { }

        public Sql(string sql, params object[] args) { Append(sql, args); }

        public string SQL => string.Join("\n", parts);

        public object[] Arguments => args.ToArray();

        /// <summary>
        /// Append is private in this stub, so a Sql can only be built through the constructor,
        /// Select, From and Where; PetaPoco's own Sql exposes Append publicly for chaining further
        /// fragments.
        /// </summary>
        private Sql Append(string sql, params object[] fragmentArgs)
        {
            parts.Add(Regex.Replace(sql, @"(?<!@)@(\d+)", m => Bind(fragmentArgs[int.Parse(m.Groups[1].Value)])));
            lastWasWhere = false;
            return this;
        }

        public Sql Select(params object[] columns) => Append("SELECT " + string.Join(", ", columns));

        public Sql From(params object[] tables) => Append("FROM " + string.Join(", ", tables));

        /// <summary>Successive Where calls are joined with AND.</summary>
        public Sql Where(string sql, params object[] fragmentArgs)
        {
            bool and = lastWasWhere;
            Append((and ? "AND (" : "WHERE (") + sql + ")", fragmentArgs);
            lastWasWhere = true;
            return this;
        }

        private string Bind(object value)
        {
            if (value is IEnumerable list && !(value is string) && !(value is byte[]))
            {
                var names = new List<string>();
                foreach (var item in list)
                {
                    names.Add(Bind(item));
                }
                return string.Join(",", names);
            }
            args.Add(value is Enum ? Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())) : value);
            return "@" + (args.Count - 1);
        }
    }

    /// <summary>
    /// A database reached through the ADO.NET provider that its connection string names. Rows map
    /// onto properties by column name, case-insensitive; the table is the class name.
    /// </summary>
    public class Database : IDisposable
    {
        private readonly DbProviderFactory factory;
        private readonly string connectionString;
        private DbConnection sharedConnection;
        private DbTransaction transaction;

        public Database(string connectionStringName)
        {
            var setting = ConfigurationManager.ConnectionStrings[connectionStringName]
                ?? throw new InvalidOperationException("Can't find a connection string with the name '" + connectionStringName + "'");
            connectionString = setting.ConnectionString;
            factory = DbProviderFactories.GetFactory(setting.ProviderName);
        }

        public Database(string connectionString, string providerName)
        {
            this.connectionString = connectionString;
            factory = DbProviderFactories.GetFactory(providerName);
        }

        /// <summary>Keeps one connection open across calls until CloseSharedConnection.</summary>
        public bool KeepConnectionAlive { get; set; }

        public List<T> Fetch<T>(Sql sql) => Run(sql, cmd =>
        {
            var list = new List<T>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(Map<T>(reader));
                }
            }
            return list;
        });

        public List<T> Fetch<T>(string sql, params object[] args) => Fetch<T>(new Sql(sql, args));

        /// <summary>
        /// This stub reads every row into a list before taking the first, whereas PetaPoco's
        /// FirstOrDefault stops after the first row of a streamed query; the result is the same,
        /// but a broad query costs more here.
        /// </summary>
        public T FirstOrDefault<T>(Sql sql) => Fetch<T>(sql).FirstOrDefault();

        public T FirstOrDefault<T>(string sql, params object[] args) => Fetch<T>(sql, args).FirstOrDefault();

        public int Execute(string sql, params object[] args) => Run(new Sql(sql, args), cmd => cmd.ExecuteNonQuery());

        public T ExecuteScalar<T>(string sql, params object[] args) => (T)ConvertTo(Run(new Sql(sql, args), cmd => cmd.ExecuteScalar()), typeof(T));

        /// <summary>Inserts the row, sets the key property and returns the new key.</summary>
        public object Insert(object poco)
        {
            var type = poco.GetType();
            var key = KeyProperty(type);
            var columns = Columns(type).Where(p => p != key).ToList();
            var sql = "INSERT INTO [" + type.Name + "] (" + string.Join(",", columns.Select(p => "[" + p.Name + "]"))
                + ") VALUES (" + string.Join(",", columns.Select((p, i) => "@" + i)) + ");\nSELECT SCOPE_IDENTITY() AS NewID;";
            var id = Run(new Sql(sql, columns.Select(p => p.GetValue(poco)).ToArray()), cmd => cmd.ExecuteScalar());
            key.SetValue(poco, ConvertTo(id, key.PropertyType));
            return id;
        }

        /// <summary>Updates the row with the poco's key; returns the rows affected.</summary>
        public int Update(object poco)
        {
            var type = poco.GetType();
            var key = KeyProperty(type);
            var columns = Columns(type).Where(p => p != key).ToList();
            var sql = "UPDATE [" + type.Name + "] SET " + string.Join(",", columns.Select((p, i) => "[" + p.Name + "]=@" + i))
                + " WHERE [" + key.Name + "]=@" + columns.Count;
            return Execute(sql, columns.Select(p => p.GetValue(poco)).Concat(new[] { key.GetValue(poco) }).ToArray());
        }

        /// <summary>
        /// In this stub each call starts a new transaction and overwrites the field, and the first
        /// CompleteTransaction or AbortTransaction ends it. PetaPoco instead counts nested
        /// BeginTransaction calls and finishes the transaction only when the outermost one
        /// completes.
        /// </summary>
        public void BeginTransaction()
        {
            transaction = Open().BeginTransaction();
        }

        public void CompleteTransaction()
        {
            transaction.Commit();
            EndTransaction();
        }

        public void AbortTransaction()
        {
            transaction?.Rollback();
            EndTransaction();
        }

        public void CloseSharedConnection()
        {
            sharedConnection?.Dispose();
            sharedConnection = null;
        }

        public void Dispose()
        {
            transaction?.Dispose();
            transaction = null;
            CloseSharedConnection();
        }

        private void EndTransaction()
        {
            transaction?.Dispose();
            transaction = null;
            Release();
        }

        private DbConnection Open()
        {
            if (sharedConnection == null)
            {
                sharedConnection = factory.CreateConnection();
                sharedConnection.ConnectionString = connectionString;
                sharedConnection.Open();
            }
            return sharedConnection;
        }

        private void Release()
        {
            if (transaction == null && !KeepConnectionAlive)
            {
                CloseSharedConnection();
            }
        }

        private T Run<T>(Sql sql, Func<DbCommand, T> action)
        {
            try
            {
                using (var cmd = Open().CreateCommand())
                {
                    cmd.Transaction = transaction;
                    cmd.CommandText = sql.SQL;
                    var args = sql.Arguments;
                    for (int i = 0; i < args.Length; i++)
                    {
                        var parameter = cmd.CreateParameter();
                        parameter.ParameterName = "@" + i;
                        parameter.Value = args[i] ?? DBNull.Value;
                        cmd.Parameters.Add(parameter);
                    }
                    return action(cmd);
                }
            }
            finally
            {
                Release();
            }
        }

        private static IEnumerable<PropertyInfo> Columns(Type type) =>
            type.GetProperties().Where(p => p.CanRead && p.CanWrite
                && !p.IsDefined(typeof(IgnoreAttribute), true) && !p.IsDefined(typeof(ResultColumnAttribute), true));

        private static PropertyInfo KeyProperty(Type type)
        {
            var name = type.GetCustomAttribute<PrimaryKeyAttribute>(true)?.Value ?? "ID";
            return type.GetProperties().First(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private static T Map<T>(DbDataReader reader)
        {
            var poco = Activator.CreateInstance<T>();
            var properties = typeof(T).GetProperties();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                var property = properties.FirstOrDefault(p => p.CanWrite && !p.IsDefined(typeof(IgnoreAttribute), true)
                    && string.Equals(p.Name, reader.GetName(i), StringComparison.OrdinalIgnoreCase));
                property?.SetValue(poco, ConvertTo(reader.GetValue(i), property.PropertyType));
            }
            return poco;
        }

        private static object ConvertTo(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
            {
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
