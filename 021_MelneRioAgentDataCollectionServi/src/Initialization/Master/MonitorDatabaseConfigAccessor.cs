/*
 * Gets the database configuration once per instance through a credential handoff. A remote server
 * contract is asked to store the configuration under a fixed credential name. The value is then
 * read from the credential store, deleted, and deserialized from JSON. Get caches the result with
 * double-checked locking.
 */
using Newtonsoft.Json;
using System;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Network;
using MelneRio.Collector.Vcf.Proxy.Common.CredentialManager;

namespace MelneRio.Agent.DataCollectionService.Initialization.Master
{
    public class MonitorDatabaseConfigAccessor : IMonitorDatabaseConfigAccessor
    {
        #region Constructors

        public MonitorDatabaseConfigAccessor(
            IRemoteContractProvider remoteContractProvider)
        {
            this._remoteContractProvider = remoteContractProvider;
            this._lock = new();
        }

        #endregion Constructors


        #region Fields

        private readonly IRemoteContractProvider _remoteContractProvider;
        private const string CredentialName = "MelneRioDatabaseConfig";

        #endregion Fields


        #region Methods

        #region Public

        private readonly object _lock;
        private DatabaseConfigDto? _databaseConfigDto;
        /// <summary>
        /// Only a successful fetch is cached. If GetDatabaseConfig throws, the field stays null and
        /// the next call retries the whole handoff.
        /// </summary>
        public DatabaseConfigDto Get()
        {
            if (_databaseConfigDto is null)
            {
                lock (_lock)
                {
                    if (_databaseConfigDto is null)
                    {
                        _databaseConfigDto = this.GetDatabaseConfig();
                    }
                }
            }

            return _databaseConfigDto;
        }

        #endregion Public

        #region Private

        private DatabaseConfigDto GetDatabaseConfig()
        {
            // Must run before the credential is read, because this call is what puts it in the
            // store.
            this._remoteContractProvider
                .GetRemoteContract<IServerCollectorContract>()
                .SetDatabaseConfiguration(CredentialName);

            var credential = CredentialManager.Get(CredentialName, CredentialType.Generic);

            if (credential == null)
            {
                throw new InvalidOperationException($"Credential '{CredentialName}' is not set");
            }

            // Deleted right after reading, so a second fetch would need a new remote call; the
            // cache in Get avoids that.
            CredentialManager.Delete(CredentialName, CredentialType.Generic);

            // Throws when the JSON yields null, for example the literal null.
            return JsonConvert.DeserializeObject<DatabaseConfigDto>(credential.Secret) ??
                throw new InvalidOperationException($"Failed to deserialize credential to the database config dto");
        }

        #endregion Private

        #endregion Methods
    }
}
