using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection
{
	/// <summary>
	/// TaskPool.Deploy and Task.Deploy: stores a collection of a task under their uids, with the uid of the collection
	/// resource it is made from as its origin (and the task on the stored host and user, and the class with its
	/// members, where they are not stored yet) and returns the collection's row id, under which its records are stored.
	/// The host and the user must be stored (by their pools).
	/// </summary>
	internal class Deploy : RequestFunction<Context, Int32>
	{
		private readonly Guid _Task;
		private readonly Guid _Host;
		private readonly Guid _User;
		private readonly ClassEntity _Class;
		private readonly Guid _Uid;
		private readonly String _Name;
		private readonly Guid _Origin;

		public Deploy(Guid task, Guid host, Guid user, ClassEntity @class, Guid uid, String name, Guid origin)
		{
			(_Task, _Host, _User, _Class, _Uid, _Name, _Origin) = (task, host, user, @class, uid, name, origin);
		}

		protected override Int32 Function(Context context, CancellationToken stop)
		{
			var task = context.Task.SingleOrDefault(stored => stored.Uid == _Task) ?? context.Task.Add(new TaskEntity
			{
				Uid = _Task,
				Host = context.Host.Single(host => host.Uid == _Host),
				User = context.User.Single(user => user.Uid == _User),
			}).Entity;
			var collection = context.Collection.SingleOrDefault(stored => stored.Uid == _Uid) ?? context.Collection.Add(new CollectionEntity { Uid = _Uid }).Entity;
			(collection.Name, collection.Task, collection.Class, collection.Origin) = (_Name, task, Migrate.Store(context, _Class), _Origin);
			context.SaveChanges();
			return collection.Id;
		}

		public override string Name => "Collection.Deploy";
	}

	/// <summary>
	/// The stored value of each record of the collection, by the record's row id.
	/// </summary>
	internal class GetRecordValues : CollectionFunction<Dictionary<Int32, String>>
	{
		public GetRecordValues(Int32 id) : base(id)
		{
		}

		protected override Dictionary<Int32, String> Function(CollectionEntity collection, Context context, CancellationToken stop)
			=> context.Record.Where(record => record.collection_id == _Id).ToDictionary(record => record.Id, record => record.Value);
	}
}

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection
{
	/// <summary>
	/// TaskPool.Remove: removes a stored task with its collections (and so their records).
	/// </summary>
	internal class RemoveTask : RequestAction
	{
		private readonly Guid _Task;

		public RemoveTask(Guid task)
		{
			_Task = task;
		}

		protected override void Action(Context context, CancellationToken stop)
		{
			context.Collection.RemoveRange(context.Collection.Where(collection => collection.Task.Uid == _Task));
			context.Task.RemoveRange(context.Task.Where(task => task.Uid == _Task));
			context.SaveChanges();
		}

		public override string Name => "TaskPool.Remove";
	}
}
