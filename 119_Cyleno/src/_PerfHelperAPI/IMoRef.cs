/*
 * Type and value pair that identifies a managed object; most entity views extend it.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("68F83F55-B8A7-44a8-98E2-4E2EA8D3CB41")]
    public interface IMoRef
    {
        string MoRefType { get; }
        string MoRefValue { get; }
    }
}
