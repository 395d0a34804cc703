namespace Cyleno.Reporter.Shared.Infos.Ssrs
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Provides information to change SSRS settings.
    /// </summary>
    public class SetSsrsSettingsRequest
    {
        /// <summary>
        /// Gets or sets key used in communication with SS to identify transaction as settings change.
        /// </summary>
        public string UpdateKey { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether operation should be used to disable connection (uriInfo is not required).
        /// </summary>
        public bool Disable { get; set; }
    }
}
