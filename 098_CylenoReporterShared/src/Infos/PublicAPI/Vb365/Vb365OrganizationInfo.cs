namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about Microsoft 365 organization added to a Cyleno Backup for Microsoft 365 server.
    /// </summary>
    public class Vb365OrganizationInfo
    {
        /// <summary>
        /// Unique identifier of the Microsoft 365 organization in Cyleno Reporter.
        /// </summary>
        public Guid OrganizationUid { get; set; }
        /// <summary>
        /// Unique identifier of the Cyleno Backup for Microsoft 365 server in Cyleno Reporter.
        /// </summary>
        public long Vb365ServerId { get; set; }
        /// <summary>
        /// Name of the Microsoft 365 organization.
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// A separate field from Name, and it may be null even when Name is set. Display code
        /// should not assume the two are equal.
        /// </summary>
        public string? OfficeName { get; set; }
        /// <summary>
        /// Type of the Microsoft 365 organization.
        /// </summary>
        public Vb365OrganizationType Type { get; set; }
        /// <summary>
        /// Region where the Microsoft 365 organization is located.
        /// </summary>
        public Vb365OrganizationRegion Region { get; set; }
        /// <summary>
        /// Indicates whether Cyleno Backup for Microsoft 365 server has backed up the Microsoft 365 organization with its data.
        /// </summary>
        public bool? IsBackedup { get; set; }
        /// <summary>
        /// Time when the first backup was created for the Microsoft 365 organization.
        /// </summary>
        public DateTime? FirstBackupTime { get; set; }
        /// <summary>
        /// Time when the latest backup was created for the Microsoft 365 organization.
        /// </summary>
        public DateTime? LastBackupTime { get; set; }
        /// <summary>
        /// Indicates if the organization is connected to Microsoft 365 Exchange.
        /// </summary>
        public bool? IsExchangeOnline { get; set; }
        /// <summary>
        /// Indicates if the organization is connected to Microsoft 365 SharePoint.
        /// </summary>
        public bool? IsSharePointOnline { get; set; }
        /// <summary>
        /// Indicates if the organization is connected to Microsoft 365 Teams.
        /// </summary>
        public bool? IsTeamsOnline { get; set; }
    }
}
