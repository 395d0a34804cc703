/*
 * Passes the status and exception unchanged to the base local Outcome.
 */
using System;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
	public class Outcome : Apus.Local.Outcome
	{
		public Outcome(OutcomeKind status, Exception exception)
		: base(status, exception)
		{
		}
	}
}
