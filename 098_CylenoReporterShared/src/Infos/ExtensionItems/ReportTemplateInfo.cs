using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
	/// <summary>
	/// Информация о шаблоне отчета
	/// </summary>
	public class ReportTemplateInfo
	{
		/// <summary>
		/// Id шаблона
		/// </summary>
		public int TemplateId { get; set; }

		/// <summary>
		/// Уникальный Id шаблона
		/// </summary>
		public Guid Uid { get; set; }

		/// <summary>
		/// Системное имя
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Подпись(Визуальное отображение)
		/// </summary>
		public string DisplayName { get; set; }

		/// <summary>
		/// Описание
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Id внешней модели параметров
		/// </summary>
		public int? ParameterFormSourceId { get; set; }

		/// <summary>
		/// Id превью
		/// </summary>
		public int? PreviewImageId { get; set; }

		/// <summary>
		/// Id веб-представления
		/// </summary>
		public int? WebViewTemplateResourceId { get; set; }

		/// <summary>
		/// Доступность
		/// </summary>
		public bool Visible { get; set; }

		/// <summary>
		/// Тип ограничения
		/// </summary>
		public RestrictionType RestrictionType { get; set; }

		/// <summary>
		/// Возможность запланировать рассылку
		/// </summary>
		public bool SchedulingAvailable { get; set; }

		/// <summary>
		/// Доступность для оффлайн форматов
		/// </summary>
		public bool OfflineReport { get; set; }
	}
}
