/*
 * Read-only datastore view: type, free space and capacity, VM and host counts, accessibility and
 * URL. Datacenter comes back as a bare IMoRef, not as a typed IDatacenter.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("04EE41D5-AC12-4120-BFBE-E16F7780DB87")]
    public interface IDatastore : IMoRef
    {
        #region Properties
        string Name { get; }
        DsType DatastoreType { get; }
        long DatastoreFreeSpace { get; }
        long DatastoreCapacity { get; }
        IMoRef Datacenter { get; }
        int VmCount { get; }
        int HostCount { get; }
        DsAccessibleState AccessibleState { get; }
        string Url { get; }
        #endregion
    }
}
