namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    /// <summary>
    /// Tree query for data collection hosts.
    /// </summary>
    public class DataCollectionHostsInfoRequest
    {
        /// <summary> If parentId provided, will be return all collections hosts find by parentId otherwise only root collections hosts </summary>
        public long? ParentId { get; set; }
    }
}
