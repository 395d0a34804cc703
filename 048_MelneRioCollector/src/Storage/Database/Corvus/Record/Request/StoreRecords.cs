using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Record.Request
{
	/// <summary>
	/// Collection.Store: the changes of a collecting pass, in one save: new records (key, value), new values of stored
	/// records (by row id) and the row ids of records that are gone.
	/// </summary>
	internal class StoreRecords : RequestAction<EF.Record.Context>
	{
		private readonly Int32 _Collection;
		private readonly IEnumerable<(String Key, String Value)> _Added;
		private readonly IEnumerable<(Int32 Id, String Value)> _Updated;
		private readonly IEnumerable<Int32> _Removed;

		public StoreRecords(Int32 collection, IEnumerable<(String Key, String Value)> added, IEnumerable<(Int32 Id, String Value)> updated, IEnumerable<Int32> removed)
		{
			(_Collection, _Added, _Updated, _Removed) = (collection, added, updated, removed);
		}

		protected override void Action(EF.Record.Context context, CancellationToken stop)
		{
			foreach (var (key, value) in _Added)
				context.Record.Add(new RecordEntity { collection_id = _Collection, Key = key, Value = value });
			foreach (var (id, value) in _Updated)
				context.Entry(new RecordEntity { Id = id, collection_id = _Collection, Value = value }).Property(record => record.Value).IsModified = true;
			foreach (var id in _Removed)
				context.Entry(new RecordEntity { Id = id }).State = EntityState.Deleted;
			// The record context does not detect changes by itself.
			context.ChangeTracker.DetectChanges();
			context.SaveChanges();
		}

		public override string Name => "Collection.Store";
	}
}
