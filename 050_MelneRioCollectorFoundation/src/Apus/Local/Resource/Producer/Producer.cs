using System.Collections;
using System.Collections.Generic;

using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Local.Resource.Producer
{
    /// <summary>
    /// Base for producers that hand out resources by key or by enumeration.
    /// </summary>
    public abstract class Producer
        :
        IEnumerable<Apus.Resource.Resource>
    {
        /// <summary>
        /// Represents the <see cref="Collector"/> the producer belongs to.
        /// </summary>
        protected readonly Collector Collector_;

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="id"><inheritdoc/></param>
        /// <returns><inheritdoc/></returns>
        public abstract Apus.Resource.Resource this[object id]
        {
            get;
        }

        public abstract IEnumerator<Apus.Resource.Resource> GetEnumerator();

        /// <summary>
        /// Initializes an instance of <see cref="Producer"/>.
        /// </summary>
        /// <param name="collector"><inheritdoc cref="Collector_"/></param>
        internal Producer(Collector collector)
        {
            // Kept so derived producers can build resources bound to the same collector.
            Collector_ = collector;
        }

        /// <summary>
        /// Non-generic enumeration goes through the typed enumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
