using System.Collections.Generic;
using DataSetLib.Vmr;
namespace ReportWriters
{
	/// <summary>
	/// интерфейс, который должен поддерживаться всеми генераторами
	/// </summary>
	public interface IReportFormatter
	{
		/// <summary>
		/// генерация отчета
		/// </summary>
		void Generate(Notificator notificator, string reportName, List<string> reportIds,
						VmrReader file, string reportFolder);

		/// <summary>
		/// Raised to report generation progress to the caller.
		/// </summary>
		event FormatterProgressDelegate OnProgress;
	}
}
