/*
 * Separator characters, element names and the fallback id and name used when business view
 * parameters are handled.
 */
namespace Cyleno.Reporter.ReportProcessing;

public static class BusinessViewConstants
{
   public const char CommaSeparator        = ',';
   public const char DotCommaSeparator     = ';';
   public const char CategoryGroupSeparator= '-';
   public const string BusinessViewElement = "businessview";
   public const string CategoryElement     = "category";
   public const string GroupElement        = "group";
   /// <summary>
   /// Id 0 goes with the name in BvUncategorizedObjectName below, so the two form one pair.
   /// </summary>
   public const int    BvUncategorizedObjectId = 0;
   public const string BvUncategorizedObjectName = "Uncategorized";
   /// <summary>
   /// Holds both the comma and the semicolon, so a split on this array accepts either one as a
   /// separator.
   /// </summary>
   public static readonly char[] RawBusinessViewParametersSeparators = {CommaSeparator, DotCommaSeparator };
}
