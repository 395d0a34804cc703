/*
 * Read-only name and parent of a datacenter, usable wherever an IMoRef is expected.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("81031898-8CE4-460b-B95F-58B95B46470B")]
    public interface IDatacenter : IMoRef
    {
        string Name { get; }
        IMoRef Parent { get; }
    }
}
