/*
 * Task resource kinds, whose XmlEnum names set their serialized text, some of which contain
 * spaces.
 */
using System.Xml.Serialization;
namespace Collector.ExtPlatform;

public enum TaskResourceTypes
{
	None = 0,

	[XmlEnum(Name = "About")]
	About = 1,

	[XmlEnum(Name = "ApiInfo")]
	ApiInfo = 2,

	[XmlEnum(Name = "Infrastructure Ver2")]
	InfrastructuresVer2 = 3,

	[XmlEnum(Name = "Topology Ver2")]
	TopologyVer2 = 4
}
