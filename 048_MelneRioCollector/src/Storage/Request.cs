/*
 * Defines the request contracts used by the storages. AbstractRequest holds a write-only Storage
 * setter and the Name property, plus two prebuilt response types. Request, Request<P> and
 * Request<P1, P2> add blocking and task-based Execute overloads for zero, one or two parameters.
 * Each overload takes an optional delay and an optional cancellation token, and Name defaults to
 * the runtime type name.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Storage
{
	internal abstract class AbstractRequest
	{
		/// <summary>
		/// The result of a Response&lt;R&gt; can be looked up either by the string "Result" or by
		/// the integer default(int), which is 0.
		/// </summary>
		protected static readonly string name_Result = "Result";
		protected static readonly int id_Result = default;

		// Implementations

		protected class ResponseVoid : Response
		{
			public ResponseVoid() { }

			/// <summary>
			/// Always reports Succeeded. It holds no data, so both its indexer and Cast throw
			/// NotSupportedException.
			/// </summary>
			public override ResponseStatus Status => ResponseStatus.Succeeded;
			public override object this[object id]
				=> throw new NotSupportedException();

			public override Response<T> Cast<T>() => throw new NotSupportedException();
		}

		protected class Response<R> : MelneRio.Collector.Storage.Response<R>
		{
			private readonly R _Result;

			public Response(R result) { _Result = result; }

			public override ResponseStatus Status => ResponseStatus.Succeeded;
			/// <summary>
			/// this[0] and this["Result"] return the result. this["result"] returns null because
			/// the comparison is ordinal and case-sensitive, and this[0L] returns null because a
			/// boxed long is not an int.
			/// </summary>
			public override object this[object id]
				=> ((id is int _id && _id == id_Result) || (id is string _name && string.CompareOrdinal(_name, name_Result) == 0)) ?
				(object)_Result : null;

			/// <summary>
			/// Class generics are invariant, so the cast succeeds only when T is exactly R:
			/// Response&lt;int&gt;.Cast&lt;int&gt;() returns itself, while Cast&lt;long&gt;()
			/// throws NotSupportedException.
			/// </summary>
			public override MelneRio.Collector.Storage.Response<T> Cast<T>()
				=> (object)this as MelneRio.Collector.Storage.Response<T> ?? throw new NotSupportedException();

			public override R Result => _Result;
		}

		// Definition

		public abstract Storage Storage { set; }
		public abstract string Name { get; }
	}

	internal abstract class Request : AbstractRequest
	{
		public abstract Response Execute();
		public abstract Response Execute(TimeSpan delay);
		public abstract Response Execute(CancellationToken cancellation);
		public abstract Response Execute(TimeSpan delay, CancellationToken cancellation);

		public abstract Task<Response> ExecuteAsync();
		public abstract Task<Response> ExecuteAsync(TimeSpan delay);
		public abstract Task<Response> ExecuteAsync(CancellationToken cancellation);
		public abstract Task<Response> ExecuteAsync(TimeSpan delay, CancellationToken cancellation);

		/// <summary>
		/// Uses the runtime type, so a concrete subclass reports its own name; a generic type's
		/// name carries its arity, such as "Foo`1".
		/// </summary>
		public override string Name => GetType().Name;
	}

	internal abstract class Request<P> : AbstractRequest
	{
		public abstract Response Execute(P parameter);
		public abstract Response Execute(P parameter, TimeSpan delay);
		public abstract Response Execute(P parameter, CancellationToken cancellation);
		public abstract Response Execute(P parameter, TimeSpan delay, CancellationToken cancellation);

		public abstract Task<Response> ExecuteAsync(P parameter);
		public abstract Task<Response> ExecuteAsync(P parameter, TimeSpan delay);
		public abstract Task<Response> ExecuteAsync(P parameter, CancellationToken cancellation);
		public abstract Task<Response> ExecuteAsync(P parameter, TimeSpan delay, CancellationToken cancellation);

		public override string Name => GetType().Name;
	}

	internal abstract class Request<P1, P2> : AbstractRequest
	{
		public abstract Response Execute(P1 parameter1, P2 parameter2);
		public abstract Response Execute(P1 parameter, P2 parameter2, TimeSpan delay);
		public abstract Response Execute(P1 parameter, P2 parameter2, CancellationToken cancellation);
		public abstract Response Execute(P1 parameter, P2 parameter2, TimeSpan delay, CancellationToken cancellation);

		public abstract Task<Response> ExecuteAsync(P1 parameter, P2 parameter2);
		public abstract Task<Response> ExecuteAsync(P1 parameter, P2 parameter2, TimeSpan delay);
		public abstract Task<Response> ExecuteAsync(P1 parameter, P2 parameter2, CancellationToken cancellation);
		public abstract Task<Response> ExecuteAsync(P1 parameter, P2 parameter2, TimeSpan delay, CancellationToken cancellation);

		public override string Name => GetType().Name;
	}
}
