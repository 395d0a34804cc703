namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about Microsoft 365 group added to a Cyleno Backup for Microsoft 365 server or organization.
    /// </summary>
    public class Vb365GroupInfo
    {
        /// <summary>
        /// Unique identifier of the Microsoft 365 group in Cyleno Reporter.
        /// </summary>
        public Guid GroupUid { get; set; }
        /// <summary>
        /// Unique identifier of the Microsoft 365 group in Cyleno Backup for Microsoft 365.
        /// </summary>
        public string GroupUidInVb365 { get; set; }
        /// <summary>
        /// Name of the Microsoft 365 group.
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Email of the Microsoft 365 group.
        /// </summary>
        public string? Email { get; set; }
        /// <summary>
        /// Type of the Microsoft 365 group.
        /// </summary>
        public Vb365GroupType Type { get; set; }
        /// <summary>
        /// Type of the Microsoft 365 group location.
        /// </summary>
        public Vb365GroupLocationType2 LocationType { get; set; }
        /// <summary>
        /// Free text with no documented format. Null when not set, and it is not linked by
        /// identifier to any user model.
        /// </summary>
        public string? ManagedBy { get; set; }
        /// <summary>
        /// Name of the SharePoint site.
        /// </summary>
        public string? Site { get; set; }
        /// <summary>
        /// Unique identifier of the Cyleno Backup for Microsoft 365 server in Cyleno Reporter.
        /// </summary>
        public long Vb365ServerId { get; set; }
        /// <summary>
        /// Unique identifier of the Microsoft 365 organization in Cyleno Reporter.
        /// </summary>
        public Guid OrganizationUid { get; set; }
        /// <summary>
        /// Name of the Microsoft 365 organization.
        /// </summary>
        public string? OrganizationName { get; set; }
    }
}
