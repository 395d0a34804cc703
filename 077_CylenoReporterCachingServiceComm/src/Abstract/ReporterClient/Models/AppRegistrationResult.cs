namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    /// <summary>
    /// Defines a result of an external client registration using the <see cref="AppRegistrationRequest"/>.
    /// </summary>
    public class AppRegistrationResult
    {
        /// <summary>
        /// Gets or sets an application UID.
        /// </summary>
        public string AppUid { get; set; } = default!;

        /// <summary>
        /// Gets or sets a public signing key in JWK format.
        /// </summary>
        public string JwkPublic { get; set; } = default!;
    }
}
