/*
 * Reads the collection's Remove flag; a null value counts as true.
 */
using System;
using System.Threading;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection
{
    internal class GetRemoveNotificationFlag : CollectionFunction<Boolean>
    {
        public GetRemoveNotificationFlag(Int32 id) : base(id)
        {
        }

        protected override Boolean Function(CollectionEntity collection, Context context, CancellationToken stop)
        {
            return collection.Remove.GetValueOrDefault(true);
        }
    }
}
