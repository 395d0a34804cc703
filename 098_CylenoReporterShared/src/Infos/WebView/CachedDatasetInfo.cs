namespace Cyleno.Reporter.Shared.Infos.WebView
{
    /// <summary>
    /// Structure representing a cached dataset info stored by Reports
    /// </summary>
    public class CachedDatasetInfo
    {
        /// <summary>
        /// Unique identifies of a dataset
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Collecting started time
        /// </summary>
        public DateTimeOffset StartTime { get; set; }

        /// <summary>
        /// Last collecting finished time
        /// </summary>
        public DateTimeOffset EndTime { get; set; }

        /// <summary>
        /// Last collecting state
        /// </summary>
        public DatasetCollectingState CollectingState { get; set; }

        /// <summary>
        /// Contains reason of collecting fail
        /// </summary>
        public string FailInfo { get; set; }
    }
}
