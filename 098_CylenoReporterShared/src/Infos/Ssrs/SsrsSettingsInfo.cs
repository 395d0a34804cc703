namespace Cyleno.Reporter.Shared.Infos.Ssrs
{
    using System.ComponentModel.DataAnnotations;

    /// <inheritdoc />
    public class SsrsSettingsInfo : UriInfo
    {
        /// <summary>
        /// Gets or sets the SSRS user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether SSRS communication is enabled.
        /// </summary>
        [Required(ErrorMessage = "Parameter \"Enabled\" is invalid")]
        public bool Enabled { get; set; }
    }
}
