/*
 * Lets remote callers manage the lifetime of objects in ProxiedObjectRepository. Release removes
 * and disposes one object at once, and ExtendLifeTime pushes back the expiry of a batch. Both log
 * and rethrow failures.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using Cyleno.SPP.Communication.ContractInfo;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.DataCollectionService.Collector;

[ContractHost(ActivationMode = TypeActivationMode.Activator)]
public sealed class ProxiedObjectContract : IProxiedObjectContract
{
    private readonly ProxiedObjectRepository _proxiedObjectRepository;
    private readonly ILogger<ProxiedObjectContract> _logger;

    public ProxiedObjectContract(ProxiedObjectRepository proxiedObjectRepository, ILogger<ProxiedObjectContract> logger)
    {
        _proxiedObjectRepository = proxiedObjectRepository;
        _logger = logger;
    }

    public void Release(Guid proxyObjectUid)
    {
        try
        {
            // Releasing an unknown or already removed Guid does nothing, since the repository only
            // logs and disposes when the key was present.
            _proxiedObjectRepository.Remove(proxyObjectUid);
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to release proxied object with Uid {Uid}", proxyObjectUid);
            throw;
        }
    }

    public void ExtendLifeTime(Guid[] proxyObjectUids)
    {
        try
        {
            // Converting to a set drops duplicate Guids and gives cheap membership checks during
            // the scan; Guids not in the repository are ignored.
            _proxiedObjectRepository.ExtendLifeTime(proxyObjectUids.ToHashSet());
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to extend proxied objects life time");
            throw;
        }
    }
}
