/*
 * Returns the collection's stored Round value, passing null through when none is set.
 */
using System;
using System.Threading;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection
{
    internal class GetRound : CollectionFunction<Int64?>
    {
        public GetRound(Int32 id) : base(id)
        {
        }

        protected override Int64? Function(CollectionEntity collection, Context context, CancellationToken stop)
        {
            return collection.Round;
        }
    }
}
