using System;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// Cyleno ONE license usage report information about specific date
	/// </summary>
	public class MelneRioLicenseUsageReport : MelneRioLicenseUsageReportCommon
	{
		/// <summary>
		/// Local report generation date and time, in Coordinated Universal Time (UTC) format.
		/// </summary>
		/// <example>2021-10-28T16:33:12Z</example>
		public DateTime Date { get; set; }

		/// <summary>
		/// Report status.
		/// Possible values [Pending, Approved, Irrelevant]
		/// </summary>
		/// <example>Approved</example>
		public LicenseUsageReportStatus Status { get; set; }

		/// <summary>
		/// Local report approval date and time.
		/// </summary>
		/// <example>2021-10-28T16:33:12Z</example>
		public DateTime? ApprovalDate { get; set; }

		/// <summary>
		/// Total count of monitored items by report.
		/// </summary>
		/// <example>1</example>
		public int TotalWorkloads { get; set; }
	}
}
