/*
 * Turns one team entry of a restore point from the REST API into a Record keyed by the team id and
 * the restore point id. Parse dispatches on API version 7 or 8 and wraps every failure in
 * ObjectParseException. Unlike the group, site and user parsers, this one uses the Guid id from
 * the API as the key directly instead of generating one with UidGenerator.
 */
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.Models;

public class VbmRestorePointTeam : Record
{
    public const string CollectionName = "CollectionRestorePointTeams";

    public static readonly Guid ClassId = Guid.Parse("6799E7C8-2DE8-4A72-BB84-015B3744F524");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new(
        () => new ClassInfo(ClassId, "RestorePointTeam", typeof(VbmRestorePointTeam)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmRestorePointTeam() : base(ClassInfo) { }

    [RecordKey]
    public Guid Id { get; set; }

    [RecordKey]
    public Guid RestorePointId { get; set; }

    [RecordField]
    public string DisplayName { get; set; } = null!;

    [RecordField]
    public string? Description { get; set; }

    internal static VbmRestorePointTeam Parse(int apiVersion, JToken src, VbmRestorePoint restorePoint)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            // Any version other than 7 or 8 throws here and leaves the method as
            // ObjectParseException.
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

    internal static VbmRestorePointTeam ParseV7(JObject src, VbmRestorePoint restorePoint)
    {
        var responseItem = src.ToObject<OpenApiV7.RESTRestorePointTeam>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // The version 7 id is a nullable Guid; a missing id is rejected so that .Value below
        // cannot throw.
        if (responseItem.Id == null)
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        return new VbmRestorePointTeam
        {
            Id = responseItem.Id.Value,
            RestorePointId = restorePoint.Id,
            DisplayName = responseItem.DisplayName,
            Description = responseItem.Description,
            ParentKey = restorePoint.Key.Uid
        };
    }

    /// <summary>
    /// The version 8 Id is assigned as is, with no nullable unwrap, so this parser has no id check.
    /// </summary>
    internal static VbmRestorePointTeam ParseV8(JObject src, VbmRestorePoint restorePoint)
    {
        var responseItem = src.ToObject<OpenApiV8.RESTProtectedTeam>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // ParentKey ties the team record to its restore point, the same way as in the version 7
        // parser.
        return new VbmRestorePointTeam
        {
            Id = responseItem.Id,
            RestorePointId = restorePoint.Id,
            DisplayName = responseItem.DisplayName,
            Description = responseItem.Description,
            ParentKey = restorePoint.Key.Uid
        };
    }
}
