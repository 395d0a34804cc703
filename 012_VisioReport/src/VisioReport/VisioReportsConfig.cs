/*
 * XML report options: which items to show, whether to use callouts, paper size as an integer,
 * caption and collection date text (empty rather than null by default), and banner settings.
 */
using System.Xml.Serialization;

namespace VisioReport
{
	public class VisioReportsConfig
	{
		[XmlElement]
		public bool ShowVMs { get; set; }

		[XmlElement]
		public bool UseCallouts { get; set; }

		[XmlElement]
		public bool ShowLocalStorages { get; set; }

		[XmlElement]
		public int PaperSize { get; set; }

		[XmlElement]
		public string CollectedFromOnDate { get; set; } = string.Empty;

		[XmlElement]
		public string ReportsCaption { get; set; } = string.Empty;

		[XmlElement]
		public VisioBannersConfig BannersConfig { get; set; }

		/// <summary>
		/// Always reads false; any value set, including one from deserialization, is discarded.
		/// </summary>
		[XmlElement]
		public bool IsFreeEdition { get { return false; } set { } }
	}
}
