/*
 * Defines the values the client exposes for incidents. Two string-backed id wrappers convert
 * implicitly to and from strings, an incident object has only nullable fields, name/value pairs
 * carry extra fields, and a class holds internal constants.
 */
namespace Cyleno.ServiceNow.Client;

using System;

public readonly struct SNowIncidentId
{
    /// <summary>
    /// Rejects null, but default(SNowIncidentId) skips the constructor and leaves SysId null, so
    /// ToString can then return null.
    /// </summary>
    public SNowIncidentId(string sysId)
    {
        this.SysId = sysId ?? throw new ArgumentNullException(nameof(sysId));
    }

    public string SysId { get; }

    public static implicit operator string(SNowIncidentId v)
    {
        return v.SysId;
    }

    /// <summary>
    /// Lets a plain string be assigned where an id is expected; a null string throws
    /// ArgumentNullException here.
    /// </summary>
    public static implicit operator SNowIncidentId(string v)
    {
        return new SNowIncidentId(v);
    }

    public override string ToString()
    {
        return this.SysId;
    }
}

public class SNowIncidentInfo
{
    public SNowIncidentId? IncidentId { get; set; }
    public string? IncidentNumber { get; set; }

    public string? Subject { get; set; }
    public string? Cause { get; set; }
    public string? Description { get; set; }
    public string? Comment { get; set; }

    public string? CallerName { get; set; }
    public SNowSysId? CallerId { get; set; }

    public string? AssignmentGroupName { get; set; }
    public SNowSysId? AssignmentGroupId { get; set; }

    public string? CloseCode { get; set; }
    public string? CloseNotes { get; set; }

    public DateTimeOffset? ResolvedAt { get; set; }
    public string? ResolvedBy { get; set; }

    public SNowIncidentState? State { get; set; }
    public SNowIncidentUrgency? Urgency { get; set; }
    public SNowIncidentImpact? Impact { get; set; }
}

public class SNowIncidentAdditionalFields
{
    public System.Collections.Generic.IEnumerable<SNowAlarmsFieldConfig>? AdditionalFields { get; set; }
}

public class SNowAlarmsFieldConfig
{
    public string? FieldName { get; set; }
    
    public string? FieldValue { get; set; }
}

public readonly struct SNowSysId
{
    public SNowSysId(string sysId)
    {
        this.SysId = sysId ?? throw new ArgumentNullException(nameof(sysId));
    }

    public string SysId { get; }

    public static implicit operator string(SNowSysId v)
    {
        return v.SysId;
    }

    /// <summary>
    /// Lifts the conversion so that a missing id yields a null string rather than throwing.
    /// </summary>
    public static implicit operator string?(SNowSysId? v)
    {
        return v?.SysId;
    }

    /// <summary>
    /// Null and empty strings both become a null SNowSysId? instead of a wrapper, so an empty field
    /// value reads as absent.
    /// </summary>
    public static implicit operator SNowSysId?(string? v)
    {
        return !string.IsNullOrEmpty(v) ? new SNowSysId(v) : null;
    }

    public override string ToString()
    {
        return this.SysId;
    }
}

#region Internal

internal static class SNowConstants
{
    /// <summary>
    /// These getter-only properties are set once at initialization and cannot be changed at run
    /// time.
    /// </summary>
    public static int GetIncidentsMaxIdsInQuery { get; } = 25;

    public static string IncidentResolvedCode { get; } = "Resolved by Caller";
}

#endregion
