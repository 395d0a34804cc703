using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Email
{
	/// <summary>
	/// Настройка схемы message template для отчёта
	/// </summary>
	public class ReportEmailMessageSetting : EmailMessageSetting
	{
		/// <summary>
		/// Отправлять отчёты в нескольких письмах 
		/// </summary>
		public bool SendMultipleReports { get; set; }

		/// <summary>
		/// Максимальное количество отчётов вложенных в письмо 
		/// </summary>
		[Range(2, 999, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
		public int? MaxReportsInEmail { get; set; }
	}
}
