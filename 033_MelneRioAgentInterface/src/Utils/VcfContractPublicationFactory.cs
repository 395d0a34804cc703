/*
 * Resolves a contract implementation from the service provider on demand.
 */
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Interface.HostInterfaces;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Utils;

public class VcfContractPublicationFactory<TContract> : IVcfContractPublicationFactory where TContract : IRemoteContract
{
    private readonly IServiceProvider _provider;
    public VcfContractPublicationFactory(IServiceProvider provider)
    {
        _provider = provider;
    }

    public async Task<IRemoteContract> TryGetContractInstanceAsync()
    {
        // This runs synchronously, and the result is null when TContract is not registered.
        return _provider.GetService<TContract>();
    }
}
