/*
 * Defines four parameterless exceptions. Each passes a fixed user-facing message and
 * ErrorCode.InvalidOperation to HResultException, so callers can reject a licensing or edition
 * mismatch without building any text.
 */
using MelneRio.Enums;
using MelneRio.Net;

namespace MelneRio.Collector.Backup.Inspection
{
    internal class NonCloudConnectException : HResultException
    {
        /// <summary>
        /// Thrown when the edition in use permits only the single backup integration its message
        /// names.
        /// </summary>
        public NonCloudConnectException()
            : base("Cyleno Backup & Replication integration is available in the full version of Cyleno ONE. Cyleno ONE Free Edition can integrate with Cyleno Cloud Connect only.",
                   ErrorCode.InvalidOperation)
        {
        }
    }

    internal class LicenseTypeCompatibilityException : HResultException
    {
        public LicenseTypeCompatibilityException()
            : base("Cyleno Backup & Replication server license type is not compatible with Cyleno ONE license type.",
                   ErrorCode.InvalidOperation)
        {
        }
    }

    internal class MonitoringNotAllowedException : HResultException
    {
        /// <summary>
        /// Unlike the license-type mismatch above, this covers a server license that rules out
        /// monitoring on its own.
        /// </summary>
        public MonitoringNotAllowedException()
            : base("Cyleno Backup & Replication server license does not allow monitoring.",
                   ErrorCode.InvalidOperation)
        {
        }
    }

    internal class TooManyBpServersException : HResultException
    {
        /// <summary>
        /// The message presumes one backup server was already added, so this fits an attempt to add
        /// another.
        /// </summary>
        public TooManyBpServersException()
            : base("You've already added backup server for Community Edition.",
                   ErrorCode.InvalidOperation)
        {
        }
    }
}
