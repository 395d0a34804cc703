/*
 * Add-in settings that round-trip as an XML string: step information, plus remoting settings that
 * start as an empty RemotingConfig.
 */
using ReportWriters;
using System.Xml.Serialization;
using static VisioReport.UserNotificator;

namespace VisioReport
{
	public class AddinConfig : XmlStringSerializable<AddinConfig>
	{
		[XmlElement]
		public StepInfo StepInfo { get; set; }

		[XmlElement]
		public RemotingConfig RemotingConfig { get; set; } = new RemotingConfig();
	}
}
