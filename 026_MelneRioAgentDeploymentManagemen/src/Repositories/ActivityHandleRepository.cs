/*
 * Keeps activity handle items in memory only, grouped per activity guid in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyleno.Deployment.Abstract;

namespace MelneRio.Agent.Deployment.Management.Repositories
{
    /// <inheritdoc />
    internal class ActivityHandleRepository : IActivityHandleRepository
    {
        /// <summary>
        /// GetAll copies this dictionary but not the lists inside it. Callers share the same list
        /// instances and see later additions for an activity that already exists.
        /// </summary>
        private readonly Dictionary<Guid, IList<ActivityHandleRepositoryItem>> _items
            = new Dictionary<Guid, IList<ActivityHandleRepositoryItem>>();

        /// <inheritdoc />
        public IDictionary<Guid, IList<ActivityHandleRepositoryItem>> GetAll()
            => _items.ToDictionary(i => i.Key, i => i.Value);

        /// <inheritdoc />
        public void SaveActivityItem(Guid activityGuid, ActivityHandleRepositoryItem item)
        {
            // The first item for an activity creates its list. Duplicate items are appended, not
            // merged.
            if (!_items.TryGetValue(activityGuid, out var value))
            {
                value = new List<ActivityHandleRepositoryItem>();
                _items.Add(activityGuid, value);
            }

            value.Add(item);
        }

        /// <inheritdoc />
        public void RemoveActivityItems(Guid activityGuid)
        {
            // Removing an unknown activity does nothing.
            _items.Remove(activityGuid);
        }
    }
}
