/*
 * Remoting settings held as plain XML string elements: a notification message code, a notificator
 * service and a port name.
 */
using System.Xml.Serialization;

namespace VisioReport
{
	public class RemotingConfig
	{
		[XmlElement]
		public string NotificationMainMessageCode { get; set; }

		[XmlElement]
		public string NotificatorService { get; set; }

		[XmlElement]
		public string PortName { get; set; }
	}
}
