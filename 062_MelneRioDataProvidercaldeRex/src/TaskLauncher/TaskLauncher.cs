/*
 * Starts virtual machine operations through the connection's SOAP service and hands most of them
 * back as task objects that follow the server-side task. Each method turns a string managed-object
 * ID into a reference, issues the call, and wraps the returned task reference in
 * VmPowerManagementTask, or in VmSnapshotManagementTask for snapshot removal. Reboot and guest
 * shutdown return nothing, so no task is tracked for them. Both task types refresh no extra state
 * and always convert the result to null.
 */
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex.PerfHelper;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;
using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.TaskLauncher
{
    public class TaskLauncher : ITaskLauncher
    {
        /// <summary>
        /// The service and connection are handed unchanged to every task created here, together
        /// with the server's task reference.
        /// </summary>
        private readonly ServiceImpl m_Service;
        private readonly Connection m_Connection;

        public TaskLauncher(ServiceImpl i_Service, Connection i_Connection)
        {
            this.m_Service = i_Service;
            this.m_Connection = i_Connection;
        }

        #region ITaskLauncher Members
		public ITask VmPowerOn(string i_VmMoref)
        {
            // The string ID is converted into a VM reference for the SOAP call; snapshot removal
            // uses the snapshot conversion instead.
            ManagedObjectReference vmMoref = MoRef.CreateVimVmMoref(i_VmMoref);

            ManagedObjectReference taskMoref = this.m_Connection.SoapService.VmPowerOn(vmMoref);

            // No entity is passed, so the task knows only its server task reference.
            return new VmPowerManagementTask(this.m_Service, this.m_Connection, null, taskMoref);
        }

        public ITask VmPowerOff(string i_VmMoref)
        {
            ManagedObjectReference vmMoref = MoRef.CreateVimVmMoref(i_VmMoref);

            ManagedObjectReference taskMoref = this.m_Connection.SoapService.VmPowerOff(vmMoref);

            return new VmPowerManagementTask(this.m_Service, this.m_Connection, null, taskMoref);
        }

        public ITask VmReset(string i_VmMoref)
        {
            ManagedObjectReference vmMoref = MoRef.CreateVimVmMoref(i_VmMoref);

            ManagedObjectReference taskMoref = this.m_Connection.SoapService.VmReset(vmMoref);

            return new VmPowerManagementTask(this.m_Service, this.m_Connection, null, taskMoref);
        }

        public void VmReboot(string i_VmMoref)
        {
            ManagedObjectReference vmMoref = MoRef.CreateVimVmMoref(i_VmMoref);

            // No task reference comes back from this call, so the caller gets nothing to wait on.
            this.m_Connection.SoapService.VmReboot(vmMoref);
        }

        public void VmShutdownGuest(string i_VmMoref)
        {
            ManagedObjectReference vmMoref = MoRef.CreateVimVmMoref(i_VmMoref);

            this.m_Connection.SoapService.VmShutdownGuest(vmMoref);
        }

        public ITask VmSuspend(string i_VmMoref)
        {
            ManagedObjectReference vmMoref = MoRef.CreateVimVmMoref(i_VmMoref);

            ManagedObjectReference taskMoref = this.m_Connection.SoapService.VmSuspend(vmMoref);

            return new VmPowerManagementTask(this.m_Service, this.m_Connection, null, taskMoref);
        }
        
		public ITask VmRename(string i_VmMoref, string i_NewName)
        {
            ManagedObjectReference vmMoref = MoRef.CreateVimVmMoref(i_VmMoref);

            ManagedObjectReference taskMoref = this.m_Connection.SoapService.VmRename(vmMoref, i_NewName);

            return new VmPowerManagementTask(this.m_Service, this.m_Connection, null, taskMoref);
        }

		public ITask VmDelete(string i_VmMoref)
        {
            ManagedObjectReference vmMoref = MoRef.CreateVimVmMoref(i_VmMoref);

            ManagedObjectReference taskMoref = this.m_Connection.SoapService.VmDelete(vmMoref);

            return new VmPowerManagementTask(this.m_Service, this.m_Connection, null, taskMoref);
        }

		public ITask VmSnapshotRemove(string i_SnapshotMoref, bool removeChildren, bool consolidate)
        {
            ManagedObjectReference snapshotMoRef = MoRef.CreateVimSnapshotMoref(i_SnapshotMoref);

            // removeChildren and consolidate are passed to the service unchanged.
            ManagedObjectReference taskMoref = this.m_Connection.SoapService.VmSnapshotRemove(snapshotMoRef, removeChildren, consolidate);

            return new VmSnapshotManagementTask(this.m_Service, this.m_Connection, null, taskMoref);
        }

        /// <summary>
        /// Takes an existing reference rather than a string ID, so no conversion is done.
        /// </summary>
        public ITask VmDisconnectNetwork(ManagedObjectReference vmMoref, List<VirtualEthernetCard> ethernetCards)
        {
            ManagedObjectReference taskMoref =
                this.m_Connection.SoapService.VmDisconnectNetwork(vmMoref, ethernetCards);

            // Network changes are tracked with the power-management task type, which adds no
            // network-specific handling.
            return new VmPowerManagementTask(this.m_Service, this.m_Connection, null, taskMoref);
        }

        public ITask VmSwitchNetwork(ManagedObjectReference vmMoref, ManagedObjectReference networkMoref,
            string networkName, List<VirtualEthernetCard> ethernetCards)
        {
            ManagedObjectReference taskMoref = this.m_Connection.SoapService.VmSwitchNetwork(vmMoref, networkMoref, networkName, ethernetCards);

            return new VmPowerManagementTask(this.m_Service, this.m_Connection, null, taskMoref);
        }
        #endregion
    }

    class VmPowerManagementTask : Task
    {
        public VmPowerManagementTask(ServiceImpl i_Service, Connection i_Connection, IMoRef i_Entity, ManagedObjectReference i_Source) :
            base(i_Service, i_Connection, i_Entity, i_Source)
        {
        }

        /// <summary>
        /// Left empty, so no fields are refreshed from the task info.
        /// </summary>
        protected override void reload(TaskInfo i_Source)
        {
        }

        protected override object convertResult(object i_VimResult)
        {
            // Whatever result the server reports for the task is discarded and null is returned.
            return null;
        }
    }

    /// <summary>
    /// Behaves the same as VmPowerManagementTask and differs only in its type, which is used for
    /// snapshot removal.
    /// </summary>
    class VmSnapshotManagementTask : Task
    {
        public VmSnapshotManagementTask(ServiceImpl i_Service, Connection i_Connection, IMoRef i_Entity, ManagedObjectReference i_Source) :
            base(i_Service, i_Connection, i_Entity, i_Source)
        {
        }

        protected override void reload(TaskInfo i_Source)
        {
        }

        protected override object convertResult(object i_VimResult)
        {
            return null;
        }
    }
}
