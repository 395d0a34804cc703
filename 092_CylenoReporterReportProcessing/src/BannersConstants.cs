/*
 * Names, colours, fonts and sizes for the header and footer banners of a report layout. Each
 * banner font size is stored twice: as text with a "pt" unit and as a float point value. Line
 * heights and paddings are float values whose names carry a Cm suffix.
 */
namespace Cyleno.Reporter.ReportProcessing;

public class BannersConstants
{
   public const string HeaderElementsContainer = "HeaderElementsContainer";
   public const string FooterElementsContainer = "FooterElementsContainer";
   public const string HeaderClassifiedBannerName = "HeaderClassifiedBanner";
   public const string FooterClassifiedBannerName = "FooterClassifiedBanner";
   public const string HeaderOutdateDataBannerName = "HeaderOutdateDataBanner";
   public const string LicenseTextboxName = "TextBoxHeaderLicenseNote";

   /// <summary>
   /// One weight value, shared by the classified and the outdated-data banner sets below.
   /// </summary>
   public const string BannersFontWeight = "SemiBold";

   public const string ClassifiedBannerFontFamily = "Segoe UI";
   public const string ClassifiedBannerFontColor = "White";
   public const string ClassifiedBannerFontAlign = "Center";
   public const string ClassifiedBannerFontSize = "11pt";
   /// <summary>
   /// Numeric twin of ClassifiedBannerFontSize ("11pt"), so a change to one needs the same change
   /// to the other.
   /// </summary>
   public const float ClassifiedBannerFontSizePt = 11;
   public const float ClassifiedBannerLineHeightCm = 0.53f;

   public const string OutdateDataBannerFontFamily = "Open Sans";
   public const string OutdateDataBannerFontColor = "#222222";
   public const string OutdateDataBannerFontAlign = "Left";
   public const string OutdateDataBannerFontSize = "9pt";
   public const string OutdateDataBannerColor = "#FFFBDB";
   /// <summary>
   /// Numeric twin of OutdateDataBannerFontSize ("9pt"), so the two must be changed together.
   /// </summary>
   public const float OutdateDataBannerFontSizePt = 9;
   public const float OutdateDataBannerLineHeightCm = 0.36f;

   public const float DefaultPageElementPaddingCm = 0.6f;
   public const float DefaultElementHeightCm = 0.515f;
}
