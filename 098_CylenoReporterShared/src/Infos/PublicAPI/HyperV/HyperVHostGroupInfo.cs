namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents HyperV's host group used for environment monitoring
    /// </summary>
    public class HyperVHostGroupInfo
    {
        /// <summary>
        /// Host group ID
        /// </summary>
        public long HostGroupId { get; set; }

        /// <summary>
        /// Host group name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Parent ID
        /// </summary>
        public long ParentId { get; set; }

        /// <summary>
        /// Parent name type which includes the host group
        /// </summary>
        public HyperVObjectType ParentType { get; set; }
    }
}
