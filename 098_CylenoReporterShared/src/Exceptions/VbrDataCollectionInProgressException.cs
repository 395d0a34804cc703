namespace Cyleno.Reporter.Shared.Exceptions
{
    public class VbrDataCollectionInProgressException : BaseUiException
    {
        /// <summary>
        /// These texts are public so that callers can pick the one that fits the screen the user is
        /// on.
        /// </summary>
        public const string DashboardsDefaultText = "Cannot display data on the dashboard. The data collection task is in progress. Try again later.";

        public const string ReportsCatalogDefaultText = "Cannot display the report catalog. The data collection task is in progress. Try again later.";

        /// <summary>
        /// This text begins with a space, unlike the two texts above it.
        /// </summary>
        public const string ReportsDefaultText = " Cannot display the report data. The data collection task is in progress. Try again later.";

        /// <summary>
        /// 460 is the code the web API documents for "data collection in progress". Without a
        /// text the report text is used: the dashboard and catalogue callers pass theirs.
        /// </summary>
        public VbrDataCollectionInProgressException(string uiText = null, Exception innerException = null)
            : base(uiText ?? ReportsDefaultText, 460, innerException)
        {
        }
    }
}
