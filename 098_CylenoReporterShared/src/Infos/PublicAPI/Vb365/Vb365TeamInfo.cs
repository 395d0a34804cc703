namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about Microsoft Teams team added to a Cyleno Backup for Microsoft 365 server or organization.
    /// </summary>
    public class Vb365TeamInfo
    {
        /// <summary>
        /// Unique identifier of the Microsoft Teams team in Cyleno Reporter.
        /// </summary>
        public Guid TeamUid { get; set; }
        /// <summary>
        /// Name of the Microsoft Teams team.
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Description of the Microsoft Teams team.
        /// </summary>
        public string? Description { get; set; }
        /// <summary>
        /// Email of the Microsoft Teams team.
        /// </summary>
        public string? Mail { get; set; }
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
