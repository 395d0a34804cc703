using System;
using System.Linq;
using System.Threading;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection
{
	/// <summary>
	/// Collection.Migrate: the stored collection (by row id) takes the name, the class (stored with its members where
	/// it is not yet) and the origin of the collection resource it migrates to; its records stay.
	/// </summary>
	internal class Migrate : CollectionFunction<Int32>
	{
		private readonly ClassEntity _Class;
		private readonly Guid _Origin;
		private readonly String _Name;

		public Migrate(Int32 id, ClassEntity @class, Guid origin, String name) : base(id)
		{
			(_Class, _Origin, _Name) = (@class, origin, name);
		}

		protected override Int32 Function(CollectionEntity collection, Context context, CancellationToken stop)
		{
			(collection.Name, collection.Class, collection.Origin) = (_Name, Store(context, _Class), _Origin);
			context.SaveChanges();
			return collection.Id;
		}

		/// <summary>
		/// The stored class of the same uid, else this one, added.
		/// </summary>
		internal static ClassEntity Store(Context context, ClassEntity @class)
			=> context.Class.SingleOrDefault(stored => stored.Uid == @class.Uid) ?? context.Class.Add(@class).Entity;

		public override string Name => "Collection.Migrate";
	}
}
