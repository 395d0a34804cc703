/*
 * Turns one job session object from the REST payload into a record keyed by the object and its
 * session. Parse checks the token, picks the parser for the API version and wraps any failure in
 * ObjectParseException. ParseV7 rejects a blank id, converts the type and status enums and derives
 * the object key through GenerateObjectUid. The session passed in supplies the creation time and
 * parent key.
 */
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Rest.OpenApiV7;
using MelneRio.Collector.Vbm.Util;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmJobSessionObject : Record
{
    public const string CollectionName = "CollectionJobSessionObject";
    public static readonly Guid ClassId = Guid.Parse("F6F66521-BF5B-4061-AA99-B3B5DE77B4C5");

    /// <summary>
    /// Built once on first use, at the latest when the constructor reads ClassInfo, so every
    /// instance shares one ClassInfo.
    /// </summary>
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() =>
    {
        return new ClassInfo(
            classId: ClassId,
            recordType: "JobSessionObject",
            recordClrType: typeof(VbmJobSessionObject));
    });

    public static ClassInfo ClassInfo
    {
        get
        {
            return LazyClassInfo.Value;
        }
    }

    public VbmJobSessionObject() : base(ClassInfo)
    {
    }

    /// <summary>
    /// ObjectId and SessionId together form the key, so the same object can appear once per
    /// session.
    /// </summary>
    [RecordKey]
    public Guid ObjectId { get; set; }

    [RecordKey]
    public Guid SessionId { get; set; }

    [RecordField]
    public VbmJobSessionObjectType ObjectType { get; set; }

    [RecordField]
    public VbmJobSessionObjectStatus ObjectStatus { get; set; }

    [RecordField]
    public DateTime CreationTime { get; set; }

    internal static VbmJobSessionObject Parse(int apiVersion, Newtonsoft.Json.Linq.JToken src, VbmJobSession session)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src, nameof(src));

            // Versions 7 and 8 share the V7 parser. Any other version throws, and so do a null
            // token and a failed JObject cast. The catch below wraps all of these.
            switch (apiVersion)
            {
                case RestClient.ApiVersionV7:
                case RestClient.ApiVersionV8:
                    return ParseV7((Newtonsoft.Json.Linq.JObject)src, session);
                default:
                    throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty);
            }
        }
        catch (Exception e)
        {
            throw new ObjectParseException(e);
        }
    }

    internal static Guid GenerateObjectUid(VbmJobSessionObjectType type, string id)
    {
        // Computer ids are used as they are and must already be GUID text, or Guid.Parse throws.
        // Groups, users and sites instead get a key derived from their class id and the source id.
        if (type == VbmJobSessionObjectType.Computer)
        {
            return Guid.Parse(id);
        }

        var namespaceGuid = type switch
        {
            VbmJobSessionObjectType.Group => VbmGroup.ClassId,
            VbmJobSessionObjectType.User => VbmUser.ClassId,
            VbmJobSessionObjectType.Site => VbmSite.ClassId,
            _ => throw new ArgumentOutOfRangeException(nameof(type), type, "Invalid job session object type"),
        };

        return UidGenerator.Generate(namespaceGuid, id);
    }

    internal static VbmJobSessionObject ParseV7(Newtonsoft.Json.Linq.JObject src, VbmJobSession session)
    {
        var rng = src.ToObject<RESTJobSessionObject>() ??
            throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        if (string.IsNullOrWhiteSpace(rng.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        var type = EnumConverter.Convert(rng.Type);
        var uid = GenerateObjectUid(type, rng.Id);

        // CreationTime comes from the session rather than from the entry, and ParentKey links the
        // record to the session's key.
        return new VbmJobSessionObject()
        {
            ObjectId = uid,
            SessionId = session.Id,
            ObjectType = type,
            ObjectStatus = EnumConverter.Convert(rng.Status),
            CreationTime = session.CreationTime,
            ParentKey = session.Key.Uid,
        };
    }
}
