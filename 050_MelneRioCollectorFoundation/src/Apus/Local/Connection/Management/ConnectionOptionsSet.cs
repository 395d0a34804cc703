/*
 * Holds nine optional connection settings, each stored as an Option slot in an array indexed by
 * the private Id enum. The set converts implicitly into a System.Management ConnectionOptions.
 * Typed properties fetch their slot through Get, which casts the entry at the enum's position, and
 * the conversion copies only the slots marked as specified.
 */
using System;
using System.Management;

using static MelneRio.Collector.Foundation.Apus.Connection.Manager;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
	public class ConnectionOptionsSet : OptionsSet<ConnectionOptionsSet>
	{
		public ConnectionOptionsSet()
		{
			// Slot order must match Id, because Get indexes by the enum value and casts with as,
			// so a reordered entry would make its property return null.
			Options_ = new IOption[]
				{
					new Option<ulong>(),
					new Option<ulong>(),
					new Option<ManagementNamedValueCollection>(),
					new Option<TimeSpan>(),
					new Option<string>(),
					new Option<string>(),
					new Option<bool>(),
					new Option<ImpersonationLevel>(),
					new Option<AuthenticationLevel>(),
				};
		}
		private Option<T> Get<T>(Id id)
		{
			return Options_[(int)id] as Option<T>;
		}
		public Option<ulong> Host
		{
			get { return Get<ulong>(Id.Host); }
		}
		public Option<ulong> User
		{
			get { return Get<ulong>(Id.User); }
		}
		public Option<ManagementNamedValueCollection> Context
		{
			get { return Get<ManagementNamedValueCollection>(Id.Context); }
		}
		public Option<TimeSpan> Timeout
		{
			get { return Get<TimeSpan>(Id.Timeout); }
		}
		public Option<string> Locale
		{
			get { return Get<string>(Id.Locale); }
		}
		public Option<string> Authority
		{
			get { return Get<string>(Id.Authority); }
		}
		public Option<bool> EnablePrivileges
		{
			get { return Get<bool>(Id.EnablePrivileges); }
		}
		public Option<ImpersonationLevel> Impersonation
		{
			get { return Get<ImpersonationLevel>(Id.Impersonation); }
		}
		public Option<AuthenticationLevel> Authentication
		{
			get { return Get<AuthenticationLevel>(Id.Authentication); }
		}

		/// <summary>
		/// Enum values are the zero-based positions in Options_.
		/// </summary>
		private enum Id
		{
			Host,
			User,
			Context,
			Timeout,
			Locale,
			Authority,
			EnablePrivileges,
			Impersonation,
			Authentication,
		}
		/// <summary>
		/// Unspecified options keep the library's defaults. For example, with only Timeout
		/// specified, the result carries that timeout alongside the default locale, authority and
		/// levels. Host and User are not transferred.
		/// </summary>
		public static implicit operator System.Management.ConnectionOptions(ConnectionOptionsSet set)
		{
			var Value = new System.Management.ConnectionOptions();
			if (set.Context.IsSpecified)
				Value.Context = set.Context.Value;
			if (set.Timeout.IsSpecified)
				Value.Timeout = set.Timeout.Value;
			if (set.Locale.IsSpecified)
				Value.Locale = set.Locale.Value;
			if (set.Authority.IsSpecified)
				Value.Authority = set.Authority.Value;
			if (set.EnablePrivileges.IsSpecified)
				Value.EnablePrivileges = set.EnablePrivileges.Value;
			if (set.Impersonation.IsSpecified)
				Value.Impersonation = set.Impersonation.Value;
			if (set.Authentication.IsSpecified)
				Value.Authentication = set.Authentication.Value;
			return Value;
		}
	}
}
