/*
 * Holds two optional settings for invoking management methods, a context and a timeout, kept in a
 * slot array indexed by the private Id enum.
 */
using System;
using System.Management;

using static MelneRio.Collector.Foundation.Apus.Connection.Manager;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
	public class InvocationOptionsSet : OptionsSet<InvocationOptionsSet>
	{
		public InvocationOptionsSet()
		{
			// Context is slot 0 and Timeout is slot 1, matching Id, so that Get's as cast finds
			// the right type.
			Options_ = new IOption[]
				{
					new Option<ManagementNamedValueCollection>(),
					new Option<TimeSpan>(),
				};
		}
		private Option<T> Get<T>(Id id)
		{
			return Options_[(int)id] as Option<T>;
		}
		public Option<ManagementNamedValueCollection> Context
		{
			get { return Get<ManagementNamedValueCollection>(Id.Context); }
		}
		public Option<TimeSpan> Timeout
		{
			get { return Get<TimeSpan>(Id.Timeout); }
		}

		private enum Id
		{
			Context,
			Timeout,
		}
	}
}
