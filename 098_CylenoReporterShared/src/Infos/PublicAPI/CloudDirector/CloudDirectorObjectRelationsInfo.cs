namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a relations information between a cloud director object.
    /// </summary>
    public class CloudDirectorObjectRelationsInfo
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
        public CloudDirectorObjectType ObjectType { get; set; }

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
        public CloudDirectorObjectType? ParentType { get; set; }
    }
}
