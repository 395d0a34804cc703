/*
 * Holds the getting options: one Option<TimeSpan> timeout slot at index 0, read through Get by Id
 * value. Context has no slot.
 */
using System;
using static MelneRio.Collector.Foundation.Apus.Connection.Manager;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
	/// <summary>
	/// Represents the set of getting options.
	/// </summary>
	public class GettingOptionsSet : OptionsSet<GettingOptionsSet>
	{
		enum Id
		{
			Timeout,
			Context,
		}

		public GettingOptionsSet()
		{
			Options_ = new IOption[]
			{
				new Option<TimeSpan>(), /* Timeout */
			};
		}

		private Option<T> Get<T>(Id id)
		{
			return Options_[(Int32)id] as Option<T>;
		}

		public Option<TimeSpan> Timeout => Get<TimeSpan>(Id.Timeout);
	}
}
