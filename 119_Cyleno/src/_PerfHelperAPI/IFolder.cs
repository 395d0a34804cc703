/*
 * Name and parent of a folder; unlike most entity views, it does not extend IMoRef.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("9DA20E60-AE44-45c3-8359-E11EBB86670F")]
    public interface IFolder
    {
        string Name { get; }
        IMoRef Parent { get; }
    }
}
