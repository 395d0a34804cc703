/*
 * Holds ten optional settings for enumerating management objects, each stored as an Option slot in
 * an array whose positions follow the private Id enum. Typed properties fetch a slot through Get,
 * which casts the entry at that position.
 */
using System;
using System.Management;

using static MelneRio.Collector.Foundation.Apus.Connection.Manager;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
	public class EnumerationOptionsSet : OptionsSet<EnumerationOptionsSet>
	{
		public EnumerationOptionsSet()
		{
			// Entries must stay in Id order, since Get indexes by enum value and casts with as.
			// For example, BlockSize is Id 3, so slot 3 must be an Option<int> or the property
			// returns null.
			Options_ = new IOption[]
				{
					new Option<ManagementNamedValueCollection>(),
					new Option<TimeSpan>(),
					new Option<bool>(),
					new Option<int>(),
					new Option<bool>(),
					new Option<bool>(),
					new Option<bool>(),
					new Option<bool>(),
					new Option<bool>(),
					new Option<bool>(),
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
		public Option<bool> ReturnImmediately
		{
			get { return Get<bool>(Id.ReturnImmediately); }
		}
		public Option<int> BlockSize
		{
			get { return Get<int>(Id.BlockSize); }
		}
		public Option<bool> Rewindable
		{
			get { return Get<bool>(Id.Rewindable); }
		}
		public Option<bool> UseAmendedQualifiers
		{
			get { return Get<bool>(Id.UseAmendedQualifiers); }
		}
		public Option<bool> EnsureLocatable
		{
			get { return Get<bool>(Id.EnsureLocatable); }
		}
		public Option<bool> PrototypeOnly
		{
			get { return Get<bool>(Id.PrototypeOnly); }
		}
		public Option<bool> DirectRead
		{
			get { return Get<bool>(Id.DirectRead); }
		}
		public Option<bool> EnumerateDeep
		{
			get { return Get<bool>(Id.EnumerateDeep); }
		}

		/// <summary>
		/// Enum values are the zero-based array positions and must track the order used in the
		/// constructor.
		/// </summary>
		private enum Id
		{
			Context,
			Timeout,
			ReturnImmediately,
			BlockSize,
			Rewindable,
			UseAmendedQualifiers,
			EnsureLocatable,
			PrototypeOnly,
			DirectRead,
			EnumerateDeep,
		}
	}
}
