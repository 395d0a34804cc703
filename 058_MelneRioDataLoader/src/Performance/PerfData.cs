using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace MelneRio.DataLoader.Performance
{
    /// <summary>
    /// Defines performance category and counters to read.
    /// </summary>
    public class CategoryInfo
    {
        /// <summary>
        /// Category type (could be multi-instance or single-instance).
        /// </summary>
        public PerfCategoryInfo.PerfCategory Category;
        /// <summary>
        /// If true, only instances that contain "_total" substring will be queried (or even if counter info returns empty instance name).
        /// </summary>
        public bool TotalOnly;
        /// <summary>
        /// List of counters to read
        /// </summary>
        public List<string> Counters = new List<string>();
    };

    /// <summary>
    /// Defines the category and cointers to read.
    /// </summary>
    public class PerfQueryMap_t : Dictionary<PerfCategoryInfo.PerfCategory, CategoryInfo>
    {
    }

    /// <summary>
    /// Defines what to do on the particular host
    /// </summary>
    public class PerfQuery
    {
        /// <summary>
        /// Gets/sets performance categories and counters to query.
        /// </summary>
        public PerfQueryMap_t Counters { get; set; } = new PerfQueryMap_t();
    }

    /// <summary>
    /// A perforamance readout result.
    /// </summary>
    public class PerfData
    {
        /// <summary>
        /// Perforamance query result. Associates category with list of PS objects received from WMI (we do not convert read values into string yet).
        /// </summary>
        public Dictionary<PerfCategoryInfo.PerfCategory, List<PropData>> Result { get; } = new Dictionary<PerfCategoryInfo.PerfCategory, List<PropData>>();
    }
}
