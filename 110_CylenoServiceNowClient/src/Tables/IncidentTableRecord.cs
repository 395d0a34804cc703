/*
 * Newtonsoft.Json shapes for rows of the ServiceNow incident, sys_choice, sys_user_group and
 * sys_user tables, plus a narrow incident update body. JsonProperty binds each C# property to a
 * table column. Renaming a property leaves the wire format unchanged, but changing the attribute
 * string changes it. Every property is nullable, so a column missing from a response stays null.
 */
namespace Cyleno.ServiceNow.Client.Tables
{
    using System;

    using Newtonsoft.Json;

    [JsonObject("incident")]
    public class IncidentTableRecord
    {
        [JsonProperty("sys_id")]
        public string? SysId { get; set; }

        [JsonProperty("number")]
        public string? Number { get; set; }

        /// <summary>
        /// State, urgency and impact are bound as nullable integers, so their JSON values must be
        /// numbers or numeric strings for deserialization to succeed.
        /// </summary>
        [JsonProperty("state")]
        public int? State { get; set; }

        [JsonProperty("urgency")]
        public int? Urgency { get; set; }

        [JsonProperty("impact")]
        public int? Impact { get; set; }

        [JsonProperty("short_description")]
        public string? ShortDescription { get; set; }

        [JsonProperty("description")]
        public string? Description { get; set; }

        [JsonProperty("comments")]
        public string? Comments { get; set; }

        [JsonProperty("cause")]
        public string? Cause { get; set; }

        [JsonProperty("close_code")]
        public string? CloseCode { get; set; }

        [JsonProperty("close_notes")]
        public string? CloseNotes { get; set; }

        [JsonProperty("resolved_at")]
        public DateTime? ResolvedAt { get; set; }

        /// <summary>
        /// A dotted name is matched as one literal JSON key, not as a path into a nested object, so
        /// the response must contain a flat key such as resolved_by.name.
        /// </summary>
        [JsonProperty("resolved_by.name")]
        public string? ResolvedBy { get; set; }

        [JsonProperty("caller_id.name")]
        public string? CallerName { get; set; }

        /// <summary>
        /// caller_id holds the reference value and caller_id.name holds the display name; both keys
        /// can arrive in the same row.
        /// </summary>
        [JsonProperty("caller_id")]
        public string? CallerId { get; set; }

        [JsonProperty("assignment_group")]
        public string? AssignmentGroupId { get; set; }

        [JsonProperty("assignment_group.name")]
        public string? AssignmentGroupName { get; set; }
    }

    /// <summary>
    /// Only sys_id, active and impact are sent; with Newtonsoft defaults, a null property is
    /// written as an explicit JSON null rather than omitted.
    /// </summary>
    [JsonObject("incident")]
    public class UpdateIncidentTableRecord
    {
        [JsonProperty("sys_id")]
        public string? SysId { get; set; }

        [JsonProperty("active")]
        public bool? Active { get; set; }

        [JsonProperty("impact")]
        public int? Impact { get; set; }
    }

    [JsonObject("sys_choice")]
    public class SysChoiceRecord
    {
        /// <summary>
        /// Table name.
        /// </summary>
        [JsonProperty("name")]
        public string? TableName { get; set; }

        /// <summary>
        /// Table field name.
        /// </summary>
        [JsonProperty("element")]
        public string? TableFieldName { get; set; }

        /// <summary>
        /// language, label and value together describe one choice entry for the table field above;
        /// value is kept as a string.
        /// </summary>
        [JsonProperty("language")]
        public string? Language { get; set; }

        [JsonProperty("label")]
        public string? Label { get; set; }

        [JsonProperty("value")]
        public string? Value { get; set; }
    }

    [JsonObject("sys_user_group")]
    public class SysUserGroupTableRecord
    {
        [JsonProperty("sys_id")]
        public string? SysId { get; set; }

        /// <summary>
        /// Group name.
        /// </summary>
        [JsonProperty("name")]
        public string? Name { get; set; }

        /// <summary>
        /// Group description.
        /// </summary>
        [JsonProperty("description")]
        public string? Description { get; set; }
    }

    [JsonObject("sys_user")]
    public class SysUserTableRecord
    {
        [JsonProperty("sys_id")]
        public string? SysId { get; set; }

        /// <summary>
        /// Full user name.
        /// </summary>
        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("employee_number")]
        public string? EmployeeNumber { get; set; }

        [JsonProperty("first_name")]
        public string? FirstName { get; set; }

        [JsonProperty("last_name")]
        public string? LastName { get; set; }

        [JsonProperty("email")]
        public string? Email { get; set; }
    }
}
