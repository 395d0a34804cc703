using System.Drawing;

namespace VisioReport
{
    /// <summary>Banner constants.</summary>
    public static class BannersConstants
    {
        /// <summary>Banner font family.</summary>
        public const string FontFamily = "Segoe UI Semibold";
        /// <summary>Banner font size in pts.</summary>
        public const string FontSize = "13pt";
        /// <summary>Banner Height.</summary>
        public const double BannerHeight = 0.25;
    }
}
