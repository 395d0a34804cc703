/*
 * Holds a process-wide database provider choice and turns it into a provider configuration object.
 * Initialization code sets the type first. GetProviderConfiguration then builds a new MsSql or
 * SQLite configuration on every call, and throws InvalidOperationException for any other value.
 */
using System;
using MelneRio.Agent.DataCollectionService.Initialization.Master;
using MelneRio.Agent.DataCollectionService.Initialization.Worker;
using MelneRio.Collector.EF;

namespace MelneRio.Agent.DataCollectionService.EF
{
    public static class DataCollectionServiceDbConfiguration
    {
        public static DbProviderType ProviderType { get; private set; }

        public static void SetProviderType(MelneRio.Collector.EF.DbProviderType type)
        {
            ProviderType = type;
        }

        public static IDbProviderConfiguration GetProviderConfiguration()
        {
            return ProviderType switch
            {
                DbProviderType.MSSQL => new MsSqlDbProviderConfiguration(),
                DbProviderType.SQLite => new SQLiteDbProviderConfiguration(),
                _ => throw new InvalidOperationException($"Invalid {nameof(DbProviderType)} {ProviderType}"),
            };
        }
    }
}
