/*
 * Immutable settings for the classified data stripe: a mode flag, the stripe text and its
 * background color, all set once in the constructor.
 */
namespace Cyleno.Reporter.Shared.Infos.Banners
{
    public class ClassifiedDataBannerSettingsInfo
    {
        /// <summary>
        /// One shared static instance with the mode off and empty text and color; sharing it works
        /// because no property has a setter.
        /// </summary>
        public static readonly ClassifiedDataBannerSettingsInfo Empty = new ClassifiedDataBannerSettingsInfo(
            false,
            string.Empty,
            string.Empty);

        public bool UiClassifiedMode { get; }
        public string UiClassifiedStripeText { get; }
        public string UiClassifiedStripeBackgroundColor { get; }

        public ClassifiedDataBannerSettingsInfo(bool enable, string text, string color)
        {
            UiClassifiedMode = enable;
            UiClassifiedStripeText = text;
            UiClassifiedStripeBackgroundColor = color;
        }
    }
}
