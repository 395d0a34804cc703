/*
 * Turns one restore session from the REST API into a Record keyed by the session's Guid. Parse
 * accepts only API version 8; any other version, or any error while parsing, comes out as
 * ObjectParseException. ParseV8 maps the enums through the version 8 EnumConverter, stores the
 * times as UTC ticks, and uses the end time as the record's SourceDate when the session has one.
 */
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using CylenoEnums = MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmRestoreSession : Record
{
    public const string CollectionName = "CollectionRestoreSession";

    public static readonly Guid ClassId = Guid.Parse("1DEF728F-E30C-4F33-BCFC-B118E4402D48");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new(
        () => new ClassInfo(ClassId, "RestoreSession", typeof(VbmRestoreSession)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmRestoreSession() : base(ClassInfo) { }

    [RecordKey]
    public Guid Id { get; set; }

    [RecordField]
    public string Name { get; set; } = null!;

    [RecordField]
    public CylenoEnums.VbmRestoreSessionType Type { get; set; }

    /// <summary>
    /// Holds UtcDateTime.Ticks, so for a creation time of 10:00 at offset +02:00 it stores the
    /// ticks of 08:00 UTC.
    /// </summary>
    [RecordField]
    public long CreationTimeTicks { get; set; }

    /// <summary>
    /// Null while the session has no end time, matching the nullable EndTime in the response.
    /// </summary>
    [RecordField]
    public long? EndTimeTicks { get; set; }

    [RecordField]
    public CylenoEnums.VbmRestoreSessionState State { get; set; }

    [RecordField]
    public CylenoEnums.VbmRestoreSessionResult Result { get; set; }

    [RecordField]
    public string? InitiatedBy { get; set; }

    [RecordField]
    public string? Details { get; set; }

    [RecordField]
    public string? ScopeName { get; set; }

    [RecordField]
    public string? ClientHost { get; set; }

    [RecordField]
    public string? Reason { get; set; }

    /// <summary>
    /// Keeps the end time with its offset; it has no RecordField attribute, unlike the ticks above.
    /// </summary>
    internal DateTimeOffset? EndTime { get; set; }

    internal static VbmRestoreSession Parse(int apiVersion, JToken src)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            // Version 7 is not accepted here and fails with ArgumentOutOfRangeException, which the
            // catch wraps.
            return apiVersion switch
            {
                8 => ParseV8((JObject)src),
                _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty)
            };
        }
        catch (Exception e)
        {
            throw new ObjectParseException(e);
        }
    }

    internal static VbmRestoreSession ParseV8(JObject src)
    {
        var responseItem = src.ToObject<OpenApiV8.RESTRestoreSession>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Unlike the restore point records, this record sets no ParentKey, and Id is the API Guid
        // itself.
        var record = new VbmRestoreSession
        {
            Id = responseItem.Id,
            Name = responseItem.Name,
            Type = OpenApiV8.EnumConverter.Convert(responseItem.Type),
            CreationTimeTicks = responseItem.CreationTime.UtcDateTime.Ticks,
            EndTimeTicks = responseItem.EndTime?.UtcDateTime.Ticks,
            EndTime = responseItem.EndTime,
            State = OpenApiV8.EnumConverter.Convert(responseItem.State),
            Result = OpenApiV8.EnumConverter.Convert(responseItem.Result),
            InitiatedBy = responseItem.InitiatedBy,
            Details = responseItem.Details,
            ScopeName = responseItem.ScopeName,
            ClientHost = responseItem.ClientHost,
            Reason = responseItem.Reason
        };

        // SourceDate is set only for sessions that have an end time; otherwise it keeps whatever
        // the base Record gives it.
        if (responseItem.EndTime != null)
        {
            record.SourceDate = responseItem.EndTime.Value;
        }

        return record;
    }
}
