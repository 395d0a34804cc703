using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Dashboard patch request
	/// </summary>
	public class DashboardPatchRequest
	{
		/// <summary>
		/// Dashboard name
		/// </summary>
		[StringLength(150, ErrorMessage = "Parameter \"Name\" must be less than {1} characters")]
		public string Name { get; set; }

		/// <summary>
		/// Dashboard description
		/// </summary>
		[StringLength(500, ErrorMessage = "Parameter \"Description\" must be less than {1} characters")]
		public string Description { get; set; }

		/// <summary>
		/// Dashboard layout
		/// </summary>
		public DashboardLayoutType? LayoutDefault { get; set; }

		/// <summary>
		/// Подписан ли текущий пользователь на обновления дашборда
		/// </summary>
		public bool? Starred { get; set; }
	}
}
