/*
 * Owns the two storages, "main" and "record", built from one connection string and sharing one
 * task scheduler. Each storage is created lazily on first access and is started at once if a stop
 * token was given to the constructor. Callers reach a storage by name through the indexer, or
 * through the fluent chain that begins at Storage().
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Common.Concurrency;

namespace MelneRio.Collector.Storage
{
	internal partial class Manager
	{
		private readonly TaskScheduler _Scheduler;
		/// <summary>
		/// Holds the "main" storage; the next field holds the "record" storage. Neither is built
		/// until its Value is first read.
		/// </summary>
		private readonly Lazy<Storage> _CFStorage;
		private readonly Lazy<Storage> _CRStorage;

		private Database.Corvus.Full.Storage GetMain()
		{
			return _CFStorage.Value as Database.Corvus.Full.Storage;
		}

		private Database.Corvus.Record.Storage GetRecord()
		{
			return _CRStorage.Value as Database.Corvus.Record.Storage;
		}

		public Manager(string connection, CancellationToken? stop, int? grade, bool? log_execution_profiling)
		{
			// A positive grade caps concurrency with a LimitedScheduler; for example, grade 4
			// gives new LimitedScheduler(4). A null, zero or negative grade falls back to
			// TaskScheduler.Default.
			_Scheduler =
				grade.HasValue && grade > 0 ?
				new LimitedScheduler(grade.Value) :
				TaskScheduler.Default;

			_CFStorage = new Lazy<Storage>(
				() =>
				{
					var storage = new Database.Corvus.Full.Storage(connection, scheduler: _Scheduler, log_execution_profiling: log_execution_profiling);

					// Without a stop token at construction, a newly created storage is not started
					// here and stays unstarted until Start is called.
					if (stop.HasValue)
						storage.Start(stop.Value);

					return storage;
				});
			_CRStorage = new Lazy<Storage>(
				() =>
				{
					var storage = new Database.Corvus.Record.Storage(connection, scheduler: _Scheduler, log_execution_profiling: log_execution_profiling);

					if (stop.HasValue)
						storage.Start(stop.Value);

					return storage;
				});
		}

		public fluent.node.Storage Storage()
		{
			return fluent.Storage(this);
		}

		public Storage this[string name]
		{
			get
			{
				// Comparison ignores case under the invariant culture, so "MAIN" and "Record" both
				// match. Any other name throws ArgumentException, and a null name throws
				// NullReferenceException from Equals.
				bool _Is(string sample, string model)
					=> sample.Equals(model, StringComparison.InvariantCultureIgnoreCase);

				if (_Is(name, "main"))
					return _CFStorage.Value;
				if (_Is(name, "record"))
					return _CRStorage.Value;
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// Reading Value forces creation of both storages if they do not exist yet, then starts
		/// each one with the given token.
		/// </summary>
		public void Start(CancellationToken stop)
		{
			_CFStorage.Value.Start(stop);
			_CRStorage.Value.Start(stop);
		}
	}
}
