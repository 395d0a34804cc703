/*
 * Holds typed connection options in an array inherited as Options_, one slot per Id value. Each
 * property calls Get, which indexes the array by the enum's numeric value and casts the slot to
 * the expected Option type.
 */
using System;
using static MelneRio.Collector.Foundation.Apus.Connection.Manager;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
	/// <summary>
	/// Represents the set of connection options.
	/// </summary>
	public class ConnectionOptionsSet : OptionsSet<ConnectionOptionsSet>
	{
		enum Id
		{
			Host,
			User,
			Timeout,
			Locale,
			Authority,
			EnablePrivileges,
			Context,
			Impersonation,          /* Not used yet. */
			Authentication,         /* Not used yet. */
		}

		public ConnectionOptionsSet()
		{
			// Slot order must match the Id order because Get indexes by the enum value. Only the
			// first six Ids have slots here.
			Options_ = new IOption[]
			{
				new Option<UInt64>(),       /* Host */
				new Option<UInt64>(),       /* User */
				new Option<TimeSpan>(),     /* Timeout */
				new Option<String>(),       /* Locale */
				new Option<String>(),       /* Authority */
				new Option<Boolean>(),      /* EnablePrivileges */
			};
		}

		/// <summary>
		/// For example, Id.Timeout is 2, so Get returns Options_[2], the Option&lt;TimeSpan&gt;.
		/// Asking for the wrong T gives null through as rather than an exception.
		/// </summary>
		private Option<T> Get<T>(Id id)
		{
			return Options_[(Int32)id] as Option<T>;
		}

		public Option<UInt64> Host => Get<UInt64>(Id.Host);

		public Option<UInt64> User => Get<UInt64>(Id.User);

		public Option<TimeSpan> Timeout => Get<TimeSpan>(Id.Timeout);

		public Option<String> Locale => Get<String>(Id.Locale);

		public Option<String> Authority => Get<String>(Id.Authority);

		public Option<Boolean> EnablePrivileges => Get<Boolean>(Id.EnablePrivileges);
	}
}
