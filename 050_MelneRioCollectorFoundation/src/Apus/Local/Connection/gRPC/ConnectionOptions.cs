/*
 * Builds an immutable holder of three option sets taken from a ChannelOptions. The public
 * constructor clones them, and the private one stores the results in read-only fields that the
 * properties return.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
	/// <summary>
	/// Represents the set of options to operate endpoints.
	/// </summary>
	public class ConnectionOptions
	{
		/// <summary>
		/// Only the enumeration, invocation and getting sets are cloned; the connection set and
		/// priority are not carried over. If Clone returns an object of another type, as turns it
		/// into null.
		/// </summary>
		public ConnectionOptions(ChannelOptions channel)
		: this(channel.Enumeration.Clone() as EnumerationOptionsSet,
			  channel.Invocation.Clone() as InvocationOptionsSet, channel.Getting.Clone() as GettingOptionsSet)
		{
		}

		private ConnectionOptions(EnumerationOptionsSet enumeration, InvocationOptionsSet invocation, GettingOptionsSet getting)
		{
			EnumerationSet_ = enumeration;
			InvocationSet_ = invocation;
			GettingSet_ = getting;
		}

		public EnumerationOptionsSet Enumeration => EnumerationSet_;

		public InvocationOptionsSet Invocation => InvocationSet_;

		public GettingOptionsSet Getting => GettingSet_;

		private readonly EnumerationOptionsSet EnumerationSet_;

		private readonly InvocationOptionsSet InvocationSet_;

		private readonly GettingOptionsSet GettingSet_;
	}
}
