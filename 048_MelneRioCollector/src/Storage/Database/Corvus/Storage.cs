using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.Logging;

namespace MelneRio.Collector.Storage.Database.Corvus
{
	/// <summary>
	/// A store over one database context type: every query runs on the store's scheduler in a context of its own,
	/// after the requested delay, and observes both the caller's token and the store's stop token (Start). The
	/// indexers select a request by its properties and switch (for example ["Pool", "Host"]["Load"]); Create builds
	/// it, bound to this store.
	/// </summary>
	internal abstract class Storage<CTX> : MelneRio.Collector.Storage.Storage, IStorage<CTX>, IConnector<CTX> where CTX : DbContext
	{
		private readonly string _Connection;
		private readonly TaskScheduler _Scheduler;
		private readonly bool _Profiling;
		/// <summary>
		/// Not cancellable until Start is called.
		/// </summary>
		private CancellationToken _Stop = CancellationToken.None;

		protected Storage(string connection, TaskScheduler scheduler = null, bool? log_execution_profiling = null)
		{
			_Connection = connection;
			// Without a scheduler, queries run on the thread pool.
			_Scheduler = scheduler ?? TaskScheduler.Default;
			_Profiling = log_execution_profiling ?? false;
		}

		public abstract CTX Connect(string connection);
		public abstract CTX Connect(string connection, int commandTimeout);

		/// <summary>
		/// The request for the selected properties and switch, or null when this store has none by that selection.
		/// </summary>
		protected abstract MelneRio.Collector.Storage.Request Select(IReadOnlyDictionary<string, object> properties, string @switch);

		/// <summary>
		/// Only queries that begin after this call observe the token, since each query links the
		/// stop token when it starts.
		/// </summary>
		public override MelneRio.Collector.Storage.Storage Start(CancellationToken stop)
		{
			_Stop = stop;
			return this;
		}

		/// <summary>
		/// Each indexer call on the store starts a fresh, empty selection.
		/// </summary>
		public override MelneRio.Collector.Storage.Storage this[object property, object value]
			=> new Selection(this, null)[property, value];

		public override MelneRio.Collector.Storage.Storage this[object @switch]
			=> new Selection(this, null)[@switch];

		public override MelneRio.Collector.Storage.Request Create()
			=> new Selection(this, null).Create();

		/// <summary>
		/// A chain of indexers on a store: the properties collected so far and the last switch.
		/// </summary>
		private class Selection : MelneRio.Collector.Storage.Storage
		{
			private readonly Storage<CTX> _Owner;
			private readonly Dictionary<string, object> _Properties;
			private readonly string _Switch;

			public Selection(Storage<CTX> owner, Dictionary<string, object> properties, string @switch = null)
			{
				_Owner = owner;
				// Keys compare case-insensitively, so "uid" and "Uid" name the same property.
				_Properties = properties ?? new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);
				_Switch = @switch;
			}

			/// <summary>
			/// Copies before adding, so earlier selections in a chain stay unchanged; a repeated
			/// property replaces the earlier value. The key is property.ToString().
			/// </summary>
			public override MelneRio.Collector.Storage.Storage this[object property, object value]
				=> new Selection(_Owner, new Dictionary<string, object>(_Properties, _Properties.Comparer) { [property.ToString()] = value }, _Switch);

			/// <summary>
			/// Replaces any earlier switch; the properties are shared, not copied, because no
			/// Selection changes its dictionary after construction.
			/// </summary>
			public override MelneRio.Collector.Storage.Storage this[object @switch]
				=> new Selection(_Owner, _Properties, @switch.ToString());

			public override MelneRio.Collector.Storage.Request Create()
			{
				// With no match the message lists the switch and properties, for example "No
				// request 'Add' for [[Pool, Host]]."
				var request = _Owner.Select(_Properties, _Switch) ??
					throw new NotSupportedException($"No request '{_Switch}' for [{string.Join(", ", _Properties)}].");
				// Bound to the owning store, never to the selection.
				request.Storage = _Owner;
				return request;
			}

			/// <summary>
			/// Starting any selection starts the owning store.
			/// </summary>
			public override MelneRio.Collector.Storage.Storage Start(CancellationToken stop) => _Owner.Start(stop);
		}

		#region IStorage

		private async Task<Response> RunAsync(Func<CTX, CancellationToken, Response> query, TimeSpan delay, CancellationToken cancellation)
		{
			// Either the caller's token or the store's stop token cancels the wait and the query;
			// the linked source is disposed when the query returns.
			using var stop = CancellationTokenSource.CreateLinkedTokenSource(cancellation, _Stop);
			// A zero or negative delay skips the wait; a cancelled wait throws
			// TaskCanceledException.
			if (delay > TimeSpan.Zero)
				await Task.Delay(delay, stop.Token);
			// Checked even without a delay, so an already cancelled call never opens a context.
			stop.Token.ThrowIfCancellationRequested();

			// Timing starts after the delay, so it covers connecting and the query but not the
			// wait, and it is read before the context is disposed.
			var watch = Stopwatch.StartNew();
			using (var context = Connect(_Connection))
			{
				// The query runs synchronously and the context is disposed as soon as it returns,
				// so the response must not hold deferred queries over it.
				var response = query(context, stop.Token);
				if (_Profiling)
					CollectorLog.Instance.WriteInfo($"Storage query on {typeof(CTX).FullName}: {watch.Elapsed.DS()}");
				return response;
			}
		}

