using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Новый дашборд
	/// </summary>
	public class DashboardCreateRequest
	{
		/// <summary>
		/// Дашборд отображаемое имя
		/// </summary>
		[Required(ErrorMessage = "Parameter \"Name\" is invalid")]
		[StringLength(150, ErrorMessage = "Parameter \"Name\" must be less than {1} characters")]
		public string Name { get; set; }

		/// <summary>
		/// Дашборд описание
		/// </summary>
		[StringLength(500, ErrorMessage = "Parameter \"Description\" must be less than {1} characters")]
		public string Description { get; set; }

		/// <summary>
		/// Дашборд layout
		/// </summary>
		public DashboardLayoutType LayoutDefault { get; set; }

		/// <summary>
		/// Подписан ли текущий пользователь на обновления дашборда
		/// </summary>
		public bool Starred { get; set; }
	}
}
