using System;
using Dalrilia.DataAccessLayer;
using Npgsql;
using Xunit;

namespace Dalrilia.Model.Tests
{
  /// <summary>
  /// The tests' database, read from the settings DALRILIA_DB_HOST, _NAME, _USER and _PASSWORD
  /// (local defaults). It is emptied once per run, so the library lays down its schema and root.
  /// </summary>
  public sealed class Database
  {
    public Database()
    {
      DalriliaDb.DatabaseDetails = new DatabaseDetails
      {
        ServerName = Setting("HOST", "localhost"),
        DatabaseName = Setting("NAME", "dalrilia"),
        Login = Setting("USER", "dalrilia"),
        Password = Setting("PASSWORD", "dalrilia"),
      };
      using (var connection = new NpgsqlConnection(DalriliaDb.DatabaseDetails.ConnectionString))
      {
        connection.Open();
        new NpgsqlCommand("DROP SCHEMA public CASCADE; CREATE SCHEMA public;", connection).ExecuteNonQuery();
      }
    }

    private static string Setting(string name, string fallback) =>
      Environment.GetEnvironmentVariable("DALRILIA_DB_" + name) is string value && value.Length > 0 ? value : fallback;

    /// <summary>Forgets every cached node, entity and value, so what follows is read from the database.</summary>
    public static void DropCaches()
    {
      EntityFactory.ClearCache();
      ForecastTreeRoot.ClearCache();
      DalriliaDb.ClearCache();
      Node.ClearCache();
    }
  }

  [CollectionDefinition("Database")]
  public class DatabaseCollection : ICollectionFixture<Database> { }
}
