/*
 * Turns an agent's connection registration info into read-only values for the host and its two
 * monitored products. Missing installation and database ids become Guid.Empty, and a missing
 * version becomes an empty string, so callers never get null for these.
 */
using System;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Shell
{
    public class AgentConnectedArgs : IAgentConnectedArgs
    {
        public AgentConnectedArgs(AgentConnectionRegistrationInfo info)
        {
            var vbrInfo = info.MonitoredProductsInfo.Vbr;
            var emInfo = info.MonitoredProductsInfo.Em;
            var id = info.AgentId;

            AgentId = id.Value;
            Hostname = info.AgentInfo.HostName;

            // Installed means any status ranked above NotInstalled in the enum's numeric order, so
            // NotInstalled itself gives false.
            EmInstalled = emInfo.Status > ProductStatus.NotInstalled;
            EmInstallationId = emInfo.InstallationId ?? Guid.Empty;
            EmVersion = emInfo.Version?.ToString() ?? string.Empty;

            VbrInstalled = vbrInfo.Status > ProductStatus.NotInstalled;
            VbrInstallationId = vbrInfo.InstallationId ?? Guid.Empty;
            VbrDbInstanceId = vbrInfo.DbInstanceId ?? Guid.Empty;
            VbrVersion = vbrInfo.Version?.ToString() ?? string.Empty;
            // The role and the enabled flag are read separately, so a primary role can be reported
            // while high availability is off.
            IsVbrHaPrimaryRole = vbrInfo.HighAvailability.Role == VbrHighAvailabilityRole.Primary;
            IsVbrHaEnabled = vbrInfo.HighAvailability.HighAvailabilityEnabled;
        }

        public Guid AgentId { get; }
        public string Hostname { get; }
        public bool EmInstalled { get; }
        public string EmVersion { get; }
        public Guid EmInstallationId { get; }
        public bool VbrInstalled { get; }
        public string VbrVersion { get; }
        public Guid VbrDbInstanceId { get; }
        public Guid VbrInstallationId { get; }
        public bool IsVbrHaPrimaryRole { get; }
        public bool IsVbrHaEnabled { get; }
    }
}
