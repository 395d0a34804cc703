using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.Widgets;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Подробная информация о дашборде
	/// </summary>
	public class DashboardDetailsInfo : DashboardInfo
	{
		/// <summary>
		/// Виджеты
		/// </summary>
		public List<WidgetInfo> DashboardWidgets { get; set; }

		/// <summary>
		/// Готовность виджетов к взаимодейтсвию
		/// </summary>
		public bool CollectionReady { get; set; }
	}
}
