/*
 * One custom field of a VM as a name and value pair, with fixed COM dispatch ids 1 and 2.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("E2061947-6CC8-4f48-ACAB-008343784506")]
    public interface IVmCustomField
    {
        #region Properties
        [DispId(1)]
        string Name { get; }

        [DispId(2)]
        string Value { get; }
        #endregion
    }
}
