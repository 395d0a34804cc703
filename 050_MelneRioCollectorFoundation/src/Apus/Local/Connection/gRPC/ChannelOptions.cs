/*
 * Abstract bundle of a priority, four typed option sets and a Clone method; ConnectionOptions is
 * built from such a bundle by cloning three of its sets.
 */
using System;
using MelneRio.Collector.Foundation.Apus.Connection;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
	/// <summary>
	/// The main options set.
	/// </summary>
	public abstract class ChannelOptions : ICloneable
	{
		public abstract Priority Priority { get; set; }

		public abstract ConnectionOptionsSet Connection { get; }

		public abstract EnumerationOptionsSet Enumeration { get; }

		public abstract InvocationOptionsSet Invocation { get; }

		public abstract GettingOptionsSet Getting { get; }

		public abstract Object Clone();
	}
}
