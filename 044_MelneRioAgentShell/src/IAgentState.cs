/*
 * COM-visible snapshot of one agent: id, versions, overall status and work mode, and separate Em,
 * Vbr and satellite statuses as integers, with Vbr database and HA details.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [Guid("37447C5F-CCAA-4A42-AA90-D9DB8BD63E5D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgentState
    {
        Guid AgentId { get; set; }
        string Version { get; set; }
        string LogAnalyzerVersion { get; set; }

        /// <summary>
        /// Status values are read-only integers; only the descriptive StatusInfo text can be set.
        /// </summary>
        int Status { get; }
        string StatusInfo { get; set; }
        int WorkMode { get; }

        int EmStatus { get; }
        Guid EmInstallationId { get; }

        int VbrStatus { get; }
        Guid VbrDbInstanceUid { get; }
        bool IsVbrHaPrimaryRole { get; }
        bool IsVbrHaEnabled { get; }

        int DataCollectionSatelliteStatus { get; }
        int VbrRsSatelliteStatus { get; }
    }
}
