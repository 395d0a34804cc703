using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	///Информация о дашборде
	/// </summary>
	public class DashboardInfo
	{
		/// <summary>
		/// Дашборд ID
		/// </summary>
		public int DashboardId { get; set; }

		/// <summary>
		/// Дашборд наименование
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Дашборд цвет
		/// </summary>
		public string Color { get; set; }

		/// <summary>
		/// Дашборд отображаемое имя
		/// </summary>
		public string DisplayName { get; set; }
        
        /// <summary>
        /// Дашборд иконка 
        /// </summary>
        public int? Icon { get; set; }

        /// <summary>
		/// Дашборд позиция
		/// </summary>
        public int Position { get; set; }

		/// <summary>
		/// Дашборд описание
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Дашборд использует шаблон
		/// </summary>
		public bool Publish { get; set; }

		/// <summary>
		/// Дашборд layout
		/// </summary>
		public DashboardLayoutType LayoutDefault { get; set; }

		/// <summary>
		/// Дашобрд предопределный
		/// </summary>
		public bool Predefined { get; set; }

		/// <summary>
		/// Дашборд тип ограничения
		/// </summary>
		public RestrictionType RestrictionType { get; set; }

		/// <summary>
		/// Дашборд возможность запланировать расписания
		/// </summary>
		public bool SchedulingAvailable { get; set; }

		/// <summary>
		/// Дашборд доступен по ссылке
		/// </summary>
		public bool AccessByLink { get; set; }

		/// <summary>
		/// Дашборд запланирован
		/// </summary>
		public bool Scheduled { get; set; }

		/// <summary>
		/// Подписан ли текущий пользователь на обновления дашборда
		/// </summary>
		public bool Starred { get; set; }
	}
}
