/*
 * Links a device name to the datastore name and UUID of one VMFS mount, returned in arrays by
 * IHostSystem.GetVmfsMountInfo.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("1DD83B42-F44A-4da5-9F52-22EA8F5E56E9")]
    public interface IHsVmfsMountInfo
    {
        #region Properties
        [DispId(1)]
        string DeviceName { get; }

        [DispId(2)]
        string DatastoreName { get; }

        [DispId(3)]
        string Uuid { get; }
        #endregion
    }
}
