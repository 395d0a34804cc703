/*
 * Declares the contract for running satellites: starting and stopping them, cleaning up all of
 * them or one type, and finding instance managers by type or id. It also covers registering a
 * newly connected satellite with its channel, upgrading a package from a data stream with optional
 * downgrade, and fetching a typed proxy. Two events report status and connection changes.
 */
using System;
using System.IO;
using MelneRio.Agent.Interface.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core
{
    public interface ISatellitesRunnerManager
    {
        /// <summary>
        /// Each raise carries the manager plus a pair of status values.
        /// </summary>
        event Action<ISatelliteInstanceManager, (SatelliteStatus, SatelliteStatus)> OnSatelliteStatusChangeEvent;
    
        event Action<(ISatelliteInstanceManager, bool)> OnSatelliteConnectChanged;
        
        ICollection<ISatelliteInstanceManager> SatelliteManagers { get; }
        
        ICollection<SatelliteId> GetSatellitesIds { get; }

        Task StartAsync(CancellationToken cancel);

        Task StopAsync(CancellationToken cancel);

        Task CleanUpAsync(CancellationToken cancel);

        Task CleanUpAsync(SatelliteType satelliteType, CancellationToken cancel);

        ISatelliteInstanceManager GetSatelliteInstanceManager(SatelliteType satelliteType);

        ISatelliteInstanceManager TryGetSatelliteInstanceManager(SatelliteType satelliteType);

        ISatelliteInstanceManager GetSatelliteInstanceManager(SatelliteId satelliteId);

        void OnSatelliteConnected(SatelliteConnectionRegistrationInfo info, ChannelEndPoint channel);

        Task UpgradePackage(Stream dataStream, bool allowDowngrade, CancellationToken cancel);
        
        /// <summary>
        /// Constrained to reference types.
        /// </summary>
        T TryGetProxyFor<T>(SatelliteType satelliteType) where T : class;
    }
}
