/*
 * A report marked free whose only page is built by CreateUnavailablePage from the report row's
 * label and the text Report isn't available.
 */
using VisioReport.EvteToInfrastructure;


namespace VisioReport
{
	internal class UnavailableReport : VisioReport<InfrastructureSource>
	{
		public override bool IsFree
		{
			get
			{
				return true;
			}
		}

		public UnavailableReport(InfrastructureSource source, string reportName, string fileName) : base(source, reportName, fileName) { }

		protected override void Create(InfrastructureSource source, VisioDocument document)
		{
			var reportPage = CreateUnavailablePage(source.ReportRow.Label, "Report isn't available");
			document.Pages.Add(reportPage);
		}

	}
}
