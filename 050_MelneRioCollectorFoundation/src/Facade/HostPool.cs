/*
 * Keeps IHost items keyed by Id and creates them through the optional Policy or, without one, as
 * plain HostItem instances. Guid.Empty is the key of the default host, which CreateDefault reuses
 * or replaces. Lookups of unknown ids go to Policy.AtFailure and otherwise throw NotFound.
 */
using System.Collections;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Enums;
using MelneRio.Net;

namespace MelneRio.Collector.Foundation.Facade
{
    public class HostPool : ItemPool<Guid, IHost>, IHostPool
    {
        public IHostPoolPolicy? Policy { get; init; }

        protected override Guid ItemToKey(IHost item) => item.Id;

        IHost IHostPool.Create(string name)
        {
            var item = Policy?.CreateHost(name, false) ?? new HostItem { Name = name };
            AddItem(item);
            return item;
        }

        IHost IHostPool.CreateDefault(string name)
        {
            // The name match ignores case, so an existing default named "Local" is returned for
            // "local". A different name builds a new host, and AddItem with allowUpdate stores it
            // over any entry with the same key.
            if (TryGetItem(Guid.Empty, out var h) && h.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                return h;
            }

            var hostItem = Policy?.CreateHost(name, true) ?? new HostItem { Id = Guid.Empty, Name = name };
            AddItem(hostItem, true);
            return hostItem;
        }

        IHost IHostPool.this[Guid id] => At(id);

        IEnumerator IHostPool.GetEnumerator() => GetEnumerator();

        private IHost At(Guid id)
        {
            return TryGetItem(id, out var item) ?
                item :
                Policy?.AtFailure(id) ?? throw new HResultException($"Host[{id}] not found", ErrorCode.NotFound);
        }
    }
}
