/*
 * Serves two requests for collector settings. SetDatabaseConfiguration stores the database
 * connection settings from CommonSettings as a JSON credential under a target name given by the
 * caller. GetCollectorConfiguration returns the MonitorServiceSettings values grouped into
 * scheduler, storage, source-control and connection-manager sections. Both methods read the static
 * settings at call time and keep no state of their own.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Dto.CollectorConfiguration;
using MelneRio.Collector.Vcf.Proxy.Common.CredentialManager;
using SelvoVio;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Collector.Vcf.Proxy.Services;

[ContractHost(ActivationMode = TypeActivationMode.PerSession)]
public class ServerCollectorContractService : IServerCollectorContract
{
    public ServerCollectorContractService(ILogger<ServerCollectorContractService> logger)
    {
    }

    public void SetDatabaseConfiguration(string targetName)
    {
        // Copies the server, login, password, database name and connection options into one DTO so
        // they can be stored together as a single credential value.
        var dto = new DatabaseConfigDto
        {
            Server = CommonSettings.DatabaseServer,
            Login = CommonSettings.DatabaseLogin,
            Password = CommonSettings.DatabasePassword,
            DatabaseName = CommonSettings.DatabaseName,
            ConnectionEncryptionMode = CommonSettings.DatabaseConnectionEncryptionMode,
            SqlAuthEnabled = CommonSettings.DatabaseSqlAuth,
            TrustServerCertificate = CommonSettings.DatabaseTrustServerCertificate,
            MultiSubnetFailoverEnabled = CommonSettings.SqlServerMultiSubnetFailover,
        };
        // The credential is keyed by targetName and carries the current user name from
        // Environment.UserName plus the DTO serialized as JSON. It is saved as a generic
        // credential with local-computer persistence, so whatever reads it back must deserialize
        // the JSON into DatabaseConfigDto.
        var credential = new CredentialDto(Environment.UserName, targetName, JsonConvert.SerializeObject(dto), CredentialType.Generic, PersistenceType.LocalComputer);
        CredentialManager.Save(credential);
    }

    public CollectorConfigurationDto GetCollectorConfiguration()
    {
        // A new DTO is built on each call, so each result reflects the values the settings hold at
        // that moment. The nested objects only copy settings across and do no validation or
        // conversion.
        return new CollectorConfigurationDto()
        {
            Scheduler = new CollectorSchedulerConfigurationDto()
            {
                CollectorSchedulerBeat = MonitorServiceSettings.CollectorSchedulerBeat,
                CollectorSchedulerVBRSecondLag = MonitorServiceSettings.CollectorSchedulerVBRSecondLag,
                CollectorRuntimeServicesBeat = MonitorServiceSettings.CollectorRuntimeServicesBeat,
            },
            Storage = new CollectorStorageConfigurationDto()
            {
                CollectorStorageTimeout = MonitorServiceSettings.CollectorStorageTimeout,
                CollectorStorageConnectionTimeout = MonitorServiceSettings.CollectorStorageConnectionTimeout,
                CollectorStorageConnectionRetryCount = MonitorServiceSettings.CollectorStorageConnectionRetryCount,
                CollectorStorageLiveTuning = MonitorServiceSettings.CollectorStorageLiveTuning,
                CollectorStorageConcurrency = MonitorServiceSettings.CollectorStorageConcurrency,
                CollectorStorageLoggingExecutionProfiling = MonitorServiceSettings.CollectorStorageLoggingExecutionProfiling,
                CollectorStorageConnectionLoadBalanceTimeout = MonitorServiceSettings.CollectorStorageConnectionLoadBalanceTimeout,
                CollectorStorageConnectionRetryInterval = MonitorServiceSettings.CollectorStorageConnectionRetryInterval,
                CollectorStorageConnectionMaxPoolSize = MonitorServiceSettings.CollectorStorageConnectionMaxPoolSize,
                CollectorStorageConnectionMinPoolSize = MonitorServiceSettings.CollectorStorageConnectionMinPoolSize,
            },
            SourceControl = new CollectorSourceControlConfigurationDto()
            {
                CollectorSourceVBRSingleCollectionControl = MonitorServiceSettings.CollectorSourceVBRSingleCollectionControl,
                CollectorSchedulerVBRDelayLength = MonitorServiceSettings.CollectorSchedulerVBRDelayLength,
                CollectorWmiStrobeInterval = MonitorServiceSettings.CollectorWmiStrobeInterval,
            },
            ConnectionManager = new CollectorConnectionManagerConfigurationDto()
            {
                CollectorConnectionQuotaRoot = MonitorServiceSettings.CollectorConnectionQuotaRoot,
                CollectorConnectionQuotaHost = MonitorServiceSettings.CollectorConnectionQuotaHost,
                CollectorResponseLimit = MonitorServiceSettings.CollectorResponseLimit,
            }
        };
    }
}
