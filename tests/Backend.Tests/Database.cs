using System;
using System.IO;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// A fresh database made from Database/Schema.sql through the SQL Server stand-in, as the
    /// settings' Mall and CRM connection strings name it; the tests that use it run one at a time.
    /// </summary>
    public class Database
    {
        public Database()
        {
            File.Delete("backend-tests.sqlite");
            Execute(File.ReadAllText(Path.Combine(Root, "Database", "Schema.sql")));
        }

        public static string Root
        {
            get
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "Backend.slnx")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                }
                return dir;
            }
        }

        public static void Execute(string sql, params object[] args)
        {
            using (var db = new PetaPoco.Database("Mall"))
            {
                db.Execute(sql, args);
            }
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<Database>
    {
    }
}
