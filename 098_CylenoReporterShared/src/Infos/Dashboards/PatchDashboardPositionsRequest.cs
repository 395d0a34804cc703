using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Dashboard position
	/// </summary>
	public class DashboardPosition
	{
		/// <summary>
		/// Dashboard ID
		/// </summary>
		[Required(ErrorMessage = "Parameter \"DashboardId\" is invalid")]
		public int DashboardId { get; set; }

		/// <summary>
		/// Dashboard position
		/// </summary>
		[Required(ErrorMessage = "Parameter \"Position\" is invalid")]
		[Range(0, int.MaxValue, ErrorMessage = "Parameter \"{0}\" cannot be negative or greater than 2147483647")]
		public int Position { get; set; }
	}

	/// <summary>
	/// Request to patch homepage dashboards positions
	/// </summary>
	public class PatchDashboardPositionsRequest
	{
		/// <summary>
		/// Dashboard IDs and relative positions
		/// </summary>
		[Required(ErrorMessage = "Parameter \"Positions\" is invalid")]
		public DashboardPosition[] Positions { get; set; }
	}
}
