/*
 * COM-visible surface of the agent shell. It covers start and stop, agent state and task queries,
 * and install, hold, resume, approve, update and uninstall by agent id. It also covers package
 * update checks and downloads, and accessors for the per-service controllers. Its three events use
 * the delegates declared here and match the methods of IAgentShellEvents one for one.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.NetSec;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.Shell.DataCollectionService;
using MelneRio.Agent.Shell.RemedyService;
using MelneRio.Agent.Shell.VbrRuntimeService;
using MelneRio.Agent.Shell.VidService;

namespace MelneRio.Agent.Shell
{
    public delegate void AgentConnectedDelegate(IAgentConnectedArgs args);
    public delegate void AgentDisconnectedDelegate(Guid agentId);
    public delegate void CollectionSatelliteRestartedDelegate(Guid agentId);

    [ComVisible(true)]
    [Guid("F8BDA4D7-F79A-4BC1-A2C8-B34B62764D33")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgentShell
    {
        /// <summary>
        /// Each event has a matching IAgentShellEvents method with the same name and argument.
        /// </summary>
        event AgentConnectedDelegate OnAgentConnected;
        event AgentDisconnectedDelegate OnAgentDisconnected;

        event CollectionSatelliteRestartedDelegate OnCollectionSatelliteRestarted;

        void Start();
        void Stop();
        Guid GetMasterId();
        string GetMasterVersion();
        IAgentState[] GetAgentStates();
        IAgentState FindAgentState(Guid agentId);

        /// <summary>
        /// The installation request is an IAgentDeploymentSpec, and progress comes back as an
        /// IAgentTask.
        /// </summary>
        IAgentTask InstallAgent(IAgentDeploymentSpec spec);
        void PutAgentOnHold(Guid agentId);
        void ResumeAgent(Guid agentId);
        void ApproveAgent(Guid agentId);
        Guid UpdateAgent(Guid agentId);
        void UninstallAgent(Guid agentId);

        IAgentTask GetAgentTask(Guid taskId);
        IAgentTask[] GetAgentTasks();
        IAgentTask[] GetLatestDeploymentTasks();
        IAgentTask GetLatestDeploymentTask(Guid agentId);
        IGuestAgentInfo[] GetGuestAgents();
        IAgentTaskSessionLog[] GetAgentTaskSessionLogs(Guid agentId);

        string GetPackageVersion(Guid packageId);
        /// <summary>
        /// Takes the server URL, package id, license and installation ids as strings, plus a
        /// network security policy. The result holds a download link and change logs per version.
        /// </summary>
        ICheckUpdateResult CheckPackageUpdates(string serverUrl, Guid packageId, string licenseId, string installationId, INetSecPolicy netSecPolicy);

        string GetTmpFileName();
        string DownloadPackage(string updateUrl, INetSecPolicy netSecPolicy);
        PackageUpdateResult UpdatePackage(Guid packageId, byte[] packageData);

        IRemedyServiceController GetRemedyServiceController();
        IVidController GetVidController();
        bool IsItMyHostname(string hostname);
        IVbrRuntimeServiceController GetVbrRuntimeServiceController();
        /// <summary>
        /// Returns the COM-facing controller interface, whose Service member is hidden from COM
        /// clients.
        /// </summary>
        IDataCollectionServiceController GetOrCreateDcsController(Guid agentId);
        object GetCollectorVcfProxy();

        string GetDeploymentPackagesDir();
        string GetWindowsDeploymentPackagePath();
        void CollectAgentLogs(Guid agentId, string targetPath, DateTime fromDate, bool attachDatabase);

        /// <summary>
        /// osType is a plain integer, like IAgentDeploymentSpec.OsType. The other arguments match
        /// those of IAgentPresenceDetector.
        /// </summary>
        bool IsAgentInstalled(string hostname, string trustedCertificateThumbprint, string username, string password, int osType);
    }

    /// <summary>
    /// Values are set explicitly because COM clients see the numbers; Unknown is 0, the default of
    /// an unset value.
    /// </summary>
    [ComVisible(true)]
    [Guid("B0AD723F-00F0-47B8-AA2B-B563711C2D28")]
    public enum PackageUpdateResult
    {
        Unknown = 0,
        Success = 1,
        VersionEquals = 2,
        VersionDowngrade = 3
    }
}
