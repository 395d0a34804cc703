namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about Cyleno backup for Microsoft 365 object
    /// </summary>
    public class Vb365ObjectRelationsInfo
    {
        /// <summary>
        /// Unique identifier of the Cyleno Backup for Microsoft 365 object in Cyleno Reporter.
        /// </summary>
        public long ObjectId { get; set; }

        /// <summary>
        /// Name of the Cyleno Backup for Microsoft 365 object.
        /// </summary>
        public string? ObjectName { get; set; }

        /// <summary>
        /// Type of the Cyleno Backup for Microsoft 365 object.
        /// </summary>
        public Vb365ObjectType ObjectType { get; set; }
        
        /// <summary>
        /// Unique identifier of the parent Cyleno Backup for Microsoft 365 object in Cyleno Reporter.
        /// </summary>
        public long? ParentId { get; set; }
        
        /// <summary>
        /// Name of the parent Cyleno Backup for Microsoft 365 object.
        /// </summary>
        public string? ParentName { get; set; }

        /// <summary>
        /// Type of the parent Cyleno Backup for Microsoft 365 object.
        /// </summary>
        public Vb365ObjectType? ParentType { get; set; }
    }
}
