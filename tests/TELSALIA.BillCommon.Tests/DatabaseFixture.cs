/*
 * At the start of a run a fresh MariaDB/MySQL test database is built from schema.sql, and Exec
 * lets the tests run raw SQL against it. Every class marked with the "db" collection shares that
 * one database.
 */
using System.Configuration;
using System.IO;
using MySql.Data.MySqlClient;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>
    /// Creates a fresh test database on the local MariaDB and loads the schema into it.
    /// </summary>
    public class DatabaseFixture
    {
        /// <summary>
        /// The settings come from the app config, and pooling=false means every connection is
        /// closed for real when disposed.
        /// </summary>
        public static readonly string ConnString = string.Format("host={0};port={1};database={2};uid={3};pwd={4};charset=utf8;pooling=false;",
            ConfigurationManager.AppSettings["DataBaseIP"], ConfigurationManager.AppSettings["Port"], ConfigurationManager.AppSettings["DataBaseName"],
            ConfigurationManager.AppSettings["DataBaseUser"], ConfigurationManager.AppSettings["DataBasePassword"]);

        public DatabaseFixture()
        {
            string name = ConfigurationManager.AppSettings["DataBaseName"];
            // The database part is removed so the connection can open before the database exists,
            // which relies on the exact "database=name;" text that the format above produces.
            string server = ConnString.Replace("database=" + name + ";", "");
            using (MySqlConnection conn = new MySqlConnection(server))
            {
                conn.Open();
                // Dropping and then recreating the database gives each run empty tables, and
                // utf8mb4 holds the Chinese test data.
                new MySqlCommand("drop database if exists " + name + "; create database " + name + " character set utf8mb4; use " + name + ";", conn).ExecuteNonQuery();
                // MySqlScript splits schema.sql, read from the output folder, into separate
                // statements and runs them in order.
                new MySqlScript(conn, File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "schema.sql"))).Execute();
            }
        }

        /// <summary>Runs a statement on the test database (test data the recorder or a user would write).</summary>
        public static void Exec(string sql)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString))
            {
                conn.Open();
                // Each call opens its own connection, and the text may hold several statements
                // separated by semicolons, as some tests pass.
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// xUnit makes one DatabaseFixture for every class in the "db" collection and runs those
    /// classes one after another, not in parallel.
    /// </summary>
    [CollectionDefinition("db")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
