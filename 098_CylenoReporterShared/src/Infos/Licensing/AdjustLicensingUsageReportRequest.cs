using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// Adjust licensing usage report request
	/// </summary>
	public class AdjustLicensingUsageReportRequest
	{
		/// <summary>
		/// Adjustment details
		/// </summary>
		[Required]
		public AdjustDetailedInfo[] Adjust { get; set; }
		/// <summary>
		/// Report Id
		/// </summary>
		[Required]
		public int ReportId { get; set; }
	}
}
