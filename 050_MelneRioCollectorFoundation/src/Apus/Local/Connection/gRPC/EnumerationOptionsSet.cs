/*
 * Holds typed options for enumerations in an array inherited as Options_. The array is filled in
 * the same order as the Id enum, and each property reads its own slot through Get. Every access
 * returns the stored instance itself, not a copy.
 */
using System;
using static MelneRio.Collector.Foundation.Apus.Connection.Manager;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
	/// <summary>
	/// Represents the set of enumeration options.
	/// </summary>
	public class EnumerationOptionsSet : OptionsSet<EnumerationOptionsSet>
	{
		enum Id
		{
			Timeout,
			ReturnImmediately,
			BlockSize,
			Rewindable,
			UseAmendedQualifiers,
			EnsureLocatable,
			PrototypeOnly,
			DirectRead,
			EnumerateDeep,
			Context,
		}

		public EnumerationOptionsSet()
		{
			// The order here is the contract with Id: moving an entry would make a property return
			// another slot or null. The nine slots cover Id values 0 to 8; Context has no slot.
			Options_ = new IOption[]
			{
				new Option<TimeSpan>(),     /* Timeout */
				new Option<Boolean>(),      /* ReturnImmediately */
				new Option<Int32>(),        /* BlockSize */
				new Option<Boolean>(),      /* Rewindable */
				new Option<Boolean>(),      /* UseAmendedQualifiers */
				new Option<Boolean>(),      /* EnsureLocatable */
				new Option<Boolean>(),      /* PrototypeOnly */
				new Option<Boolean>(),      /* DirectRead */
				new Option<Boolean>(),      /* EnumerateDeep */
			};
		}

		/// <summary>
		/// For example, Id.BlockSize is 2, so this returns Options_[2] cast to Option&lt;Int32&gt;.
		/// A mismatched T makes as return null.
		/// </summary>
		private Option<T> Get<T>(Id id)
		{
			return (this.Options_[(int)id] as Option<T>);
		}

		// Public
		public Option<TimeSpan> Timeout => Get<TimeSpan>(Id.Timeout);

		public Option<Boolean> ReturnImmediately => Get<Boolean>(Id.ReturnImmediately);

		public Option<Int32> BlockSize => Get<Int32>(Id.BlockSize);

		public Option<Boolean> Rewindable => Get<Boolean>(Id.Rewindable);

		public Option<Boolean> UseAmendedQualifiers => Get<Boolean>(Id.UseAmendedQualifiers);

		public Option<Boolean> EnsureLocatable => Get<Boolean>(Id.EnsureLocatable);

		public Option<Boolean> PrototypeOnly => Get<Boolean>(Id.PrototypeOnly);

		public Option<Boolean> DirectRead => Get<Boolean>(Id.DirectRead);

		public Option<Boolean> EnumerateDeep => Get<Boolean>(Id.EnumerateDeep);
	}
}
