namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    /// <summary>
    /// Defines a request to register an external client on the Reporter server.
    /// </summary>
    public class AppRegistrationRequest
    {
        /// <summary>
        /// Gets or sets a public signing key in JWK format.
        /// </summary>
        public string JwkPublic { get; set; } = default!;

        /// <summary>
        /// Gets or sets the Reporter REST host.
        /// </summary>
        public string Host { get; set; } = default!;

        /// <summary>
        /// Gets or sets the Reporter REST port.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Gets or sets the certificate thumbprint.
        /// </summary>
        public string? CertificateThumbprint { get; set; }
    }
}
