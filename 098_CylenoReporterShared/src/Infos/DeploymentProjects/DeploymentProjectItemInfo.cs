namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
	/// <summary>
	/// Информация об элементе проекта
	/// </summary>
	public class DeploymentProjectItemInfo
	{
		/// <summary>
		/// Id элемента проекта
		/// </summary>
		public int ProjectItemId { get; set; }
		
		/// <summary>
		/// Id проекта
		/// </summary>
		public int ProjectId { get; set; }
		
		/// <summary>
		/// Тип действия
		/// </summary>
		public ItemActionType ActionType { get; set; }

		/// <summary>
		/// Тип элемента
		/// </summary>
		public ItemType Type { get; set; }

		/// <summary>
		/// Название
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Требования к ЦП
		/// </summary>
		public int? Cpu { get; set; }

		/// <summary>
		/// Требования к памяти
		/// </summary>
		public int? Memory { get; set; }

		/// <summary>
		/// Требования к хранению
		/// </summary>
		public int? Storage { get; set; }

		/// <summary>
		/// Требования к дисковым операциям
		/// </summary>
		public int? DiskIo { get; set; }

		/// <summary>
		/// Внешняя идентификация
		/// </summary>
		public string ContainerExternalId { get; set; }

		/// <summary>
		/// Количество элементов
		/// </summary>
		public int? Count { get; set; }

		/// <summary>
		/// Количество ВИ
		/// </summary>
		public short? VirtualCpus { get; set; }

		/// <summary>
		/// Количество дисков БД
		/// </summary>
		public short? VirtualDisks { get; set; }
    }
}
