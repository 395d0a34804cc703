/*
 * Defines string constants for custom claim type names. Several values are short abbreviations
 * that differ from the constant names holding them.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.TokenProvider
{
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "InconsistentNaming")]
    public static class ClaimTypesCustom
    {
        public const string UserId = "UserId";
        public const string SharedReportId = "SharedReportId";
        public const string SharedDashboardId = "SharedDashboardId";
        public const string Flags = "Flags";
        /// <summary>
        /// The claim carries the value, not the constant name: TokenPurpose appears in a token as
        /// "Purp".
        /// </summary>
        public const string TokenPurpose = "Purp";
        public const string ClientFingerprint = "ClFprint";
        public const string ProtectionUid = "PrUid";
        public const string ExtAppUid = "CrAppId";
        public const string ClientKnownCertType = "ClientKnownCertType";        
    }
}
