/*
 * Connects the storage-neutral request contracts to Entity Framework contexts for requests with
 * zero, one or two parameters. Each variant keeps a storage typed on its context and forwards
 * every Execute and ExecuteAsync overload to it. The forwarded call carries its own Query method
 * as a delegate, along with the parameters, the delay and the cancellation token. The Storage
 * setter must run before any Execute call. Subclasses implement only Query, which receives a
 * context and a stop token from whatever invokes the delegate.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Storage.Database
{
	internal abstract class Request<CTX> : MelneRio.Collector.Storage.Request where CTX : DbContext
	{
		/// <summary>
		/// Stays null until the Storage setter runs, and every Execute overload dereferences it, so
		/// calling Execute first throws NullReferenceException.
		/// </summary>
		private IStorage<CTX> _Storage;

		/// <summary>
		/// Handed to the storage as a delegate; the storage, not the caller, supplies the context
		/// and stop token.
		/// </summary>
		protected abstract Response Query(CTX context, CancellationToken stop);

		public override Storage Storage
		{
			// Accepts only a Storage that also implements IStorage for this same context type; any
			// other storage is rejected here with NotSupportedException instead of failing at
			// Execute time. A null value also throws, because the `as` yields null and the `??`
			// falls through to the throw.
			set => _Storage =
				value as IStorage<CTX> ??
				throw new NotSupportedException();
		}

		/// <summary>
		/// The eight overloads differ only in whether a delay and a cancellation token are passed
		/// on; what the delay means is decided by IStorage.
		/// </summary>
		public override Response Execute()
			=> _Storage.Execute(Query);
		public override Response Execute(TimeSpan delay)
			=> _Storage.Execute(Query, delay);
		public override Response Execute(CancellationToken cancellation)
			=> _Storage.Execute(Query, cancellation);
		public override Response Execute(TimeSpan delay, CancellationToken cancellation)
			=> _Storage.Execute(Query, delay, cancellation);

		public override Task<Response> ExecuteAsync()
			=> _Storage.ExecuteAsync(Query);
		public override Task<Response> ExecuteAsync(TimeSpan delay)
			=> _Storage.ExecuteAsync(Query, delay);
		public override Task<Response> ExecuteAsync(CancellationToken cancellation)
			=> _Storage.ExecuteAsync(Query, cancellation);
		public override Task<Response> ExecuteAsync(TimeSpan delay, CancellationToken cancellation)
			=> _Storage.ExecuteAsync(Query, delay, cancellation);
	}

	/// <summary>
	/// The parameter type comes before the context type in this class's type parameters.
	/// </summary>
	internal abstract class Request<P, CTX> : MelneRio.Collector.Storage.Request<P> where CTX : DbContext
	{
		private IStorage<CTX> _Storage;

		protected abstract Response Query(CTX context, P parameter, CancellationToken stop);

		public override Storage Storage
		{
			set => _Storage =
				value as IStorage<CTX> ??
				throw new NotSupportedException();
		}

		/// <summary>
		/// The explicit type argument ties the forwarded parameter to the one-parameter Query
		/// overload.
		/// </summary>
		public override Response Execute(P parameter)
			=> _Storage.Execute<P>(Query, parameter);
		public override Response Execute(P parameter, TimeSpan delay)
			=> _Storage.Execute<P>(Query, parameter, delay);
		public override Response Execute(P parameter, CancellationToken cancellation)
			=> _Storage.Execute<P>(Query, parameter, cancellation);
		public override Response Execute(P parameter, TimeSpan delay, CancellationToken cancellation)
			=> _Storage.Execute<P>(Query, parameter, delay, cancellation);

		public override Task<Response> ExecuteAsync(P parameter)
			=> _Storage.ExecuteAsync<P>(Query, parameter);
		public override Task<Response> ExecuteAsync(P parameter, TimeSpan delay)
			=> _Storage.ExecuteAsync<P>(Query, parameter, delay);
		public override Task<Response> ExecuteAsync(P parameter, CancellationToken cancellation)
			=> _Storage.ExecuteAsync<P>(Query, parameter, cancellation);
		public override Task<Response> ExecuteAsync(P parameter, TimeSpan delay, CancellationToken cancellation)
			=> _Storage.ExecuteAsync<P>(Query, parameter, delay, cancellation);
	}

	/// <summary>
	/// Same forwarding pattern with two parameters, which are passed through in the same order.
	/// </summary>
	internal abstract class Request<P1, P2, CTX> : MelneRio.Collector.Storage.Request<P1, P2> where CTX : DbContext
	{
		private IStorage<CTX> _Storage;

		protected abstract Response Query(CTX context, P1 parameter1, P2 parameter2, CancellationToken stop);

		public override Storage Storage
		{
			set => _Storage =
				value as IStorage<CTX> ??
				throw new NotSupportedException();
		}

		public override Response Execute(P1 parameter1, P2 parameter2)
			=> _Storage.Execute<P1, P2>(Query, parameter1, parameter2);
		public override Response Execute(P1 parameter1, P2 parameter2, TimeSpan delay)
			=> _Storage.Execute<P1, P2>(Query, parameter1, parameter2, delay);
		public override Response Execute(P1 parameter1, P2 parameter2, CancellationToken cancellation)
			=> _Storage.Execute<P1, P2>(Query, parameter1, parameter2, cancellation);
		public override Response Execute(P1 parameter1, P2 parameter2, TimeSpan delay, CancellationToken cancellation)
			=> _Storage.Execute<P1, P2>(Query, parameter1, parameter2, delay, cancellation);

		public override Task<Response> ExecuteAsync(P1 parameter1, P2 parameter2)
			=> _Storage.ExecuteAsync<P1, P2>(Query, parameter1, parameter2);
		public override Task<Response> ExecuteAsync(P1 parameter1, P2 parameter2, TimeSpan delay)
			=> _Storage.ExecuteAsync<P1, P2>(Query, parameter1, parameter2, delay);
		public override Task<Response> ExecuteAsync(P1 parameter1, P2 parameter2, CancellationToken cancellation)
			=> _Storage.ExecuteAsync<P1, P2>(Query, parameter1, parameter2, cancellation);
		public override Task<Response> ExecuteAsync(P1 parameter1, P2 parameter2, TimeSpan delay, CancellationToken cancellation)
			=> _Storage.ExecuteAsync<P1, P2>(Query, parameter1, parameter2, delay, cancellation);
	}
}
