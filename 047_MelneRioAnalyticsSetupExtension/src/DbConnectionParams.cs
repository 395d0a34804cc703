/*
 * Database connection settings gathered from setup properties. Every member is required when an
 * instance is created, and as a record it compares by value.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Analytics.SetupExtension
{
    public record DbConnectionParams
    {
        public required DbConnectionType Type { get; set; }
        public required string Server { get; set; } = null!;
        public required string Database { get; set; } = null!;
        public required string UserName { get; set; } = null!;
        public required string Password { get; set; } = null!;
        public required bool TrustCertificate { get; set; }
    }
}
