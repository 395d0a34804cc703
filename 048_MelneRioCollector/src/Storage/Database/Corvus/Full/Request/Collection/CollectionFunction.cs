using System;
using System.Linq;
using System.Threading;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection
{
	/// <summary>
	/// A function of one stored collection, found by its row id; an unknown id throws.
	/// </summary>
	internal abstract class CollectionFunction<R> : RequestFunction<Context, R>
	{
		protected readonly Int32 _Id;

		protected CollectionFunction(Int32 id)
		{
			_Id = id;
		}

		protected abstract R Function(CollectionEntity collection, Context context, CancellationToken stop);

		protected override R Function(Context context, CancellationToken stop)
			=> Function(context.Collection.Single(collection => collection.Id == _Id), context, stop);
	}
}
