namespace DataSetLib.DataSetModels
{
    /// <summary>The sensitive content banner settings stored in a data set's common information.</summary>
    public class DataSetClassifiedDataBanner
    {
        public DataSetClassifiedDataBanner(bool enabled, string bannerColor, string bannerText)
        {
            EnabledSensitiveContentBanner = enabled;
            SensitiveContentBannerColor = bannerColor;
            SensitiveContentBannerText = bannerText;
        }

        public bool EnabledSensitiveContentBanner { get; }
        public string SensitiveContentBannerColor { get; }
        public string SensitiveContentBannerText { get; }
    }
}
