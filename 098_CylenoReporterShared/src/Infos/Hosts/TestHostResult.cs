/*
 * Outcome of a host test: untrusted certificates met, an error code with description, an OS type
 * and whether an agent is installed.
 */
using System;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class TestHostResult
    {
        public UntrustedCertificateDetailedInfo[] UntrustedCertificates { get; set; }
        public ErrorCode ErrorCode { get; set; }
        public string Description { get; set; }
        public OsType OsType { get; set; }
        public bool AgentInstalled { get; set; }

        /// <summary>
        /// Builds a fresh instance on every read, with an empty certificate array rather than null,
        /// so one caller's changes never reach another.
        /// </summary>
        public static TestHostResult Success => new TestHostResult
        {
            UntrustedCertificates = Array.Empty<UntrustedCertificateDetailedInfo>(),
            Description = "Success",
            ErrorCode = ErrorCode.Success
        };
    }
}
