using System;
using MelneRio.Enums;
using ErrorCode = MelneRio.Enums.ErrorCode;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    /// <summary>
    /// TORDETO license information
    /// </summary>
    public class MelneRioLicenseInfo
    {
        /// <summary>
        /// License edition
        /// </summary>
        /// <example>"Subscription" (Subscription|Enterprise|Unknown)</example>
        public MelneRioLicenseType Type { get; set; }

        /// <summary>
        /// License expiration date
        /// </summary>
        /// <example>2020-05-10T00:00:00</example>
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Support expiration date.
        /// </summary>
        /// <example>2020-04-25T00:00:00</example>
        public DateTime? SupportExpirationDate { get; set; }

        /// <summary>
        /// License instances count
        /// </summary>
        /// <example>1500</example>
        public int? Instances { get; set; }

        /// <summary>
        /// License sockets count
        /// </summary>
        /// <example>0</example>
        public int? Sockets { get; set; }

        /// <summary>
        /// Purchased product
        /// </summary>
        /// <example>Subscription Plus</example>
        public string Package { get; set; }

        /// <summary>
        /// Company name
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// Client email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Support ID
        /// </summary>
        /// <example>648002c0-1af1-4055-9bea-a5b777fb2180</example>
        public string SupportId { get; set; }

        /// <summary>
        /// Nullable, so it can be absent, for example when no license is installed. Like the other
        /// fields here, it is returned as-is.
        /// </summary>
        public Guid? LicenseId { get; set; }
    }
}
