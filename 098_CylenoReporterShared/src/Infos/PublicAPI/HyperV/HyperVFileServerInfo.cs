namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents HyperV's file server used for environment monitoring
    /// </summary>
    public class HyperVFileServerInfo
    {
        /// <summary>
        /// File server ID
        /// </summary>
        public long FileServerId { get; set; }

        /// <summary>
        /// File server name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Parent ID
        /// </summary>
        public long ParentId { get; set; }

        /// <summary>
        /// Parent type which includes the file server
        /// </summary>
        public HyperVObjectType ParentType { get; set; }
    }
}
