/*
 * COM-visible commands sent to one agent, each taking that agent's id first. They add VMs to jobs,
 * start, enable or change jobs and SureBackup jobs, and start quick backups and zips. VMs are
 * identified by name, uid and integer type.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell.RemedyService
{
    [ComVisible(true)]
    [Guid("58C9B15F-1D29-4F88-B5E3-9BC9992974B9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRemedyServiceController
    {
        void AddVmToJob(Guid agentId, string vmName, string vmUid, int vmType, string jobName, bool checkGeolocation);
        void StartJob(Guid agentId, string jobName, bool startChainedJobs);
        void StartSureBackupJob(Guid agentId, string jobName);
        void EnableJob(Guid agentId, string jobName, bool isSureBackup, int jobType);
        void StartQuickBackup(Guid agentId, string vmName, string vmUid, int vmType);
        void ModifySureBackupJob(Guid agentId, string sbJobName, int sbJobType, string linkedJobName, bool updateSchedule, bool checkGeolocation);
        void StartZip(Guid agentId, string vmName, string vmUid, int vmType, string repoName, bool checkGeolocation);
    }
}
