/*
 * One call that connects with server, credentials, time tolerance, keep-alive, a native cancel
 * wait handle, a separate-connections flag and a security policy, and returns an IService.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.NetSec;

namespace MelneRio.DataProvider.Api
{
    [ComVisible(true)]
    [Guid("4BD73BB0-3A72-4FE7-A628-03BB28120B19")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVwConnector
    {
        IService ConnectEvteto(string i_Server, string i_Username, string i_Password, 
            int i_AllowedTimeDiffInSec, bool i_KeepAlive, IntPtr i_CancelWaitHandle,
            bool i_SeparateConnections, INetSecPolicy i_NetSecPolicy);
    }
}
