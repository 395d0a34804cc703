/*
 * Serves host lookups, creation and paged listing from the host pool of the collector that
 * ICollectorAccessor returns, converting each IHost to a HostDto. A static ReaderWriterLockSlim
 * lets Get and List run together while Create and CreateDefault hold exclusive access. Each method
 * releases its lock in finally. Errors are logged and rethrown.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector;
using MelneRio.Net;
using Cyleno.SPP.Communication.ContractInfo;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.DataCollectionService.Collector;

[ContractHost(ActivationMode = TypeActivationMode.Activator)]
public sealed class HostPoolContract : IHostPoolContract
{
    /// <summary>
    /// Static, so every instance of the contract shares one lock; with one lock per instance,
    /// creations made through different instances would not exclude each other.
    /// </summary>
    private static readonly ReaderWriterLockSlim Lock = new();

    private readonly ICollectorAccessor _collectorAccessor;
    private readonly ILogger<HostPoolContract> _logger;

    public HostPoolContract(ICollectorAccessor collectorAccessor, ILogger<HostPoolContract> logger)
    {
        _collectorAccessor = collectorAccessor;
        _logger = logger;
    }

    public HostDto Get(Guid id)
    {
        Lock.EnterReadLock();
        try
        {
            // The pool's indexer decides what happens for an unknown id; whatever it throws is
            // logged and rethrown, and the read lock is released either way.
            var host = _collectorAccessor.Get().HostPool[id];
            return Convert(host);
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to get host from HostPool");
            throw;
        }
        finally
        {
            Lock.ExitReadLock();
        }
    }

    public HostDto Create(string name)
    {
        Lock.EnterWriteLock();
        try
        {
            var host = _collectorAccessor.Get().HostPool.Create(name);
            return Convert(host);
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to create host in HostPool");
            throw;
        }
        finally
        {
            Lock.ExitWriteLock();
        }
    }

    public HostDto CreateDefault(string name)
    {
        Lock.EnterWriteLock();
        try
        {
            var host = _collectorAccessor.Get().HostPool.CreateDefault(name);
            return Convert(host);
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to create default host in HostPool");
            throw;
        }
        finally
        {
            Lock.ExitWriteLock();
        }
    }

    public List<HostDto> List(PageRequest request)
    {
        Lock.EnterReadLock();
        try
        {
            // The pool is enumerated under the read lock, so no Create or CreateDefault can change
            // it during the walk. Offset and Limit page the sequence from its start on each call.
            return _collectorAccessor.Get().HostPool.GetEnumerator().ToEnumerable<IHost>()
                .Skip(request.Offset)
                .Take(request.Limit)
                .Select(Convert)
                .ToList();
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to enumerate hosts in HostPool");
            throw;
        }
        finally
        {
            Lock.ExitReadLock();
        }
    }

    /// <summary>
    /// Copies only Id, Name and isLocal into the DTO.
    /// </summary>
    private HostDto Convert(IHost host)
    {
        return new HostDto
        {
            Id = host.Id,
            Name = host.Name,
            IsLocal = host.isLocal
        };
    }
}
