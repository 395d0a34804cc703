using Microsoft.Data.SqlClient;
using MelneRio.Agent.DataCollectionService.EF.Connection;

namespace MelneRio.Agent.DataCollectionService.Initialization.Master;

/// <summary>
/// On the master agent both the collector and the notifications live in the monitor's SQL Server database, whose
/// settings the server hands over (IMonitorDatabaseConfigAccessor).
/// </summary>
public class MsSqlConnectionStringProvider : ICollectorDbConnectionStringProvider, INotificationsDbConnectionStringProvider
{
    private readonly IMonitorDatabaseConfigAccessor _databaseConfigAccessor;

    public MsSqlConnectionStringProvider(IMonitorDatabaseConfigAccessor databaseConfigAccessor)
    {
        _databaseConfigAccessor = databaseConfigAccessor;
    }

    public string Resolve()
    {
        var config = _databaseConfigAccessor.Get();
        var builder = new SqlConnectionStringBuilder
        {
            DataSource = config.Server,
            InitialCatalog = config.DatabaseName,
            IntegratedSecurity = !config.SqlAuthEnabled,
            MultiSubnetFailover = config.MultiSubnetFailoverEnabled,
            TrustServerCertificate = config.TrustServerCertificate,
        };
        // 0 encrypts the connection only, 1 all data, 2 strictly; any other value keeps the builder's default.
        switch (config.ConnectionEncryptionMode)
        {
            case 0:
                builder.Encrypt = SqlConnectionEncryptOption.Optional;
                break;
            case 1:
                builder.Encrypt = SqlConnectionEncryptOption.Mandatory;
                break;
            case 2:
                builder.Encrypt = SqlConnectionEncryptOption.Strict;
                break;
        }
        if (config.SqlAuthEnabled)
        {
            builder.UserID = config.Login;
            builder.Password = config.Password;
        }

        return builder.ConnectionString;
    }
}
