using System;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.EF.ContextConfiguration;

/// <summary>
/// Process-wide choice of the database product behind the collector's contexts: SQL Server (the default) or SQLite
/// (a worker agent). It must be set before the first context is built, since contexts and their models read it.
/// </summary>
public static class CollectorDbConfiguration
{
    public static DbProviderType ProviderType { get; private set; }

    public static void SetProviderType(DbProviderType type)
    {
        ProviderType = type;
    }

    /// <summary>
    /// A new configuration object per call.
    /// </summary>
    public static ICollectorDbProviderConfiguration GetProviderConfiguration()
    {
        return ProviderType switch
        {
            DbProviderType.MSSQL => new MsSqlDbProviderConfiguration(),
            DbProviderType.SQLite => new SqliteDbProviderConfiguration(),
            _ => throw new InvalidOperationException($"Invalid {nameof(DbProviderType)} {ProviderType}"),
        };
    }

    public static DbContextOptions GetDbContextOptions(string connectionString, int? commandTimeout = null)
    {
        var builder = new DbContextOptionsBuilder();
        GetProviderConfiguration().ConfigureOptions(builder, connectionString, commandTimeout);
        return builder.Options;
    }
}
