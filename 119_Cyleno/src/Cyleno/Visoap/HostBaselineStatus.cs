using Evteto.Calderex.Vim;
using Cyleno.Visoap;

namespace VISoap.PSHelper
{
	/// <summary>
	/// The compliance of one host with one baseline, as the update manager reports it.
	/// </summary>
	public class HostBaselineStatus
	{
		public ManagedObjectReference HostMoRef { get; }

		public Baseline Baseline { get; }

		public ComplianceStatus Status { get; }

		public HostBaselineStatus(ManagedObjectReference hostMoRef, Baseline baseline, ComplianceStatus status)
		{
			HostMoRef = hostMoRef;
			Baseline = baseline;
			Status = status;
		}
	}
}
