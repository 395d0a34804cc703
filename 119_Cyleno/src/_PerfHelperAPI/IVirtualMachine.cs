/*
 * VM view extending IMoRef, holding identity, guest OS, annotation, CPU count and memory size,
 * power, connection and tools states, boot time and a resource pool reference. Custom fields come
 * from a method that returns name and value pairs.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("7D579A81-5320-4b4f-B459-4F55B3D2FCB3")]
    public interface IVirtualMachine : IMoRef
    {
        #region Properties
        string Name { get; }
        string Uuid { get; }
        string GuestOsName { get; }
        string Annotation { get; }
        int CpuCount { get; }
        int MemorySizeMb { get; }
        VmPowerState PowerState { get; }
        VmConnectionState ConnectionState { get; }
        VmToolsStatus ToolsStatus { get; }
        DateTime BootTime { get; }
        IMoRef ResourcePool { get; }
        #endregion

        #region Methods
        IVmCustomField[] GetCustomFields();
        #endregion
    }
}
