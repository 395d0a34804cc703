/*
 * Pairs a reporter client with the disposable resources it relies on, so ClientCache can release
 * them together when the client is replaced or the cache is disposed.
 */
using System;
using System.Collections.Generic;

using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common;

namespace Cyleno.Reporter.CachingService.ReporterClient.Factory;

public class ReporterItem : IDisposable
{
    public IReporterClient Client { get; }
    public List<IDisposable> ClientResources { get; }

    public ReporterItem(IReporterClient client, List<IDisposable> clientResources)
    {
        Client = client;
        ClientResources = clientResources;
    }

    /// <summary>
    /// Only the listed resources are disposed, each through DisposeSafe with no logger; Client is
    /// left alone unless it is in the list.
    /// </summary>
    public void Dispose()
    {
        foreach (var resource in ClientResources)
        {
            resource.DisposeSafe(null);
        }
    }
}
