/*
 * Pairs the service content captured at login with the client configuration; neither changes after
 * construction.
 */
using Evteto.Calderex.Vim;
using Cyleno.Visoap;

namespace VISoap.DataProvider.Models;

public class SessionInfo(
    ServiceContent serviceContent,
    CClientConfig config)
{
    public ServiceContent ServiceContent { get; } = serviceContent;
    public CClientConfig ClientConfig { get; } = config;
}
