namespace Cyleno.Reporter.Shared.Infos.Ssrs
{
    using System.ComponentModel.DataAnnotations;

    /// <inheritdoc />
    public class SetSsrsSettingsInfo : UriInfo
    {
        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the password that will be used for SSRS authentication.
        /// </summary>
        [StringLength(256, ErrorMessage = "Password must be shorter than 256 characters")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether SSRS communication is enabled.
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether saved password should be used.
        /// </summary>
        public bool UseSavedPassword { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to proceed if SSRS certificate is not trusted.
        /// </summary>
        public bool TrustCertificate { get; set; }

        /// <summary>
        /// Gets or sets SSRS certificate thumbprint to remember.
        /// </summary>
        public string Thumbprint { get; set; }
    }
}
