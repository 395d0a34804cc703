namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about a user or service account in Cyleno Reporter.
    /// </summary>
    public class Vb365UserInfo
    {
        /// <summary>
        /// Unique identifier of the user in Cyleno Reporter.
        /// </summary>
        public Guid UserUid { get; set; }
        /// <summary>
        /// Unique identifier of the user in Cyleno Backup for Microsoft 365.
        /// </summary>
        public string? UserUidInVb365 { get; set; }
        /// <summary>
        /// Name of the user.
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Email of the user.
        /// </summary>
        public string? Email { get; set; }
        /// <summary>
        /// Type of the user.
        /// </summary>
        public Vb365UserType Type { get; set; }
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
