/*
 * Forwards remediation requests for one agent to the remedy service satellite running for that
 * agent. Each public method resolves the remote contract through GetRemedyService and passes its
 * arguments straight on. Integer type codes are first cast to the EntityType, BpJobType or
 * BpSbJobType enums. No method returns a value or handles errors, so any failure from the remote
 * call reaches the caller unchanged.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.RemedyService.Interface;
using MelneRio.Enums;

namespace MelneRio.Agent.Shell.RemedyService
{
    /// <summary>
    /// The Guid and ClassInterface attributes give the class a fixed COM identity and expose its
    /// members only through the interface it implements.
    /// </summary>
    [Guid("B4AE21D4-13A3-4AF0-AE12-F04289276027")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RemedyServiceController : IRemedyServiceController
    {
        private IOneAgentHostServer _agentHostServer;

        #region C-tor
        public RemedyServiceController(IOneAgentHostServer agentHostServer)
        {
            _agentHostServer = agentHostServer;
        }
        #endregion

        #region IRemedyService
        /// <summary>
        /// The int-to-enum casts here and in the other methods are not range-checked, so a code
        /// with no matching enum member is passed on as it is.
        /// </summary>
        public void AddVmToJob(Guid agentId, string vmName, string vmUid, int vmType, string jobName, bool checkGeolocation)
        {
            GetRemedyService(agentId).AddVmToJob(vmName, vmUid, (EntityType)vmType, jobName, checkGeolocation);
        }

        public void StartJob(Guid agentId, string jobName, bool startChainedJobs)
        {
            GetRemedyService(agentId).StartJob(jobName, startChainedJobs);
        }

        public void StartSureBackupJob(Guid agentId, string jobName)
        {
            GetRemedyService(agentId).StartSureBackupJob(jobName);
        }

        public void EnableJob(Guid agentId, string jobName, bool isSureBackup, int jobType)
        {
            GetRemedyService(agentId).EnableJob(jobName, isSureBackup, (BpJobType)jobType);
        }

        public void StartQuickBackup(Guid agentId, string vmName, string vmUid, int vmType)
        {
            GetRemedyService(agentId).StartQuickBackup(vmName, vmUid, (EntityType)vmType);
        }

        public void ModifySureBackupJob(Guid agentId, string sbJobName, int sbJobType, string linkedJobName, bool updateSchedule, bool checkGeolocation)
        {
            GetRemedyService(agentId).ModifySureBackupJob(sbJobName, (BpSbJobType)sbJobType, linkedJobName, updateSchedule, checkGeolocation);
        }
        public void StartZip(Guid agentId, string vmName, string vmUid, int vmType, string repoName, bool checkGeolocation)
        {
            GetRemedyService(agentId).StartZip(vmName, vmUid, (EntityType)vmType, repoName, checkGeolocation);
        }
        #endregion

        /// <summary>
        /// The contract is looked up again on every call. Its key is the agent id paired with the
        /// remedy package's satellite type, so each call reaches only that agent's satellite.
        /// </summary>
        private IRemedyService GetRemedyService(Guid agentId)
        {
            return _agentHostServer.GetRemoteContract<IRemedyService>(new NetworkPierId(agentId, RemedyPackage.SatelliteType));
        }
    }
}
