/*
 * Declares a COM-callable contract that reports license values, tests a connection under a
 * security policy and a cancel handle, and enables a REST service on a host.
 */
using System.Runtime.InteropServices;
using MelneRio.NetSec;

namespace MelneRio.Collector.Vbm;

/// <summary>
/// The fixed GUID keeps the COM identity stable, and the IUnknown-only interface gives callers no
/// late binding.
/// </summary>
[Guid("FAE3A1DA-9CA2-4462-8BE1-FC4160D3D166")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ICompatibilityService
{
    int LicenseType { get; }
    string LicensePackage { get; }
    int LicenseStatus { get; }

    void TestConnection(
        string url,
        string username,
        string password,
        INetSecPolicy netSecPolicy,
        IntPtr cancelHandle);

    void EnableRestService(
        string hostname,
        string username,
        string password);
}
