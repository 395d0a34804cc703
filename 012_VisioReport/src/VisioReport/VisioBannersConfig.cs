/*
 * XML settings for a sensitive-content banner: a flag to turn it on, plus its color and text as
 * strings.
 */
using System.Xml.Serialization;

namespace VisioReport
{
	public class VisioBannersConfig
	{
		[XmlElement]
		public bool EnabledSensitiveContentBanner { get; set; }

		[XmlElement]
		public string SensitiveContentBannerColor { get; set; }

		[XmlElement]
		public string SensitiveContentBannerText { get; set; }
	}
}
