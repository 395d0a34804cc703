/*
 * The abstract base for instances: each has an id, an origin Guid and a descriptor, and can build
 * a new descriptor asynchronously. It publishes InstanceEvent notifications to subscribers of
 * Events. Derived classes must raise them through RaiseEvent, because a field-like event can be
 * invoked only inside its declaring class. The nested Thing and Stash types give subclasses a
 * handle to other instances and a keyed store of such handles, with a fluent Put chain for adding
 * them.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Instance
{
    public abstract class Instance : IDescriptable
    {
        public abstract UInt64 Id { get; }

        public abstract Guid Origin { get; }

        public abstract Descriptor Descriptor { get; }

        public abstract Task<Descriptor> CreateDescriptor();

        public abstract Task<Descriptor> CreateDescriptor(CancellationToken cancellation);

        public event EventHandler<InstanceEvent> Events;

        protected void RaiseEvent(InstanceEvent @event)
        {
            // When there are no subscribers, Events is null and the call does nothing. Handlers
            // run synchronously on the caller's thread, with this instance as the sender.
            Events?.Invoke(this, @event);
        }

        protected abstract class Thing
        {
            public abstract UInt64 Id { get; }

            public abstract String Name { get; }

            public abstract Instance Get();

            public abstract T Get<T>() where T : Instance;

            public abstract void Dismiss();
        }

        protected abstract class Stash
        {
            public Stash() { }

            public abstract nPut Put();

            /// <summary>
            /// The Put chain starts here. The id and instance overloads continue with Index, which
            /// yields the Thing. The resource overloads continue with Resource, which yields it
            /// asynchronously.
            /// </summary>
            public interface nPut
            {
                sIndex<Thing> Thing(UInt64 id);
                sIndex<Thing> Thing(Instance instance);
                sResource Thing(Func<Catalog, Resource.Resource> resource);
                sResource Thing(String resource);
            }

            public interface sCancel<node>
            {
                node WithCancellation(CancellationToken cancellation);
            }

            public interface sIndex<node>
            {
                node Index(UInt64 id);
            }

            public interface sInstance
            {
                Task<Thing> Instance(UInt64 id);
                Task<Thing> Instance(Instance instance);
            }

            public interface sName<node>
            {
                node Name(String name);
            }

            public interface sResource
            {
                Task<Thing> Resource(Func<Catalog, Resource.Resource> resource);
            }

            public abstract Thing this[UInt64 id] { get; }

            public abstract Thing this[String id] { get; }
        }
    }
}
