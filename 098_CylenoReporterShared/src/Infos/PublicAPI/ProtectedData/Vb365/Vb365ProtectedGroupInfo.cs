/*
 * Two data classes describe a protected Vb365 group: its identifiers, name, manager, site and
 * email, type and location type, owning organization, Vb365 server, and last protection time.
 * Neither class holds logic. Every property is an auto-implemented get/set, so callers can fill or
 * overwrite values in any order.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365
{
    public class Vb365ProtectedGroupInfo
    {
        public Vb365ProtectedGroupInfo()
        {
        }

        public Guid GroupUid { get; set; }

        public string GroupUidInVb365 { get; set; }

        public string GroupName { get; set; }

        public string ManagedBy { get; set; }

        public string Site { get; set; }

        public string Email { get; set; }

        public Vb365GroupType Type { get; set; }

        public Vb365GroupLocationType2 LocationType { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        /// <summary>
        /// Nullable, so it stays null until a protection time is assigned, unlike the Guid and long
        /// properties, which always hold a value.
        /// </summary>
        public DateTime? LastProtectedDate { get; set; }
    }

    /// <summary>
    /// Repeats every property of the first class with the same types, and its CustomSwaggerSchema
    /// Name is the first class's name. A property added to one class is not carried over to the
    /// other.
    /// </summary>
    [CustomSwaggerSchema(Name = "Vb365ProtectedGroupInfo")]
    public class Vb365ProtectedGroupInfo2
    {
        public Guid GroupUid { get; set; }

        public string GroupUidInVb365 { get; set; }

        public string GroupName { get; set; }

        public string ManagedBy { get; set; }

        public string Site { get; set; }

        public string Email { get; set; }

        public Vb365GroupType Type { get; set; }

        public Vb365GroupLocationType2 LocationType { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }
}
