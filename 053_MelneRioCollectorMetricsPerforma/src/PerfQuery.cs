using MelneRio.Collector.Metrics.Performance.Loader;

namespace MelneRio.Collector.Metrics.Performance
{
    /// <summary>
    /// One category to read and its counters.
    /// </summary>
    public class CategoryInfo
    {
        public PerfCategoryInfo.PerfCategory Category;

        /// <summary>
        /// Only the "_Total" instance of the category is read.
        /// </summary>
        public bool TotalOnly;

        public List<string> Counters = new List<string>();
    }

    public class PerfQueryMap_t : Dictionary<PerfCategoryInfo.PerfCategory, CategoryInfo>
    {
    }

    /// <summary>
    /// The categories and counters to read from one host.
    /// </summary>
    public class PerfQuery
    {
        public PerfQueryMap_t Counters { get; set; } = new PerfQueryMap_t();
    }

    /// <summary>
    /// What a load read: per category, one PropData per instance.
    /// </summary>
    public class PerfData
    {
        public Dictionary<PerfCategoryInfo.PerfCategory, List<PropData>> Result { get; } = new Dictionary<PerfCategoryInfo.PerfCategory, List<PropData>>();
    }

    /// <summary>
    /// Reads a query's counters from a host into PerfData.
    /// </summary>
    internal interface IPerfLoader
    {
        Task Load(PerfQuery i_Query, PerfData i_Performance, CancellationToken cancel, TimeSpan cancelTimeout);

        /// <summary>
        /// The counter name under which a read value of the instance is reported.
        /// </summary>
        string GetCounter(PerfCategoryInfo.PerfCategory i_Category, string i_Counter, string i_InstanceName);
    }

    /// <summary>
    /// A monitored entity as type and value (e.g. "HvHost;HOST01"), the key of the series its samples belong to.
    /// </summary>
    public interface IMoRef
    {
        string Type { get; set; }
        string Value { get; set; }
    }

    public class MoRef : IMoRef
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }
}

// The loader files import this namespace and take no type from it (their types are above); no part declares it.
namespace MelneRio.Metrics.Performance { }
