/*
 * Immutable bundle of a Vim25 service client, client configuration, service content and timeout,
 * each set once by the primary constructor and exposed read-only.
 */
using System;
using Cyleno.Visoap;
using VISoap.DataProvider.Interfaces;

namespace VISoap.DataProvider.Models;

public class InvConfigurationInfo(
    IVim25ServiceClient vim25ServiceClient,
    CClientConfig clientConfig,
    ServiceContentInfo contentInfo,
    TimeSpan timeout)
{
    public IVim25ServiceClient Vim25ServiceClient { get; } = vim25ServiceClient;
    public CClientConfig ClientConfig { get; } = clientConfig;
    public ServiceContentInfo ContentInfo { get; } = contentInfo;
    public TimeSpan Timeout { get; } = timeout;
}
