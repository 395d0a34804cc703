/*
 * Two data classes describe a protected Vb365 team: its Uid, name, description and email, owning
 * organization, Vb365 server, and last protection time. Both declare the same nine properties with
 * the same types and hold no logic.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365
{
    public class Vb365ProtectedTeamInfo
    {
        public Vb365ProtectedTeamInfo()
        {
        }

        public Guid TeamUid { get; set; }
        public string TeamName { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
        public Guid OrganizationUid { get; set; }
        public string OrganizationName { get; set; }
        public long Vb365ServerId { get; set; }
        public string Vb365ServerName { get; set; }
        public DateTime? LastProtectedDate { get; set; }
    }

    /// <summary>
    /// Unlike the first class it declares no constructor, which changes nothing because C# gives it
    /// an implicit parameterless one. Its CustomSwaggerSchema Name is the first class's name.
    /// </summary>
    [CustomSwaggerSchema(Name = "Vb365ProtectedTeamInfo")]
    public class Vb365ProtectedTeamInfo2
    {
        public Guid TeamUid { get; set; }
        public string TeamName { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
        public Guid OrganizationUid { get; set; }
        public string OrganizationName { get; set; }
        public long Vb365ServerId { get; set; }
        public string Vb365ServerName { get; set; }
        public DateTime? LastProtectedDate { get; set; }
    }
}
