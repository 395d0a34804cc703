/*
 * Datastore view that adds a VMFS UUID and a method returning the disk canonical names.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("1D51E747-A6F7-4561-9A41-B9CC58314FE8")]
    public interface IVmfsDatastore : IDatastore, IMoRef
    {
        #region Properties
        string VmfsUuid { get; }
        #endregion

        #region Methods
        string[] DiskCanonicalNames();
        #endregion
    }
}
