/*
 * Turns user JSON from the REST API into records that belong to one organization. Each user is
 * keyed by a Guid made by UidGenerator from ClassId and the user's string id, together with the
 * organization id. Restore-session events derive their UserId with the same call, so they point at
 * these records. Parse dispatches to ParseV7 or ParseV8. Both reject blank ids and convert the API
 * enums, and V8 also copies the ETag. CreateKeyUid and MakeDeleted derive Id the same way from the
 * raw id, and failures are rethrown as ObjectParseException.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Util;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmUser : Record
{
    public const string CollectionName = "CollectionUsers";

    public static readonly Guid ClassId = Guid.Parse("49762F84-9431-46B9-87F5-736E882C52C6");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new Lazy<ClassInfo>(() => new ClassInfo(ClassId, "User", typeof(VbmUser)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmUser() : base(ClassInfo)
    {
    }

    [RecordKey]
    public Guid Id { get; set; }

    [RecordKey]
    public Guid OrganizationId { get; set; }

    [RecordField]
    public string? RawId { get; set; }

    [RecordField]
    public string? DisplayName { get; set; }

    [RecordField]
    public string? Name { get; set; }

    [RecordField]
    public VbmUserType? Type { get; set; }

    [RecordField]
    public VbmUserLocationType LocationType { get; set; }

    /// <summary>
    /// Generates the user uid from the raw id, then combines it with the organization id, matching
    /// the two RecordKey properties.
    /// </summary>
    static internal Guid CreateKeyUid(Guid organizationId, string id)
    {
        var uid = UidGenerator.Generate(ClassId, id);
        return Key.CreateUid(uid, organizationId);
    }

    /// <summary>
    /// Deletion marker holding the key fields derived from the raw id, SourceIsDeleted set to true
    /// and the given ETag. No other field is filled in.
    /// </summary>
    static internal VbmUser MakeDeleted(string id, Guid organizationId, long eTag)
    {
        return new VbmUser()
        {
            Id = UidGenerator.Generate(ClassId, id),
            OrganizationId = organizationId,
            SourceIsDeleted = true,
            ETag = eTag
        };
    }

    static internal VbmUser Parse(int apiVersion, JToken src, Guid organizationId)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            return apiVersion switch
                   {
                       7 => ParseV7((JObject)src, organizationId),
                       8 => ParseV8((JObject)src, organizationId),
                       _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty)
                   };
        }
        catch (Exception ex)
        {
            // Callers only have to catch ObjectParseException; the original exception is passed to
            // it.
            throw new ObjectParseException(ex);
        }
    }

    static internal VbmUser ParseV7(JObject src, Guid organizationId)
    {
        var user = src.ToObject<OpenApiV7.RESTUser>()
                   ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Rejects null, empty and whitespace-only ids, so no record gets a uid generated from a
        // blank string.
        if (string.IsNullOrWhiteSpace(user.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // A missing user type stays null and is not converted. LocationType is always converted.
        // RawId keeps the original string id next to the generated Id.
        return new VbmUser()
        {
            Id = UidGenerator.Generate(ClassId, user.Id),
            OrganizationId = organizationId,
            RawId = user.Id,
            DisplayName = user.DisplayName,
            Name = user.Name,
            Type = user.Type != null ? OpenApiV7.EnumConverter.Convert(user.Type.Value) : null,
            LocationType = OpenApiV7.EnumConverter.Convert(user.LocationType),
            ParentKey = organizationId,
        };
    }

    /// <summary>
    /// Same checks and mapping as ParseV7, using the V8 model and its enum converter, plus the
    /// ETag.
    /// </summary>
    static internal VbmUser ParseV8(JObject src, Guid organizationId)
    {
        var user = src.ToObject<OpenApiV8.RESTUser>()
                   ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        if (string.IsNullOrWhiteSpace(user.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        return new VbmUser()
        {
            Id = UidGenerator.Generate(ClassId, user.Id),
            OrganizationId = organizationId,
            RawId = user.Id,
            DisplayName = user.DisplayName,
            Name = user.Name,
            Type = user.Type != null ? OpenApiV8.EnumConverter.Convert(user.Type.Value) : null,
            LocationType = OpenApiV8.EnumConverter.Convert(user.LocationType),
            ParentKey = organizationId,
            ETag = user.ETag
        };
    }
}
