using System;
using System.Management;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
	/// <summary>
	/// Narrows the outcome to carry a ManagementException from WMI calls.
	/// </summary>
	public class Outcome : Local.Outcome
	{
		public Outcome(OutcomeKind status, ManagementException exception)
			: base(status, exception)
		{
		}

		/// <summary>
		/// An outcome without an exception, or with one that did not come from WMI (a cancellation, a broken enumeration).
		/// </summary>
		public Outcome(OutcomeKind status, Exception exception = null)
			: base(status, exception)
		{
		}
	}
}
