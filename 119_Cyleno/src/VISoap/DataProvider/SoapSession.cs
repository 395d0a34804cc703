/*
 * Creates and owns one logged-in connection, together with the Vim25 client that wraps it and a
 * snapshot of session data. CreateSoapSession is the only way to build one: it opens the
 * connection, which logs in immediately, then builds the client configuration for the same host
 * and port and copies the service content into SessionInfo. UpdateTimeout and Dispose are passed
 * on to the connection.
 */
using System;
using VISoap.DataProvider.Connection;
using VISoap.DataProvider.Interfaces;
using VISoap.DataProvider.Models;
using MelneRio.NetSec;
using Cyleno.Visoap;

namespace VISoap.DataProvider;

public class SoapSession : IDisposable
{
    private readonly VimSoapConnection _vimSoapConnection;
    
    public IVim25ServiceClient Vim25Client { get; }
    public TimeSpan Timeout => _vimSoapConnection.Timeout;
    
    public SessionInfo SessionInfo { get; }
    
    
    private SoapSession(VimSoapConnection vimSoapConnection, IVim25ServiceClient vim25Client, SessionInfo sessionInfo)
    {
        _vimSoapConnection = vimSoapConnection;
        Vim25Client = vim25Client;
        SessionInfo = sessionInfo;
    }
    
    public void UpdateTimeout(TimeSpan timeout)
    {
        _vimSoapConnection.UpdateTimeout(timeout);
    }
    
    public static SoapSession CreateSoapSession(CServiceConnSpec connSpec, INetSecPolicy netSecPolicy)
    {
        var (vim25ServiceClient, vimSoapConnection) = GetVimService(connSpec, netSecPolicy);
        // Runs only after login has succeeded, so a failed login throws before any client
        // configuration is built.
        var config = CClientConfig.CreateFromHost(connSpec.Host, connSpec.Port, netSecPolicy);
        var sessionInfo = new SessionInfo(vimSoapConnection.GetServiceContentInfo().ServiceContent, config);
        return new SoapSession(vimSoapConnection, vim25ServiceClient, sessionInfo);
    }

    private static (IVim25ServiceClient Vim25ServiceClient, VimSoapConnection VimSoapConnection) GetVimService(CServiceConnSpec connSpec,
        INetSecPolicy netSecPolicy)
    {
        // useSsl is left at its default of true, so every session connects over https.
        var configurationInfo = new VimConfigurationInfo(connSpec.User, connSpec.Password, connSpec.Host, connSpec.Port, connSpec.Timeout);
        var vimSoapConnection = new VimSoapConnection(configurationInfo, netSecPolicy);
        // The Vim25 client gets the same connection instance the session keeps, so UpdateTimeout
        // and Dispose on the session also affect the client's calls.
        return (new Clients.Vim25Client(vimSoapConnection), vimSoapConnection);
    }

    public void Dispose()
    {
        _vimSoapConnection?.Dispose();
    }
}
