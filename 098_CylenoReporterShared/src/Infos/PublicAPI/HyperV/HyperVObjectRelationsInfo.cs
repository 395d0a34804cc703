namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents a relations information between a HyperV object
    /// </summary>
    public class HyperVObjectRelationsInfo
    {
        /// <summary>
        /// Object ID
        /// </summary>
        public long ObjectId { get; set; }

        /// <summary>
        /// Object name
        /// </summary>
        public string ObjectName { get; set; }

        /// <summary>
        /// Object type
        /// </summary>
        public HyperVObjectType ObjectType { get; set; }

        /// <summary>
        /// Parent ID
        /// </summary>
        public long? ParentId { get; set; }

        /// <summary>
        /// Parent name
        /// </summary>
        public string ParentName { get; set; }

        /// <summary>
        /// Parent type
        /// </summary>
        public HyperVObjectType? ParentType { get; set; }
    }
}
