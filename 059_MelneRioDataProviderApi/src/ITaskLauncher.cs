/*
 * Launches VM power operations by moref string, the same six as the start of IPowerManageable;
 * reboot and guest shutdown return void rather than an ITask.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.DataProvider.Api.EntityInterfaces;

namespace MelneRio.DataProvider.Api
{
    [ComVisible(true)]
    [Guid("CE1AC253-D25F-4603-818E-5C08DB940AF8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITaskLauncher
    {
        ITask VmPowerOn(string i_VmMoref);
        ITask VmPowerOff(string i_VmMoref);
        ITask VmReset(string i_VmMoref);
        void VmReboot(string i_VmMoref);
        void VmShutdownGuest(string i_VmMoref);
        ITask VmSuspend(string i_VmMoref);
    }
}
