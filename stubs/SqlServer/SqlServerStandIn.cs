// Stand-in for SQL Server, which can't be had here: an ADO.NET provider, registered in the settings'
// DbProviderFactories under the invariant name "SqlServerStandIn", that runs each statement on SQLite
// (Mono.Data.Sqlite) after rewriting the T-SQL that the project's statements use, so that each gives
// what SQL Server would give. In production the connection strings name System.Data.SqlClient instead.
// Run as a program, it creates a database: SqlServerStandIn.exe <database file> <T-SQL script>.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        static SqlServerStandInFactory()
        {
            SqliteFunction.RegisterFunction(typeof(GetDate));
            SqliteFunction.RegisterFunction(typeof(DatePart));
            SqliteFunction.RegisterFunction(typeof(DateName));
            SqliteFunction.RegisterFunction(typeof(DateDiff));
        }

        public override DbConnection CreateConnection() => new StandInConnection();

        public override DbCommand CreateCommand() => new StandInCommand(new SqliteCommand());

        public override DbParameter CreateParameter() => new SqliteParameter();

        public static void Main(string[] args)
        {
            using (var connection = Instance.CreateConnection())
            {
                connection.ConnectionString = "Data Source=" + args[0];
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(args[1]);
                    command.ExecuteNonQuery();
                }
            }
            Console.WriteLine("created " + args[0] + " from " + args[1]);
        }

        /// <summary>Rewrites the T-SQL that the project uses into SQLite's dialect.</summary>
        public static string Translate(string sql)
        {
            // SQL Server rejects an empty IN list, which SQLite would take.
            if (Regex.IsMatch(sql, @"\bIN\s*\(\s*\)", RegexOptions.IgnoreCase)) throw new SqliteException("Incorrect syntax near ')'.");
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bINT\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b(DATEPART|DATENAME|DATEDIFF)\s*\(\s*(\w+)\s*,", "$1('$2',", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bOFFSET\s+(.+?)\s+ROWS?\s+FETCH\s+(?:NEXT|FIRST)\s+(.+?)\s+ROWS?\s+ONLY", "LIMIT $2 OFFSET $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // SQL Server reads "1and" as "1 and"; SQLite does not.
            return Regex.Replace(sql, @"(?<![\w.])(\d+)(and|or)\b", "$1 $2", RegexOptions.IgnoreCase);
        }

        internal static DateTime ToDate(object value) =>
            value is DateTime date ? date : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

        internal static int Part(string unit, DateTime date)
        {
            switch (unit.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return date.Year;
                case "q": case "qq": case "quarter": return (date.Month + 2) / 3;
                case "m": case "mm": case "month": return date.Month;
                case "dy": case "y": case "dayofyear": return date.DayOfYear;
                case "d": case "dd": case "day": return date.Day;
                case "dw": case "weekday": return (int)date.DayOfWeek + 1;
                case "hh": case "hour": return date.Hour;
                case "mi": case "n": case "minute": return date.Minute;
                case "ss": case "s": case "second": return date.Second;
                // Units not listed here, such as week or millisecond, throw, whereas SQL Server's
                // DATEPART accepts them.
                default: throw new ArgumentException("unknown date part " + unit);
            }
        }
    }

    [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class GetDate : SqliteFunction
    {
        /// <summary>
        /// Gives the current local time as text in SQLite's date form, whereas SQL Server's GETDATE
        /// gives a datetime value.
        /// </summary>
        public override object Invoke(object[] args) => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    }

    [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class DatePart : SqliteFunction
    {
        public override object Invoke(object[] args) =>
            args[1] is DBNull ? (object)DBNull.Value : SqlServerStandInFactory.Part((string)args[0], SqlServerStandInFactory.ToDate(args[1]));
    }

    /// <summary>DATENAME: the month's name for a month, else the part as text.</summary>
    [SqliteFunction(Name = "DATENAME", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class DateName : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] is DBNull) return DBNull.Value;
            var date = SqlServerStandInFactory.ToDate(args[1]);
            var unit = (string)args[0];
            // Only month gets a name here, so for weekday this gives the day's number as text,
            // whereas SQL Server's DATENAME gives the day's name.
            return Regex.IsMatch(unit, "^(m|mm|month)$", RegexOptions.IgnoreCase)
                ? date.ToString("MMMM", CultureInfo.InvariantCulture)
                : SqlServerStandInFactory.Part(unit, date).ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>DATEDIFF: the number of unit boundaries crossed between the two dates.</summary>
    [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class DateDiff : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] is DBNull || args[2] is DBNull) return DBNull.Value;
            DateTime from = SqlServerStandInFactory.ToDate(args[1]), to = SqlServerStandInFactory.ToDate(args[2]);
            switch (((string)args[0]).ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return to.Year - from.Year;
                case "m": case "mm": case "month": return (to.Year - from.Year) * 12 + to.Month - from.Month;
                case "d": case "dd": case "day": return (long)(to.Date - from.Date).TotalDays;
                case "hh": case "hour": return (long)(to.Date.AddHours(to.Hour) - from.Date.AddHours(from.Hour)).TotalHours;
                // Any other unit, such as minute, week or quarter, gives the difference in seconds
                // here, whereas SQL Server counts the crossings of the unit asked for.
                default: return (long)(to - from).TotalSeconds;
            }
        }
    }

    /// <summary>A SQLite connection whose commands speak T-SQL.</summary>
    public sealed class StandInConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Close() => Inner.Close();

        public override void Open()
        {
            Inner.Open();
            using (var pragma = Inner.CreateCommand())
            {
                pragma.CommandText = "PRAGMA busy_timeout=5000";
                pragma.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The isolation level asked for is ignored here, whereas SqlConnection begins a
        /// transaction at that level.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction();
        protected override DbCommand CreateDbCommand() => new StandInCommand(Inner.CreateCommand());

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A SQLite command whose text is T-SQL, rewritten when it runs.</summary>
    public sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand inner;

        public StandInCommand(SqliteCommand inner) { this.inner = inner; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;

        protected override DbConnection DbConnection
        {
            // Gives the inner SQLite connection rather than the StandInConnection that was
            // assigned, unlike SqlCommand, which returns the connection it was given.
            get => inner.Connection;
            set => inner.Connection = value is StandInConnection connection ? connection.Inner : (SqliteConnection)value;
        }

        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (SqliteTransaction)value; }
        public override void Cancel() => inner.Cancel();
        public override void Prepare() => inner.Prepare();
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();

        private SqliteCommand Ready()
        {
            inner.CommandText = SqlServerStandInFactory.Translate(CommandText);
            return inner;
        }

        public override int ExecuteNonQuery() => Ready().ExecuteNonQuery();
        public override object ExecuteScalar() => Ready().ExecuteScalar();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Ready().ExecuteReader(behavior);

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
