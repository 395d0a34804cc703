using System;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
	/// <summary>
	/// Запрос на создание проекта
	/// </summary>
	public class DeploymentProjectCreateRequest
	{
		/// <summary>
		/// Название проекта
		/// </summary>
		[Required]
		[StringLength(200, ErrorMessage = "Parameter \"Name\" must be shorter than {1} characters")]
		public string Name { get; set; }

		/// <summary>
		/// Желаемый срок реализации
		/// </summary>
		[Required]
		public DateTime DueDate { get; set; }

		/// <summary>
		/// Название хоста датацентра
		/// </summary>
		[Required]
		public string ContainerName { get; set; }

		/// <summary>
		/// Внешняя идентифиикация
		/// </summary>
		[Required]
		public string ContainerExternalId { get; set; }
		
		/// <summary>
		/// Строка названий хранилищ датацентра
		/// </summary>
		public string Datastores { get; set; }

		/// <summary>
		/// Описание проекта
		/// </summary>
		[StringLength(512, ErrorMessage = "Description should be shorter than {1} characters")]
		public string Description { get; set; }

		/// <summary>
		/// Элементы проекта
		/// </summary>
		public DeploymentProjectItemCreateRequest[] ProjectItems { get; set; }
	}
}
