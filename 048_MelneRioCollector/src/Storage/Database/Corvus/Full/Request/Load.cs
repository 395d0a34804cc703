/*
 * Loads resource entities into the Resource set inside one database transaction, taking them
 * either from a volume's resource data or from a loader function passed with the request; any
 * exception rolls the load back and is rethrown.
 */
using System;
using System.Threading;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Backup.XML.Full;
using MelneRio.Collector.Resource.Element;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request
{
    // ResourcePool.Load
    internal class Load : RequestAction
    {
        readonly Volume _Volume;
        public Load(Volume volume)
        {
            _Volume = volume;
        }
        protected override void Action(Context context, CancellationToken stop)
        {
            using var transaction = context.Database.BeginTransaction();

            try
            {
                // The loader reads from the same context it writes into, and nothing is stored
                // until SaveChanges; a throw from the loader, the save or the commit undoes the
                // whole load.
                context.Resource.AddRange(Loader.Load(context, _Volume.Resource));
                context.SaveChanges();
                transaction.Commit();
            }
            catch (Exception) { transaction.Rollback(); throw; }
        }
        public override string Name => $"ResourcePool.Load";
    }

    internal class LoadAction : RequestAction<Func<Context, System.Collections.Generic.IEnumerable<ResourceEntity>>>
    {
        /// <summary>
        /// Same steps as Load, but the entities come from the function passed as the request
        /// argument instead of a stored volume.
        /// </summary>
        protected override void Action(Context context, Func<Context, System.Collections.Generic.IEnumerable<ResourceEntity>> loader1, CancellationToken stop)
        {
            using var transaction = context.Database.BeginTransaction();

            try
            {
                context.Resource.AddRange(loader1(context));
                context.SaveChanges();
                transaction.Commit();
            }
            catch (Exception) { transaction.Rollback(); throw; }
        }
        public override string Name => $"ResourcePool.Load";
    }
}
