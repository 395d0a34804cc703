/*
 * Turns site JSON from the REST API into records that belong to one organization. Each site is
 * keyed by a Guid made by UidGenerator from ClassId and the site's string id, together with the
 * organization id. CreateKeyUid and MakeDeleted derive Id the same way from the raw string id, so
 * a lookup key or a deletion marker can be built from the raw id alone. Parse dispatches to
 * ParseV7 or ParseV8; the two reject blank ids in the same way, and only V8 carries an ETag.
 * Failures are rethrown as ObjectParseException.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Util;

namespace MelneRio.Collector.Vbm.Models;

public class VbmSite : Record
{
    public const string CollectionName = "CollectionSites";

    public static readonly Guid ClassId = Guid.Parse("7BB882E8-657B-4C71-9149-1CB158BAEF50");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new Lazy<ClassInfo>(() => new ClassInfo(ClassId, "Site", typeof(VbmSite)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmSite() : base(ClassInfo)
    {
    }

    [RecordKey]
    public Guid Id { get; set; }

    [RecordKey]
    public Guid OrganizationId { get; set; }

    [RecordField]
    public string? RawId { get; set; }

    [RecordField]
    public string? Url { get; set; }

    [RecordField]
    public string? ParentUrl { get; set; }

    [RecordField]
    public string? Name { get; set; }

    [RecordField]
    public bool IsCloud { get; set; }

    [RecordField]
    public bool IsPersonal { get; set; }

    [RecordField]
    public string? Title { get; set; }

    [RecordField]
    public bool IsAvailable { get; set; }

    [RecordField]
    public string? SiteCollectionError { get; set; }

    /// <summary>
    /// Combines the generated site uid with the organization id, the two values marked as RecordKey
    /// below.
    /// </summary>
    static internal Guid CreateKeyUid(Guid organizationId, string id)
    {
        var uid = UidGenerator.Generate(ClassId, id);
        return Key.CreateUid(uid, organizationId);
    }

    /// <summary>
    /// Builds a deletion marker holding only the key fields, SourceIsDeleted set to true and the
    /// given ETag. Every descriptive field stays null or false, and ParentKey is not set.
    /// </summary>
    static internal VbmSite MakeDeleted(string id, Guid organizationId, long eTag)
    {
        return new VbmSite()
        {
            Id = UidGenerator.Generate(ClassId, id),
            OrganizationId = organizationId,
            SourceIsDeleted = true,
            ETag = eTag
        };
    }

    static internal VbmSite Parse(int apiVersion, JToken src, Guid organizationId)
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
            // Callers only need to catch ObjectParseException; the original exception is handed to
            // it.
            throw new ObjectParseException(ex);
        }
    }

    static internal VbmSite ParseV7(JObject src, Guid organizationId)
    {
        var site = src.ToObject<OpenApiV7.RESTSite>()
                   ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Rejects a null, empty or whitespace-only id such as "  " before a uid is generated, so
        // no record gets an Id derived from a blank string.
        if (string.IsNullOrWhiteSpace(site.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        return new VbmSite()
        {
            Id = UidGenerator.Generate(ClassId, site.Id),
            OrganizationId = organizationId,
            RawId = site.Id,
            Url = site.Url,
            ParentUrl = site.ParentUrl,
            Name = site.Name,
            IsCloud = site.IsCloud,
            IsPersonal = site.IsPersonal,
            Title = site.Title,
            IsAvailable = site.IsAvailable,
            SiteCollectionError = site.SiteCollectionError,
            ParentKey = organizationId,
        };
    }

    /// <summary>
    /// Same mapping as ParseV7, plus the ETag from the V8 model. ParentKey links the site to its
    /// organization.
    /// </summary>
    static internal VbmSite ParseV8(JObject src, Guid organizationId)
    {
        var site = src.ToObject<OpenApiV8.RESTSite>()
                   ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        if (string.IsNullOrWhiteSpace(site.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        return new VbmSite()
        {
            Id = UidGenerator.Generate(ClassId, site.Id),
            OrganizationId = organizationId,
            RawId = site.Id,
            Url = site.Url,
            ParentUrl = site.ParentUrl,
            Name = site.Name,
            IsCloud = site.IsCloud,
            IsPersonal = site.IsPersonal,
            Title = site.Title,
            IsAvailable = site.IsAvailable,
            SiteCollectionError = site.SiteCollectionError,
            ParentKey = organizationId,
            ETag = site.ETag
        };
    }
}
