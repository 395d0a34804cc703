/*
 * Declares how callers get an IPerfLoader, either for a host or for a virtual machine reached
 * through a server address, and how they remove a host's connection.
 */
using MelneRio.DataProvider.Api;

namespace MelneRio.DataLoader.Performance;

internal interface ILoaderFactory
{
    IPerfLoader CreateLoader(string i_Host, IBaseLogger i_Log);
    IPerfLoader CreateVmLoader(IBaseLogger i_Log, string i_ServerAddress, System.Net.NetworkCredential i_ServerCreds, string i_VmDnsName, string i_VmId, System.Net.NetworkCredential i_VmCreds, bool i_TryDirect);
    void RemoveConnection(string i_Host);
}
