/*
 * Builds the EvteTo entity manager from small COM interfaces: power, VM and snapshot operations
 * that take references as strings, on top of IEntityManager loading, plus health refresh,
 * impersonation and host loading. Because these are IUnknown interfaces, member order is the
 * vtable layout, so reordering members breaks existing clients.
 */
using System.Runtime.InteropServices;
using System;

namespace MelneRio.DataProvider.Api.EntityInterfaces
{

    [ComVisible(true)]
    [Guid("308EA248-65ED-404A-8C79-1BC7F328FC0F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPowerManageable
    {
        ITask VmPowerOn(string i_Moref);
        ITask VmPowerOff(string i_Moref);
        ITask VmReset(string i_Moref);
        /// <summary>
        /// VmReboot and VmShutdownGuest return void, so unlike the other power calls there is no
        /// ITask to wait on or cancel.
        /// </summary>
        void VmReboot(string i_Moref);
        void VmShutdownGuest(string i_VmMoref);
        ITask VmSuspend(string i_VmMoref);
        ITask VmDisableNetwork(string vmMoref);
        ITask VmSwitchNetwork(string vmMoref, string networkMoref, string networkName);
    }

    [ComVisible(true)]
    [Guid("4D57D9EA-08F0-4E3F-9438-6D5DF2284138")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISnapshotManageable
    {
        ITask VmSnapshotRemove(string i_SnapshotMoref, bool i_RemoveChildren);
    }

    [ComVisible(true)]
    [Guid("0F65AA25-BE68-48AC-84F1-4047076065AD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEntityManagerEvteto :
        IEntityManager,
        IPowerManageable,
        IVmManageable,
        ISnapshotManageable
    {
        IHostErrorInfo[] RefreshHealthStatusSystem(IMoRef i_Host);

        ILocalUser ImpersonateLocalVCUser(string i_Local, string i_Domain, string i_User, string i_Password);
        IMoRef[] LoadEsxes();
        /// <summary>
        /// CollectSensors and CollectVclsVms are write-only, so their current values cannot be read
        /// through this interface.
        /// </summary>
        bool CollectSensors { set; }
        bool CollectVclsVms { set; }
    }

    [ComVisible(true)]
    [Guid("94BC4611-70E0-4994-8C9d-CA6878BBA723")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVmManageable
    {
        ITask VmDelete(string i_Moref);
        ITask VmRename(string i_Moref, string i_Name);
    }
}
