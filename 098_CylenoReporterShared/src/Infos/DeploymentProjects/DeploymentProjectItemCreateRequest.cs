using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
	/// <summary>
	/// Запрос на создание элемента проекта проекта
	/// </summary>
	public class DeploymentProjectItemCreateRequest
    {
		/// <summary>
		/// Тип действия с элементом
		/// </summary>
		[Required]
		public ItemActionType ActionType { get; set; }
		
		/// <summary>
		/// Тип элемента
		/// </summary>
		[Required]
		public ItemType Type { get; set; }
		
		/// <summary>
		/// Название
		/// </summary>
		[Required, StringLength(512)]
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
