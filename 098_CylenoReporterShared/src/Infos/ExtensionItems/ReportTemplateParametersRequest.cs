using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
	/// <summary>
	/// Запрос на получение параметров отчета
	/// </summary>
	public class ReportTemplateParametersRequest
	{
		/// <summary>
		/// Тип запроса
		/// </summary>
		public ParameterRequestType RequestType { get; set; }
		
		/// <summary>
		/// Параметры в json формате
		/// </summary>
		public string Parameters { get; set; }
	}
}
