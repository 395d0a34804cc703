using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
    /// <summary>
    /// Contract for caldeRex inventory. Every member is paged and takes an optional query. Most
    /// members list a whole object kind, and only host sensors can be narrowed by a key. Unlike the
    /// other managers, it has no deprecated or 2-suffixed variants.
    /// </summary>
    public interface ICaldeRexManager
    {
        /// <summary>
        /// Gets Evteto objects and their logical and physical relations from Evteto on your Cyleno server
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto objects relations</returns>
        Task<IPage<CaldeRexObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets Evteto virtual centers from Cyleno server
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto virtual centers</returns>
        Task<IPage<VCenterServerInfo, object>> GetVirtualCentersAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets Evteto virtual machines from Cyleno server with info about VM location (host, cluster or ect.)
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto virtual machines</returns>
        Task<IPage<CaldeRexVmInfo, object>> GetVmsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets Evteto host clusters from Cyleno server
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto host clusters</returns>
        Task<IPage<CaldeRexHostClusterInfo, object>> GetHostClustersAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets Evteto datastores from Cyleno server
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto datastores</returns>
        Task<IPage<CaldeRexDatastoreInfo, object>> GetDatastoresAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets Evteto hosts from Cyleno server
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto hosts</returns>
        Task<IPage<CaldeRexHostInfo, object>> GetHostsAsync(SortAndFindQuery query = null);


        /// <summary>
        /// Gets Evteto host sensors from Cyleno server
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto host sensors</returns>
        Task<IPage<CaldeRexHostSensorInfo, object>> GetAllHostSensorsAsync(SortAndFindQuery query = null);


        /// <summary>
        /// Sensors for one host. The host is keyed by a long id, unlike the Guid Uids used for
        /// protected data, so callers need the numeric host id rather than a Uid.
        /// </summary>
        Task<IPage<CaldeRexHostSensorInfo, object>> GetHostSensorsByHostAsync(long hostId, SortAndFindQuery query = null);

        /// <summary>
        /// Gets Evteto resource pools from Cyleno server with info about resource pool parent (host/cluster or ect.)
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto resource pools</returns>
        Task<IPage<CaldeRexResourcePoolInfo, object>> GetResourcePoolsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets Evteto datastore clusters from Cyleno server
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto datastore clusters</returns>
        Task<IPage<CaldeRexDatastoreClusterInfo, object>> GetDatastoreClustersAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets Evteto vApps from Cyleno server created in caldeRex
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto vApps</returns>
        Task<IPage<CaldeRexVAppInfo, object>> GetVAppsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets Evteto hosts and clusters folders from Cyleno server created in caldeRex
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with paginated collection of Evteto hosts and clusters folders</returns>
        Task<IPage<CaldeRexHostAndClusterFolderInfo, object>> GetHostAndClusterFoldersAsync(SortAndFindQuery query = null);
    }
}
