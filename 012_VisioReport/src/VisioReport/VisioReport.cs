/*
 * Base for the report classes. It stores the source, report name and file name, and its public
 * Create makes a new VisioDocument and hands it to the subclass's protected Create to fill.
 * Helpers build titled empty pages and a one-object placeholder page.
 */
using VisioReport;

namespace VisioReport
{
	public abstract class VisioReport<TSource> : IReport
	{
		private readonly TSource _source;

		private readonly string _reportName;

		private readonly string _fileName;

		public abstract bool IsFree { get; }

		protected VisioReport(TSource source, string reportName, string fileName)
		{
			_source = source;
			_reportName = reportName;
			_fileName = fileName;
		}

		protected ReportPage CreateEmptyPage(string label, string layoutStyle, string legendFileName)
		{
			return new ReportPage(label, legendFileName)
			{
				PageTitle = string.Format("{0}: {1}", Shared.Instance.ReportsConfig.ReportsCaption, label),
				LayoutStyle = layoutStyle
			};
		}

		/// <summary>
		/// The placeholder page uses the bare label as its title, without the caption prefix used
		/// by CreateEmptyPage.
		/// </summary>
		protected ReportPage CreateUnavailablePage(string label, string message)
		{
			VisioObjInfo objInfo = new VisioObjInfo("NoReport", "no_report")
			{
				Caption = message
			};

			ReportPage page = new ReportPage(label, null)
			{
				PageTitle = label
			};

			page.AddVisioObjectInfo(objInfo);

			return page;
		}

		public VisioDocument Create()
		{
			VisioDocument document = new VisioDocument(_reportName, _fileName, -1);

			Create(_source, document);

			return document;
		}

		protected abstract void Create(TSource source, VisioDocument document);
	}

}
