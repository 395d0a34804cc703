/*
 * Two data classes describe a protected Vb365 site: its identifiers, name, title and URL, three
 * yes/no flags, owning organization, Vb365 server, and last protection time. Both declare the same
 * properties with the same types and contain no logic. Each has an explicit parameterless
 * constructor that does nothing beyond default initialization.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365
{
    public class Vb365ProtectedSiteInfo
    {
        public Vb365ProtectedSiteInfo()
        {
        }

        public Guid SiteUid { get; set; }

        public string SiteUidInVb365 { get; set; }

        public string SiteName { get; set; }

        public string Title { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// The three bool flags read false when never set, so an unset flag cannot be told apart
        /// from an explicit false.
        /// </summary>
        public bool IsCloud { get; set; }

        public bool IsPersonal { get; set; }

        public bool IsAvailable { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }

    /// <summary>
    /// A property-for-property copy of the first class, whose name is given as the
    /// CustomSwaggerSchema Name. A change to one class must be repeated in the other to keep them
    /// aligned.
    /// </summary>
    [CustomSwaggerSchema(Name = "Vb365ProtectedSiteInfo")]
    public class Vb365ProtectedSiteInfo2
    {
        public Vb365ProtectedSiteInfo2()
        {
        }

        public Guid SiteUid { get; set; }

        public string SiteUidInVb365 { get; set; }

        public string SiteName { get; set; }

        public string Title { get; set; }

        public string Url { get; set; }

        public bool IsCloud { get; set; }

        public bool IsPersonal { get; set; }

        public bool IsAvailable { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }
}
