/*
 * Runs database work that produces a value of type R. Subclasses implement Function, and Query
 * wraps its value in a Response<R>. Perform runs Execute and unwraps the value again with
 * Cast<R>().Result. Only blocking Perform overloads are offered here.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;

namespace MelneRio.Collector.Storage.Database
{
	internal abstract class RequestFunction<CTX, R> : Request<CTX> where CTX : DbContext
	{
		protected abstract R Function(CTX context, CancellationToken stop);

		protected override Response Query(CTX context, CancellationToken stop)
		{
			// Uses the nested Response<R> from AbstractRequest, which reports Succeeded and whose
			// Cast<R> returns itself.
			return new Response<R>(Function(context, stop));
		}

		public R Perform()
		{
			// Cast<R> succeeds because Query built a Response<R>. If Execute returned a
			// ResponseVoid or a response with a different result type, Cast would throw
			// NotSupportedException.
			return Execute().Cast<R>().Result;
		}
		public R Perform(TimeSpan delay)
		{
			return Execute(delay).Cast<R>().Result;
		}
		public R Perform(CancellationToken stop)
		{
			return Execute(stop).Cast<R>().Result;
		}
		public R Perform(TimeSpan delay, CancellationToken stop)
		{
			return Execute(delay, stop).Cast<R>().Result;
		}
	}

	internal abstract class RequestFunction<CTX, P, R> : Request<P, CTX> where CTX : DbContext
	{
		protected abstract R Function(CTX context, P parameter, CancellationToken stop);

		protected override Response Query(CTX context, P parameter, CancellationToken stop)
		{
			return new Response<R>(Function(context, parameter, stop));
		}

		public R Perform(P parameter)
		{
			return Execute(parameter).Cast<R>().Result;
		}
		public R Perform(P parameter, TimeSpan delay)
		{
			return Execute(parameter, delay).Cast<R>().Result;
		}
		public R Perform(P parameter, CancellationToken stop)
		{
			return Execute(parameter, stop).Cast<R>().Result;
		}
		public R Perform(P parameter, TimeSpan delay, CancellationToken stop)
		{
			return Execute(parameter, delay, stop).Cast<R>().Result;
		}
	}
}
