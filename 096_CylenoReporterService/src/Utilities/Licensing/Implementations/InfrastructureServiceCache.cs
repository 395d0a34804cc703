using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces.Cache;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations
{
    /// <summary>
    /// The infrastructure that the reporter's data holds, read once and kept until InvalidateCache: its kinds
    /// (the database's visible infrastructures, for all backup servers or for one) and the object types of
    /// the collected objects. A read after an invalidation that finds other kinds raises
    /// OnInfrastructureChanged with the kinds added and deleted.
    /// </summary>
    public class InfrastructureServiceCache : IInfrastructureServiceCache
    {
        private readonly ConcurrentDictionary<long, Lazy<Task<InfrastructureType[]>>> _infrastructures = new();
        private Lazy<Task<byte[]>> _objectTypes;
        private InfrastructureType[] _lastInfrastructures;

        public InfrastructureServiceCache()
        {
            InvalidateCache();
        }

        public event OnInfrastructureChanged OnInfrastructureChanged;

        public async Task<InfrastructureType[]> GetInfrastructureTypesAsync(CancellationToken cancellationToken)
        {
            var types = await GetInfrastructureTypesForVbrAsync(null, cancellationToken);
            var last = Interlocked.Exchange(ref _lastInfrastructures, types);
            if (last != null && last != types && !last.ToHashSet().SetEquals(types))
            {
                OnInfrastructureChanged?.Invoke(types.Except(last).ToArray(), last.Except(types).ToArray());
            }

            return types;
        }

        /// <summary>
        /// A null backup server gives the kinds of all of them.
        /// </summary>
        public Task<InfrastructureType[]> GetInfrastructureTypesForVbrAsync(long? vbrEntityId, CancellationToken cancellationToken) =>
            _infrastructures.GetOrAdd(vbrEntityId ?? -1, _ => new Lazy<Task<InfrastructureType[]>>(async () =>
            {
                await using var context = new ReporterDbContext();
                return (await context.GetVisibleInfrastructures(vbrEntityId, CancellationToken.None))
                    .Select(i => (InfrastructureType)i.Id).ToArray();
            })).Value;

        public Task<byte[]> GetObjectTypesAsync(CancellationToken cancellationToken) => _objectTypes.Value;

        public void InvalidateCache()
        {
            _infrastructures.Clear();
            _objectTypes = new Lazy<Task<byte[]>>(async () =>
            {
                await using var context = new ReporterDbContext();
                return await context.Objects.AsNoTracking().Select(o => o.TypeId).Distinct().ToArrayAsync();
            });
        }

        public void Dispose()
        {
            OnInfrastructureChanged = null;
        }
    }
}
