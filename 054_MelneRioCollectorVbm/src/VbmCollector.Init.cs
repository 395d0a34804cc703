using Microsoft.Data.Sqlite;
using MelneRio.Collector.EF;
using MelneRio.Collector.EF.ContextConfiguration;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm;

public partial class VbmCollector
{
    /// <summary>
    /// The COM start: sets up the logs once per process, then the collector's settings, its pools
    /// (kept in the collector's database) and the sign-in and event bookkeeping its tasks share.
    /// </summary>
    public VbmCollector()
    {
        SetupLog();
        Log = LogProvider.GetLogger(nameof(VbmCollector), "Collector.Vbm");
        Properties = new Properties();
        Config = new CollectorConfig(Properties, Log);
        TokenProvider = new TokenProvider();
        OrganizationManager = new OrganizationManager(Config, Log);
        EventManager = new EventManager(Config, Log);
        HostPool = new HostPool(this, Log);
        UserPool = new UserPool(this, Log);
        TaskPool = new TaskPool(this, Log);
    }

    /// <summary>
    /// Switches to a SQLite database file (created if missing), or, given a whole connection string, to the database
    /// of the product 048's CollectorDbConfiguration names; the database is checked first, as the other Connect does.
    /// </summary>
    void IDatabaseStorage.Connect(string dataSource)
    {
        using var operation = Log.Operation("IDatabaseStorage.Connect");
        if (!dataSource.Contains('='))
        {
            CollectorDbConfiguration.SetProviderType(DbProviderType.SQLite);
            dataSource = new SqliteConnectionStringBuilder { DataSource = dataSource }.ToString();
        }

        var newConfig = new CollectorConfig(new Properties(), Log) { DbConnectionString = dataSource };
        CollectorDbMigration.CheckDatabase(newConfig);

        Config.DbConnectionString = newConfig.DbConnectionString;
        _databaseStorageState = EDatabaseStorageState.Connected;
    }
}
