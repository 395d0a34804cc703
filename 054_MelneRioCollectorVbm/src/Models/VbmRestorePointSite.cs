/*
 * Turns one site entry of a restore point from the REST API into a Record that is keyed by the
 * site id together with the restore point id. Parse dispatches on API version 7 or 8, and any
 * error, such as an unknown version, a token that is not an object or a blank id, comes out as
 * ObjectParseException. Both parsers build the key with UidGenerator from VbmSite.ClassId and set
 * ParentKey to the restore point's Key.Uid.
 */
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Util;

namespace MelneRio.Collector.Vbm.Models;

public class VbmRestorePointSite : Record
{
    public const string CollectionName = "CollectionRestorePointSites";

    public static readonly Guid ClassId = Guid.Parse("B551EA18-1AA9-45D6-A9B7-D493B4D1DB99");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new(
        () => new ClassInfo(ClassId, "RestorePointSite", typeof(VbmRestorePointSite)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmRestorePointSite() : base(ClassInfo) { }

    [RecordKey]
    public Guid Id { get; set; }

    [RecordKey]
    public Guid RestorePointId { get; set; }

    [RecordField]
    public string Name { get; set; } = null!;

    [RecordField]
    public string? Url { get; set; }

    /// <summary>
    /// The try block covers the null check and the version switch, so even a null src reaches
    /// callers as ObjectParseException.
    /// </summary>
    internal static VbmRestorePointSite Parse(int apiVersion, JToken src, VbmRestorePoint restorePoint)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            return apiVersion switch
            {
                7 => ParseV7((JObject)src, restorePoint),
                8 => ParseV8((JObject)src, restorePoint),
                _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty)
            };
        }
        catch (Exception e)
        {
            throw new ObjectParseException(e);
        }
    }

    internal static VbmRestorePointSite ParseV7(JObject src, VbmRestorePoint restorePoint)
    {
        var responseItem = src.ToObject<OpenApiV7.RESTRestorePointSite>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Version 7 carries the site's id in SiteId, so that field is both checked here and used
        // for the key.
        if (string.IsNullOrWhiteSpace(responseItem.SiteId))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // Name and Url are copied unchecked; only the id has to be present.
        return new VbmRestorePointSite
        {
            Id = UidGenerator.Generate(VbmSite.ClassId, responseItem.SiteId),
            RestorePointId = restorePoint.Id,
            Name = responseItem.Name,
            Url = responseItem.Url,
            ParentKey = restorePoint.Key.Uid
        };
    }

    internal static VbmRestorePointSite ParseV8(JObject src, VbmRestorePoint restorePoint)
    {
        var responseItem = src.ToObject<OpenApiV8.RESTProtectedSite>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Version 8 uses Id instead of SiteId, which gives the same kind of key as version 7.
        if (string.IsNullOrWhiteSpace(responseItem.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // Name is taken from DisplayName because the version 8 type exposes the name under that
        // property.
        return new VbmRestorePointSite
        {
            Id = UidGenerator.Generate(VbmSite.ClassId, responseItem.Id),
            RestorePointId = restorePoint.Id,
            Name = responseItem.DisplayName,
            Url = responseItem.Url,
            ParentKey = restorePoint.Key.Uid
        };
    }
}
