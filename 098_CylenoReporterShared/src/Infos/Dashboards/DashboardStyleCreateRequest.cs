using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Validators;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Новый дашборд стиль
	/// </summary>
	public class DashboardStyleCreateRequest
	{
		/// <summary>
		/// Изображение дашборда
		/// </summary>
		public int? DashboardImageId { get; set; }

		/// <summary>
		/// Цвет дашборда
		/// </summary>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Parameter \"Color\" is invalid")]
		[StringLength(7, ErrorMessage = "Parameter \"Color\" must be less than {1} characters")]
		[HexColor("Invalid HEX code")]
		public string Color { get; set; }
	}
}
