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
	}
}
