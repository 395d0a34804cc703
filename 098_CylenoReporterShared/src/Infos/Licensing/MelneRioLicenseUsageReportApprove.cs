using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// Approves a usage report by ReportId. RemovalReason is a plain string, not an enum, so the
	/// values listed are not enforced by this type.
	/// </summary>
	public class MelneRioLicenseUsageReportApprove
	{
		/// <summary>
		/// Report Id.
		/// </summary>
		public int ReportId { get; set; }

		/// <summary>
		/// Reason for removing objects from monitoring.
		/// Possible values [Decommissioned, NotNetworkAccessible, NotToBeManaged, BelongsToChildOrg, ExceededCountSockets, Other]
		/// </summary>
		/// <example>Decommissioned</example>
		public string RemovalReason { get; set; }

		/// <summary>
		/// Array of workloads to approve.
		/// </summary>
		public List<MelneRioLicenseUsageReportApproveWorkload> Workloads { get; set; }
	}
}
