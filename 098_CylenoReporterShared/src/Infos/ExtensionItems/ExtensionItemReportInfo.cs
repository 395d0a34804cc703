using System.Collections.Generic;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
	/// <summary>
	/// Информация об отчете в пакете
	/// </summary>
	public class ExtensionItemReportInfo
	{
		/// <summary>
		/// ID отчета
		/// </summary>
		public int ReportTemplateId { get; set; }

		/// <summary>
		/// Название отчета
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		///  Идентификатор пака
		/// </summary>
		public int PackId { get; set; }

		/// <summary>
		/// Описание отчета
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Уникальный индентификатор
		/// </summary>
		public System.Guid Uid { get; set; }
		
		/// <summary>
		/// Визуальное отображение инфраструктуры
		/// </summary>
		public InfrastructureType Infrastructure { get; set; }

		/// <summary>
		/// Уникальный идентификатор инфраструктуры
		/// </summary>
		public int InfrastructureId { get; set; }

		/// <summary>
		/// Имя пакета
		/// </summary>
		public string PackName { get; set; }

		/// <summary>
		/// Tag list
		/// </summary>
		public IEnumerable<int> Tags { get; set; }

		/// <summary>
		/// Тип ограничения
		/// </summary>
		public RestrictionType RestrictionType { get; set; }

		/// <summary>
		/// Доступность для оффлайн форматов
		/// </summary>
		public bool OfflineReport { get; set; }

		/// <summary>
		/// Сообщество
		/// </summary>
		public bool Community { get; set; }

		/// <summary>
		/// Создано
		/// </summary>
		public int ViewsCount { get; set; }

		/// <summary>
		/// Есть-ли веб-превью
		/// </summary>
		public bool HasWebPreview { get; set; }

		/// <summary>
		/// Id превью изображения 
		/// </summary>
		public int? PreviewImageId { get; set; }
	}

}
