/*
 * Plain settings for three banners: on/off switches for the consent, sensitive content and
 * outdated data banners, plus their title, text and color strings.
 */
namespace Cyleno.Reporter.Shared.Infos.Banners
{
    public class BannersSettingsInfo
    {
        public bool EnableConsentBanner { get; set; } 
        public bool EnableSensitiveContentBanner { get; set; } 
        public bool EnableOutdateDataBanner { get; set; }
        public string ConsentBannerTitle { get; set; }
        public string ConsentBannerText { get; set; }
        public string SensitiveContentBannerText { get; set; }
        public string SensitiveContentBannerColor { get; set; } 
    }
}
