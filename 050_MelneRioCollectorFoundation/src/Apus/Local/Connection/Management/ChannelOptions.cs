/*
 * Declares the abstract settings of a channel: a settable priority, four read-only option groups
 * and a Clone that each subclass must supply.
 */
using System;

using MelneRio.Collector.Foundation.Apus.Connection;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
	public abstract class ChannelOptions : ICloneable
	{
		public abstract Priority Priority { get; set; }
		public abstract ConnectionOptionsSet Connection { get; }
		public abstract EnumerationOptionsSet Enumeration { get; }
		public abstract InvocationOptionsSet Invocation { get; }
		public abstract GettingOptionsSet Getting { get; }
		public abstract object Clone();
	}
}
