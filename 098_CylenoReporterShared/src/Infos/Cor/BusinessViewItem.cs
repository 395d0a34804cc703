namespace Cyleno.Reporter.Shared.Infos.Cor
{
	/// <summary>
	/// Объект представления бизнеса
	/// </summary>
	public class BusinessViewItem
	{
		/// <summary>
		/// Id объекта из монитора
		/// </summary>
		public long MonitorEntityId { get; set; }

		/// <summary>
		/// Id объекта из резортера
		/// </summary>
		public long ReporterObjectId { get; set; }

		/// <summary>
		/// Id типа объекта
		/// </summary>
		public int ObjectTypeId { get; set; }

		/// <summary>
		/// Название группы
		/// </summary>
		public string GroupTitle { get; set; }

		/// <summary>
		/// Название категории
		/// </summary>
		public string CategoryTitle { get; set; }

		/// <summary>
		/// Id категории
		/// </summary>
		public int CategoryId { get; set; }
	}
}
