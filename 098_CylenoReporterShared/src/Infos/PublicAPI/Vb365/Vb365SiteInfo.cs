namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about SharePoint site in Cyleno Backup for Microsoft 365 server.
    /// </summary>
    public class Vb365SiteInfo
    {
        /// <summary>
        /// Unique identifier of the site in Cyleno Reporter.
        /// </summary>
        public Guid SiteUid { get; set; }
        /// <summary>
        /// Unique identifier of the SharePoint site in Cyleno Backup for Microsoft 365.
        /// </summary>
        public string SiteUidInVb365 { get; set; }
        /// <summary>
        /// Name of the SharePoint site.
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// URL of the SharePoint site.
        /// </summary>
        public string? Url { get; set; }
        /// <summary>
        /// Unique identifier of the Cyleno Backup for Microsoft 365 server in Cyleno Reporter.
        /// </summary>
        public long Vb365ServerId { get; set; }
        /// <summary>
        /// Unique identifier of the organization the SharePoint site belongs to in Cyleno Reporter.
        /// </summary>
        public Guid OrganizationUid { get; set; }
        /// <summary>
        /// Name of the organization the SharePoint site belongs to.
        /// </summary>
        public string? OrganizationName { get; set; }
        /// <summary>
        /// Indicates if the site is stored in Microsoft 365 cloud.
        /// </summary>
        public bool IsCloud { get; set; }
        /// <summary>
        /// Indicates if the site belongs to the personal OneDrive group.
        /// </summary>
        public bool IsPersonal { get; set; }
        /// <summary>
        /// Indicates if the site is available.
        /// </summary>
        public bool IsAvailable { get; set; }
    }
}
