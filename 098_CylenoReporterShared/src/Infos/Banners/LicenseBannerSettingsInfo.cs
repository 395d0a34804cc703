/*
 * Holds whether the license is exceeded, plus the evaluation and watermark message texts.
 */
namespace Cyleno.Reporter.Shared.Infos.Banners
{
    public class LicenseBannerSettingsInfo
    {
        public bool LicenseExceeded { get; set; }
        public string LicenseEvaluationMessage { get; set; }
        public string LicenseWatermarkMessage { get; set; }
    }
}
