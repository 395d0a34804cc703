/*
 * Base for local resources that deploy instances through the collector's inventory. A deploy first
 * looks for an existing instance whose descriptor equals one built from the parameters. Only when
 * none is found does it take an id, let the subclass create the instance and insert it under that
 * id. The public CreateDescriptor overloads both forward to the subclass's GetDescriptor.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Local.Resource
{
    #region Resource

    /// <summary>
    /// Represents local resource.
    /// </summary>
    internal abstract class Resource : Apus.Resource.Resource
    {
        #region Construction

        /// <summary>
        /// Create an instance of <see cref="Resource"/> class.
        /// </summary>
        /// <param name="collector">An associated collector.</param>
        public Resource(Collector collector)
        {
            _Collector = collector; 
        }

        #endregion


        #region Operations

        protected abstract Task<Apus.Instance.Instance> CreateInstance(ulong id, Dictionary<object, object> parameters, CancellationToken cancellation);

        protected virtual async Task<Apus.Instance.Instance> FindInstance(Dictionary<object, object> parameters, CancellationToken cancellation)
        {
            // On a match, the inventory adds a reference to the returned instance.
            return await Inventory_.Find(await CreateDescriptor(parameters, cancellation), cancellation);
        }

        /// <summary>
        /// Runs on the collector's scheduler, and Unwrap flattens the Task&lt;Task&lt;T&gt;&gt;
        /// that StartNew returns for an async lambda. A found instance that is not a T becomes null
        /// through "as", which leads to a new instance being created.
        /// </summary>
        protected async Task<T> DeployInstance<T>(Dictionary<object, object> parameters, CancellationToken cancellation) where T : Apus.Instance.Instance => await Task.Factory.StartNew( async () =>
        {
            T instance = await FindInstance(parameters, cancellation) as T;
            if (instance == null)
            {
                ulong id = await Inventory_.Take(cancellation);

                instance = await CreateInstance(id, parameters, cancellation) as T;

                await Inventory_.Insert(id, instance, cancellation);
            }

            return instance;

        }, cancellation, TaskCreationOptions.None, _Collector.Scheduler).Unwrap();


        protected abstract Task<Descriptor> CreateDescriptor(Dictionary<object, object> parameters, CancellationToken cancellation);


        public abstract Task<Descriptor> GetDescriptor(CancellationToken cancellation);

        public override Task<Descriptor> CreateDescriptor() => GetDescriptor(CancellationToken.None);

        public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation) => GetDescriptor(cancellation);

        #endregion
        #region Fields

        protected readonly Collector _Collector;
        
        #endregion


        #region Utilities

        /// <summary>
        /// Goes through the local Inventory's explicit IInventory members, which throw until that
        /// inventory has been started. If the collector's inventory is not the local type, the cast
        /// yields null.
        /// </summary>
        protected IInventory Inventory_ => _Collector.Inventory as Inventory;

        #endregion
    }

    #endregion
}
