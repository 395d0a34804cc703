/*
 * Settings for one generation run that round-trip as XML: the source, the Visio document and the
 * report options.
 */
using ReportWriters;
using System.Xml.Serialization;

namespace VisioReport
{
	public class GenerationConfig : XmlStringSerializable<GenerationConfig>
	{
		[XmlElement]
		public GenerationSource Source { get; set; }

		[XmlElement]
		public VisioDocument VisioDocument { get; set; }

		[XmlElement]
		public VisioReportsConfig ReportsConfig { get; set; }
	}
}
