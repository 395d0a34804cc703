/*
 * Turns one restore-session event from the REST API JSON into a flat record. The record is keyed
 * by the event's own Id and tied to its parent through SessionId. Parse accepts only API version
 * 8, and any failure inside it is rethrown as ObjectParseException, whether a null token, another
 * version, a failed cast or deserialization, or a duration that cannot be parsed. ParseV8 reads
 * the OpenApiV8 model and converts its enums. It turns both timestamps to UTC and the duration to
 * whole seconds. User and site ids are derived through UidGenerator the same way VbmUser and
 * VbmSite derive their own Id, while organization and team ids are copied unchanged.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenApiRESTRestoreSessionEvent = MelneRio.Collector.Vbm.Rest.OpenApiV8.RESTRestoreSessionEvent;
using OpenApiVbmRestoreSessionEventType = MelneRio.Collector.Vbm.Rest.OpenApiV8.RESTRestoreSessionEventType;
using OpenApiVbmRestoreSessionEventStatus = MelneRio.Collector.Vbm.Rest.OpenApiV8.RESTRestoreSessionEventStatus;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmRestoreSessionEvent : Record
{
    public const string CollectionName = "CollectionRestoreSessionEvent";

    public static readonly Guid ClassId = Guid.Parse("5270BC80-03FD-4194-8E49-3DAFBCB1AFAF");

    /// <summary>
    /// Built on first access and then shared by every instance, because each constructor passes
    /// ClassInfo to the base record.
    /// </summary>
    private static readonly Lazy<ClassInfo> LazyClassInfo = new Lazy<ClassInfo>(() => new ClassInfo(ClassId, "RestoreSessionEvent", typeof(VbmRestoreSessionEvent)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmRestoreSessionEvent() : base(ClassInfo)
    {
    }

    [RecordKey]
    public Guid Id { get; set; }

    [RecordField]
    public Guid SessionId { get; set; }

    [RecordField]
    public string? ItemName { get; set; }

    [RecordField]
    public string? ItemType { get; set; }

    [RecordField]
    public long ItemSizeBytes { get; set; }

    [RecordField]
    public string? Source { get; set; }

    [RecordField]
    public string? Target { get; set; }

    [RecordField]
    public VbmRestoreSessionEventType Type { get; set; }

    [RecordField]
    public VbmRestoreSessionEventStatus Status { get; set; }

    [RecordField]
    public DateTime StartTime { get; set; }

    [RecordField]
    public DateTime? EndTime { get; set; }

    [RecordField]
    public int Duration { get; set; }

    [RecordField]
    public string? Title { get; set; }

    [RecordField]
    public string? Message { get; set; }

    [RecordField]
    public int Order { get; set; }

    [RecordField]
    public Guid? OrganizationId { get; set; }

    [RecordField]
    public Guid? UserId { get; set; }

    [RecordField]
    public Guid? GroupId { get; set; }

    [RecordField]
    public Guid? SiteId { get; set; }

    [RecordField]
    public Guid? TeamId { get; set; }

    /// <summary>
    /// Entry point for callers. The session supplies SessionId, so events can only be parsed with
    /// their parent session at hand. Version 7 and every other version fall into the default arm
    /// and throw.
    /// </summary>
    static internal VbmRestoreSessionEvent Parse(int apiVersion, JToken src, VbmRestoreSession session)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            return apiVersion switch
                   {
                       8 => ParseV8((JObject)src, session),
                       _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty)
                   };
        }
        catch (Exception ex)
        {
            // Wraps every exception, including the version and null checks above, so callers only
            // have to catch ObjectParseException. The original exception is passed along to it.
            throw new ObjectParseException(ex);
        }
    }

    static internal VbmRestoreSessionEvent ParseV8(JObject src, VbmRestoreSession session)
    {
        // A null result from ToObject is turned into an exception, so the mapping below never
        // works on null.
        var sessionEvent = src.ToObject<OpenApiRESTRestoreSessionEvent>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // SessionId comes from the session argument, not from the JSON. The Duration string goes
        // through TimeSpan.Parse and is truncated to whole seconds: "00:01:30.5" gives 90.5 and
        // then 90. A null or malformed duration throws, and Parse wraps that. EndTime stays null
        // when the API gives none. A user, group or site id that is null or empty becomes null
        // instead of a generated Guid.
        return new VbmRestoreSessionEvent()
               {
                   Id = sessionEvent.Id,
                   SessionId = session.Id,
                   ItemName = sessionEvent.ItemName,
                   ItemType = sessionEvent.ItemType,
                   ItemSizeBytes = sessionEvent.ItemSizeBytes,
                   Source = sessionEvent.Source,
                   Target = sessionEvent.Target,
                   Type = OpenApiV8.EnumConverter.Convert(sessionEvent.Type),
                   Status = OpenApiV8.EnumConverter.Convert(sessionEvent.Status),
                   StartTime = sessionEvent.StartTime.UtcDateTime,
                   EndTime = sessionEvent.EndTime?.UtcDateTime,
                   Duration = (int)TimeSpan.Parse(sessionEvent.Duration).TotalSeconds,
                   Title = sessionEvent.Title,
                   Message = sessionEvent.Message,
                   Order = sessionEvent.Order,
                   OrganizationId = sessionEvent.OrganizationId,
                   UserId = !string.IsNullOrEmpty(sessionEvent.UserId) ? Util.UidGenerator.Generate(VbmUser.ClassId, sessionEvent.UserId) : null,
                   GroupId = !string.IsNullOrEmpty(sessionEvent.GroupId) ? Util.UidGenerator.Generate(VbmGroup.ClassId, sessionEvent.GroupId) : null,
                   SiteId = !string.IsNullOrEmpty(sessionEvent.SiteId) ? Util.UidGenerator.Generate(VbmSite.ClassId, sessionEvent.SiteId) : null,
                   TeamId = sessionEvent.TeamId
               };
    }
}
