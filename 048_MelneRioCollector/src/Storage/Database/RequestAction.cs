/*
 * Runs database work that returns no value through the request pipeline. Subclasses implement
 * Action, and Query runs it and reports a ResponseVoid. The Perform and PerformAsync overloads
 * call the matching Execute and ExecuteAsync overloads and discard the response. Type parameter
 * order differs from the base: RequestAction<CTX, P> derives from Request<P, CTX>.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Storage.Database
{
	internal abstract class RequestAction<CTX> : Request<CTX> where CTX : DbContext
	{
		protected abstract void Action(CTX context, CancellationToken stop);

		protected override Response Query(CTX context, CancellationToken stop)
		{
			Action(context, stop);
			// Built only after Action returns. An exception thrown by Action leaves Query before
			// this line, so no failed response is produced here.
			return new ResponseVoid();
		}

		/// <summary>
		/// The Response is dropped; a ResponseVoid carries no data and its indexer and Cast both
		/// throw.
		/// </summary>
		public void Perform() => Execute();
		public void Perform(TimeSpan delay) => Execute(delay);
		public void Perform(CancellationToken stop) => Execute(stop);
		public void Perform(TimeSpan delay, CancellationToken stop) => Execute(delay, stop);

		/// <summary>
		/// The Task&lt;Response&gt; is returned as a plain Task, so awaiting it observes completion
		/// and exceptions but never the response.
		/// </summary>
		public Task PerformAsync() => ExecuteAsync();
		public Task PerformAsync(TimeSpan delay) => ExecuteAsync(delay);
		public Task PerformAsync(CancellationToken stop) => ExecuteAsync(stop);
		public Task PerformAsync(TimeSpan delay, CancellationToken stop) => ExecuteAsync(delay, stop);
	}

	/// <summary>
	/// Context type first here; it is swapped to second place when passed to the base Request&lt;P,
	/// CTX&gt;.
	/// </summary>
	internal abstract class RequestAction<CTX, P> : Request<P, CTX> where CTX : DbContext
	{
		protected abstract void Action(CTX context, P parameter, CancellationToken stop);

		protected override Response Query(CTX context, P parameter, CancellationToken stop)
		{
			Action(context, parameter, stop);
			return new ResponseVoid();
		}

		public void Perform(P parameter) => Execute(parameter);
		public void Perform(P parameter, TimeSpan delay) => Execute(parameter, delay);
		public void Perform(P parameter, CancellationToken stop) => Execute(parameter, stop);
		public void Perform(P parameter, TimeSpan delay, CancellationToken stop) => Execute(parameter, delay, stop);

		public Task PerformAsync(P parameter) => ExecuteAsync(parameter);
		public Task PerformAsync(P parameter, TimeSpan delay) => ExecuteAsync(parameter, delay);
		public Task PerformAsync(P parameter, CancellationToken stop) => ExecuteAsync(parameter, stop);
		public Task PerformAsync(P parameter, TimeSpan delay, CancellationToken stop) => ExecuteAsync(parameter, delay, stop);
	}

	/// <summary>
	/// The two parameters keep their order, while the context type moves last for the base class.
	/// </summary>
	internal abstract class RequestAction<CTX, P1, P2> : Request<P1, P2, CTX> where CTX : DbContext
	{
		protected abstract void Action(CTX context, P1 parameter1, P2 parameter2, CancellationToken stop);

		protected override Response Query(CTX context, P1 parameter1, P2 parameter2, CancellationToken stop)
		{
			Action(context, parameter1, parameter2, stop);
			return new ResponseVoid();
		}

		public void Perform(P1 parameter1, P2 parameter2) => Execute(parameter1, parameter2);
		public void Perform(P1 parameter1, P2 parameter2, TimeSpan delay) => Execute(parameter1, parameter2, delay);
		public void Perform(P1 parameter1, P2 parameter2, CancellationToken stop) => Execute(parameter1, parameter2, stop);
		public void Perform(P1 parameter1, P2 parameter2, TimeSpan delay, CancellationToken stop) => Execute(parameter1, parameter2, delay, stop);

		public Task PerformAsync(P1 parameter1, P2 parameter2) => ExecuteAsync(parameter1, parameter2);
		public Task PerformAsync(P1 parameter1, P2 parameter2, TimeSpan delay) => ExecuteAsync(parameter1, parameter2, delay);
		public Task PerformAsync(P1 parameter1, P2 parameter2, CancellationToken stop) => ExecuteAsync(parameter1, parameter2, stop);
		public Task PerformAsync(P1 parameter1, P2 parameter2, TimeSpan delay, CancellationToken stop) => ExecuteAsync(parameter1, parameter2, delay, stop);
	}
}
