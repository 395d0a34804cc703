/*
 * Captures a channel's enumeration, invocation and getting option groups by keeping clones of them
 * rather than the channel's own set objects. The channel's priority and its connection group are
 * not carried over.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
	public class ConnectionOptions
	{
		private readonly EnumerationOptionsSet EnumerationSet_;
		private readonly InvocationOptionsSet InvocationSet_;
		private readonly GettingOptionsSet GettingSet_;
		private ConnectionOptions(EnumerationOptionsSet enumeration, InvocationOptionsSet invocation, GettingOptionsSet getting)
		{
			EnumerationSet_ = enumeration;
			InvocationSet_ = invocation;
			GettingSet_ = getting;
		}
		/// <summary>
		/// Each as cast yields null if Clone returns an object of some other type.
		/// </summary>
		public ConnectionOptions(ChannelOptions channel)
			: this(channel.Enumeration.Clone() as EnumerationOptionsSet,
					channel.Invocation.Clone() as InvocationOptionsSet,
					channel.Getting.Clone() as GettingOptionsSet)
		{
		}
		public EnumerationOptionsSet Enumeration 
		{ 
			get { return EnumerationSet_; } 
		}
		public InvocationOptionsSet Invocation 
		{ 
			get { return InvocationSet_; } 
		}
		public GettingOptionsSet Getting 
		{ 
			get { return GettingSet_; } 
		}
	}
}
