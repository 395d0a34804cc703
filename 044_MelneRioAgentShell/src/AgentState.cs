/*
 * Builds a COM-visible snapshot of one agent from three inputs: agent status, monitored product
 * info, and a dictionary of satellite statuses. The constructor copies every value once. The
 * satellite statuses are get-only, so they can only be set there. Each enum-typed property has a
 * matching explicit interface member that returns it as an int, so COM clients see plain integers
 * while .NET code keeps the enum types.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Mcd;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Enums;
using SelvoVio.Model;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [Guid("9B605F32-E52D-4C80-9894-083C14370A4E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgentState : IAgentState
    {
        public Guid AgentId { get; set; }

        public string Version { get; set; }

        public string LogAnalyzerVersion { get; set; }

        /// <summary>
        /// Explicit implementation: callers using IAgentState get the enum's underlying int, while
        /// callers using the class get the AgentStatus value.
        /// </summary>
        int IAgentState.Status => (int)Status;

        public AgentStatus Status { get; set; }

        public string StatusInfo { get; set; }

        int IAgentState.WorkMode => (int)WorkMode;

        public AgentWorkMode WorkMode { get; set; }

        int IAgentState.EmStatus => (int)EmStatus;

        public AgentMonitoredProductStatus EmStatus { get; set; }

        public Guid EmInstallationId { get; set; }

        int IAgentState.VbrStatus => (int)VbrStatus;

        public AgentMonitoredProductStatus VbrStatus { get; set; }

        public Guid VbrDbInstanceUid { get; set; }

        public bool IsVbrHaPrimaryRole { get; set; }

        public bool IsVbrHaEnabled { get; set; }

        int IAgentState.DataCollectionSatelliteStatus => (int)DataCollectionSatelliteStatus;

        /// <summary>
        /// Get-only, so it is assigned once in the constructor and cannot change afterwards.
        /// </summary>
        public SatelliteStatus DataCollectionSatelliteStatus { get; }

        int IAgentState.VbrRsSatelliteStatus => (int)VbrRsSatelliteStatus;

        public SatelliteStatus VbrRsSatelliteStatus { get; }

        public AgentState(
            AgentStatusInfo agentInfo, 
            MonitoredProductsInfo productsInfo,
            [NotNull] IReadOnlyDictionary<SatelliteId, SatelliteStatusInfo> satellitesInfo)
        {
            AgentId = agentInfo.AgentId.Value;
            Version = agentInfo.Version?.ToString();
            LogAnalyzerVersion = agentInfo.LogAnalyzerVersion?.ToString();
            Status = agentInfo.Status;
            StatusInfo = agentInfo.StatusInfo;
            WorkMode = agentInfo.AgentWorkMode;

            EmStatus = productsInfo.Em.Status;
            // A missing installation id is stored as Guid.Empty, so the property is never null for
            // COM callers.
            EmInstallationId = productsInfo.Em.InstallationId ?? Guid.Empty;

            VbrStatus = productsInfo.Vbr.Status;
            VbrDbInstanceUid = productsInfo.Vbr.DbInstanceId ?? Guid.Empty;
            // This is true only for the Primary role; any other role value gives false.
            IsVbrHaPrimaryRole = productsInfo.Vbr.HighAvailability.Role == VbrHighAvailabilityRole.Primary;
            IsVbrHaEnabled = productsInfo.Vbr.HighAvailability.HighAvailabilityEnabled;

            // Satellite entries are keyed by the agent id together with the satellite type, so
            // each agent can have one entry per type.
            var dataCollectionSatelliteId = new SatelliteId(agentInfo.AgentId, SatelliteType.DataCollection);
            // TryGetValue avoids a KeyNotFoundException. A satellite with no entry in the
            // dictionary reports SatelliteStatus.Unknown instead of failing construction.
            DataCollectionSatelliteStatus = satellitesInfo.TryGetValue(dataCollectionSatelliteId, out var agentStatus) 
                ? agentStatus.Status 
                : SatelliteStatus.Unknown;

            // The lookup is the same as for data collection, but uses the VbrRuntimeService
            // satellite type under the same agent id.
            var vbrRsSatelliteId = new SatelliteId(agentInfo.AgentId, SatelliteType.VbrRuntimeService);
            VbrRsSatelliteStatus = satellitesInfo.TryGetValue(vbrRsSatelliteId, out var vbrRsStatus) 
                ? vbrRsStatus.Status 
                : SatelliteStatus.Unknown;
        }
    }
}
