using System;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// License usage report information
	/// </summary>
	public class LicenseUsageReportInfo
	{
		/// <summary>
		/// Total number of licensed units
		/// </summary>
		/// <example>100</example>
		public double TotalInst { get; set; }
		/// <summary>
		/// Number of used units
		/// </summary>
		/// <example>100</example>
		public double UsedInst { get; set; }
		/// <summary>
		/// Number of new units
		/// </summary>
		/// <example>0</example>
		public double NewInst { get; set; }
		/// <summary>
		/// Stats information
		/// </summary>
		public ReportStatInfo[] Usage { get; set; }
		/// <summary>
		/// Report id
		/// </summary>
		/// <example>1</example>
		public int ReportId { get; set; }
		/// <summary>
		/// Date of report generating
		/// </summary>
		/// <example>2021-10-12T16:16:04.3285333Z</example>
		public DateTime? Date { get; set; }
		/// <summary>
		/// Date of report approval
		/// </summary>
		/// <example></example>
		public DateTime? ApprovalDate { get; set; }
		/// <summary>
		/// Report status
		/// </summary>
		/// <example>Pending</example>
		public LicenseUsageReportStatus Status { get; set; }
	}
}