		/// <summary>
		/// StartNew starts the work on the store's scheduler, and awaits inside resume there
		/// because it is current; Unwrap turns the nested Task&lt;Task&lt;Response&gt;&gt; into the
		/// query's own task. A token already cancelled keeps the task from starting at all.
		/// </summary>
		public Task<Response> ExecuteAsync(Func<CTX, CancellationToken, Response> query, TimeSpan delay, CancellationToken cancellation)
			=> Task.Factory.StartNew(() => RunAsync(query, delay, cancellation), cancellation, TaskCreationOptions.DenyChildAttach, _Scheduler).Unwrap();

		/// <summary>
		/// Blocks until the query ends and rethrows its exception unwrapped. Calling it on a thread
		/// the store's scheduler needs makes it wait on itself.
		/// </summary>
		public Response Execute(Func<CTX, CancellationToken, Response> query, TimeSpan delay, CancellationToken cancellation)
			=> ExecuteAsync(query, delay, cancellation).GetAwaiter().GetResult();

		/// <summary>
		/// These overloads default to no delay and no caller token; the store's stop token still
		/// applies.
		/// </summary>
		public Response Execute(Func<CTX, CancellationToken, Response> query) => Execute(query, TimeSpan.Zero, CancellationToken.None);
		public Response Execute(Func<CTX, CancellationToken, Response> query, TimeSpan delay) => Execute(query, delay, CancellationToken.None);
		public Response Execute(Func<CTX, CancellationToken, Response> query, CancellationToken cancellation) => Execute(query, TimeSpan.Zero, cancellation);

		public Task<Response> ExecuteAsync(Func<CTX, CancellationToken, Response> query) => ExecuteAsync(query, TimeSpan.Zero, CancellationToken.None);
		public Task<Response> ExecuteAsync(Func<CTX, CancellationToken, Response> query, TimeSpan delay) => ExecuteAsync(query, delay, CancellationToken.None);
		public Task<Response> ExecuteAsync(Func<CTX, CancellationToken, Response> query, CancellationToken cancellation) => ExecuteAsync(query, TimeSpan.Zero, cancellation);

		/// <summary>
		/// The parameters are captured in a closure at the call and passed to the query once it
		/// runs.
		/// </summary>
		public Response Execute<P>(Func<CTX, P, CancellationToken, Response> query, P parameter) => Execute((ctx, stop) => query(ctx, parameter, stop));
		public Response Execute<P>(Func<CTX, P, CancellationToken, Response> query, P parameter, TimeSpan delay) => Execute((ctx, stop) => query(ctx, parameter, stop), delay);
		public Response Execute<P>(Func<CTX, P, CancellationToken, Response> query, P parameter, CancellationToken cancellation) => Execute((ctx, stop) => query(ctx, parameter, stop), cancellation);
		public Response Execute<P>(Func<CTX, P, CancellationToken, Response> query, P parameter, TimeSpan delay, CancellationToken cancellation) => Execute((ctx, stop) => query(ctx, parameter, stop), delay, cancellation);

		public Task<Response> ExecuteAsync<P>(Func<CTX, P, CancellationToken, Response> query, P parameter) => ExecuteAsync((ctx, stop) => query(ctx, parameter, stop));
		public Task<Response> ExecuteAsync<P>(Func<CTX, P, CancellationToken, Response> query, P parameter, TimeSpan delay) => ExecuteAsync((ctx, stop) => query(ctx, parameter, stop), delay);
		public Task<Response> ExecuteAsync<P>(Func<CTX, P, CancellationToken, Response> query, P parameter, CancellationToken cancellation) => ExecuteAsync((ctx, stop) => query(ctx, parameter, stop), cancellation);
		public Task<Response> ExecuteAsync<P>(Func<CTX, P, CancellationToken, Response> query, P parameter, TimeSpan delay, CancellationToken cancellation) => ExecuteAsync((ctx, stop) => query(ctx, parameter, stop), delay, cancellation);

		public Response Execute<P1, P2>(Func<CTX, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2) => Execute((ctx, stop) => query(ctx, parameter1, parameter2, stop));
		public Response Execute<P1, P2>(Func<CTX, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, TimeSpan delay) => Execute((ctx, stop) => query(ctx, parameter1, parameter2, stop), delay);
		public Response Execute<P1, P2>(Func<CTX, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, CancellationToken cancellation) => Execute((ctx, stop) => query(ctx, parameter1, parameter2, stop), cancellation);
		public Response Execute<P1, P2>(Func<CTX, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, TimeSpan delay, CancellationToken cancellation) => Execute((ctx, stop) => query(ctx, parameter1, parameter2, stop), delay, cancellation);

		public Task<Response> ExecuteAsync<P1, P2>(Func<CTX, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2) => ExecuteAsync((ctx, stop) => query(ctx, parameter1, parameter2, stop));
		public Task<Response> ExecuteAsync<P1, P2>(Func<CTX, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, TimeSpan delay) => ExecuteAsync((ctx, stop) => query(ctx, parameter1, parameter2, stop), delay);
		public Task<Response> ExecuteAsync<P1, P2>(Func<CTX, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, CancellationToken cancellation) => ExecuteAsync((ctx, stop) => query(ctx, parameter1, parameter2, stop), cancellation);
		public Task<Response> ExecuteAsync<P1, P2>(Func<CTX, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, TimeSpan delay, CancellationToken cancellation) => ExecuteAsync((ctx, stop) => query(ctx, parameter1, parameter2, stop), delay, cancellation);

		#endregion
	}
}
