/*
 * Two settable records describe one protected user, holding a string id in UserUidInVb365
 * alongside UserUid, plus name, email, type, organization, Vb365 server and last protection date.
 * Both classes hold the same properties with the same types. The second only adds
 * CustomSwaggerSchema Name "Vb365ProtectedUserInfo", so a member-by-member copy maps one onto the
 * other.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365
{
    public class Vb365ProtectedUserInfo
    {
        public Guid UserUid { get; set; }

        public string UserUidInVb365 { get; set; }

        public string UserName { get; set; }

        public string Email { get; set; }

        public Vb365UserType Type { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        /// <summary>
        /// Nullable, so readers must handle a user with no protection date.
        /// </summary>
        public DateTime? LastProtectedDate { get; set; }
    }

    [CustomSwaggerSchema(Name = "Vb365ProtectedUserInfo")]
    public class Vb365ProtectedUserInfo2
    {
        public Guid UserUid { get; set; }

        public string UserUidInVb365 { get; set; }

        public string UserName { get; set; }

        public string Email { get; set; }

        public Vb365UserType Type { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }
}
