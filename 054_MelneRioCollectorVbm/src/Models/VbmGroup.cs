/*
 * Represents a group that belongs to an organization, built either from API JSON or as a deletion
 * marker. The record is keyed by a Guid derived from the API's string id together with the
 * organization id, and its ParentKey points at the organization. Parse dispatches on API version
 * to ParseV7 or ParseV8. These validate the raw id, keep it in RawId and map enums through the
 * matching EnumConverter. Only ParseV8 copies the ETag. CreateKeyUid and MakeDeleted derive the Id
 * with the same generator call and inputs as the parsers.
 */
using System;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Util;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmGroup : Record
{
    public const String CollectionName = "CollectionGroups";
    public static readonly Guid ClassId = Guid.Parse("96D23E5D-4B11-44C7-BFBA-C7119E75B281");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, "Group", typeof(VbmGroup)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmGroup() : base(ClassInfo)
    {
    }

    [RecordKey] public Guid Id { get; set; }

    [RecordKey] public Guid OrganizationId { get; set; }

    [RecordField] public String? RawId { get; set; }

    [RecordField] public String? DisplayName { get; set; }

    [RecordField] public String? Name { get; set; }

    [RecordField] public String? ManagedBy { get; set; }

    [RecordField] public String? Site { get; set; }

    [RecordField] public VbmGroupType? Type { get; set; }

    [RecordField] public VbmGroupLocationType LocationType { get; set; }

    /// <summary>
    /// Builds the composite key value for a raw id without needing a full record. It takes the Guid
    /// from UidGenerator, the same one stored in Id, and combines it with the organization id
    /// through Key.CreateUid.
    /// </summary>
    internal static Guid CreateKeyUid(Guid organizationId, string id)
    {
        var value = UidGenerator.Generate(ClassId, id);
        return Key.CreateUid(value, organizationId);
    }

    /// <summary>
    /// Creates a marker for a group removed at the source. Only the key fields, SourceIsDeleted and
    /// the given eTag are set, so all descriptive fields keep their defaults.
    /// </summary>
    internal static VbmGroup MakeDeleted(String id, Guid organizationId, Int64 eTag)
    {
        return new VbmGroup
        {
            Id = UidGenerator.Generate(ClassId, id),
            OrganizationId = organizationId,
            SourceIsDeleted = true,
            ETag = eTag
        };
    }

    /// <summary>
    /// A null src, a non-object token, an unsupported version or a bad id is rethrown wrapped in
    /// ObjectParseException.
    /// </summary>
    internal static VbmGroup Parse(Int32 apiVersion, JToken src, Guid organizationId)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            return apiVersion switch
            {
                7 => ParseV7((JObject)src, organizationId),
                8 => ParseV8((JObject)src, organizationId),
                _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, String.Empty)
            };
        }
        catch (Exception ex)
        {
            throw new ObjectParseException(ex);
        }
    }

    internal static VbmGroup ParseV7(JObject src, Guid organizationId)
    {
        var jobEntity = src.ToObject<OpenApiV7.RESTGroup>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Whitespace-only ids are rejected as well, since the raw id is the sole input to the
        // generated Id.
        if (String.IsNullOrWhiteSpace(jobEntity.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // LocationType is non-nullable and converted unconditionally, unlike Type, which stays
        // null when absent. ParentKey links the group to its organization.
        return new VbmGroup
        {
            Id = UidGenerator.Generate(ClassId, jobEntity.Id),
            OrganizationId = organizationId,
            RawId = jobEntity.Id,
            DisplayName = jobEntity.DisplayName,
            Name = jobEntity.Name,
            ManagedBy = jobEntity.ManagedBy,
            Site = jobEntity.Site,
            Type = jobEntity.Type.HasValue ? OpenApiV7.EnumConverter.Convert(jobEntity.Type.Value) : default(VbmGroupType?),
            LocationType = OpenApiV7.EnumConverter.Convert(jobEntity.LocationType),
            ParentKey = organizationId
        };
    }

    internal static VbmGroup ParseV8(JObject src, Guid organizationId)
    {
        var jobEntity = src.ToObject<OpenApiV8.RESTGroup>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        if (String.IsNullOrWhiteSpace(jobEntity.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // The mapping is the same as in ParseV7, with the ETag from the response added.
        return new VbmGroup
        {
            Id = UidGenerator.Generate(ClassId, jobEntity.Id),
            OrganizationId = organizationId,
            RawId = jobEntity.Id,
            DisplayName = jobEntity.DisplayName,
            Name = jobEntity.Name,
            ManagedBy = jobEntity.ManagedBy,
            Site = jobEntity.Site,
            Type = jobEntity.Type.HasValue ? OpenApiV8.EnumConverter.Convert(jobEntity.Type.Value) : default(VbmGroupType?),
            LocationType = OpenApiV8.EnumConverter.Convert(jobEntity.LocationType),
            ParentKey = organizationId,
            ETag = jobEntity.ETag
        };
    }
}
