using System;

namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
	/// <summary>
	/// Информация о проекте
	/// </summary>
	public class DeploymentProjectInfo
	{
		/// <summary>
		/// Id проекта
		/// </summary>
		public int ProjectId { get; set; }
		
		/// <summary>
		/// Название
		/// </summary>
		public string Name { get; set; }
		
		/// <summary>
		/// Описание
		/// </summary>
		public string Description { get; set; }
		
		/// <summary>
		/// Кем создан
		/// </summary>
		public string CreatedBy { get; set; }

		/// <summary>
		/// Когда создан
		/// </summary>
		public DateTime CreatedDate { get; set; }
		
		/// <summary>
		/// Кем обновлен
		/// </summary>
		public string ModifiedBy { get; set; }
		
		/// <summary>
		/// Когда обновлен
		/// </summary>
		public DateTime? ModifiedDate { get; set; }

		/// <summary>
		/// Срок реализации
		/// </summary>
		public DateTime? DueDate { get; set; }

		/// <summary>
		/// Когда был построен проект
		/// </summary>
		public DateTime? DeploymentDate { get; set; }

		/// <summary>
		/// Состояние проекта
		/// </summary>
		public string State { get; set; }
		
		/// <summary>
		/// Имя датацентра
		/// </summary>
		public string ContainerName { get; set; }
		
		/// <summary>
		/// Внешняя идентификация
		/// </summary>
		public string ContainerExternalId { get; set; }
		
		/// <summary>
		/// Хранилища датацентра
		/// </summary>
		public string Datastores { get; set; }
		
		/// <summary>
		/// Нужно ли пересчитать ресурсы проекта
		/// </summary>
		public bool NeedCalculation { get; set; }
		
		/// <summary>
		/// Состояние проекта
		/// </summary>
		public ProjectCalculationState CalculationState { get; set; }
    }
}
