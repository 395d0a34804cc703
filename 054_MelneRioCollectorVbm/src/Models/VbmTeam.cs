/*
 * Turns team JSON from the REST API into records that belong to one organization. Unlike sites and
 * users, the team Id is the Guid from the payload itself and is not generated. Parse dispatches to
 * ParseV7 or ParseV8, which map the same fields; only V8 also copies an ETag. Failures are
 * rethrown as ObjectParseException. MakeDeleted builds a deletion marker from a Guid id, while
 * CreateKeyUid takes the id as a string.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.Models;

public class VbmTeam : Record
{
    public const string CollectionName = "CollectionTeams";

    public static readonly Guid ClassId = Guid.Parse("3A4A2ECC-218B-42A9-9EBD-7FC44DA9FD2F");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new Lazy<ClassInfo>(() => new ClassInfo(ClassId, "Team", typeof(VbmTeam)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmTeam() : base(ClassInfo)
    {
    }

    [RecordKey]
    public Guid Id { get; set; }

    [RecordKey]
    public Guid OrganizationId { get; set; }

    [RecordField]
    public string? DisplayName { get; set; }

    [RecordField]
    public string? Description { get; set; }

    [RecordField]
    public string? Mail { get; set; }

    /// <summary>
    /// Passes the raw string id straight to Key.CreateUid with the organization id. Sites and users
    /// first turn their string id into a uid with UidGenerator.
    /// </summary>
    static internal Guid CreateKeyUid(Guid organizationId, string id)
    {
        return Key.CreateUid(id, organizationId);
    }

    /// <summary>
    /// Deletion marker carrying only the two key fields, SourceIsDeleted set to true and the ETag.
    /// The other fields and ParentKey are left unset.
    /// </summary>
    static internal VbmTeam MakeDeleted(Guid id, Guid organizationId, long eTag)
    {
        return new VbmTeam()
        {
            Id = id,
            OrganizationId = organizationId,
            SourceIsDeleted = true,
            ETag = eTag
        };
    }

    static internal VbmTeam Parse(int apiVersion, JToken src, Guid organizationId)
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
            // Wraps every failure, including an unsupported version or a null token, in
            // ObjectParseException.
            throw new ObjectParseException(ex);
        }
    }

    /// <summary>
    /// The team Id is used as given. There is no blank-id check here like the one in sites and
    /// users, because the id is already a Guid.
    /// </summary>
    static internal VbmTeam ParseV7(JObject src, Guid organizationId)
    {
        var team = src.ToObject<OpenApiV7.RESTTeam>()
                   ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        return new VbmTeam()
        {
            Id = team.Id,
            OrganizationId = organizationId,
            DisplayName = team.DisplayName,
            Description = team.Description,
            Mail = team.Mail,
            ParentKey = organizationId,
        };
    }

    /// <summary>
    /// Identical to ParseV7 except that ETag is copied from the V8 model.
    /// </summary>
    static internal VbmTeam ParseV8(JObject src, Guid organizationId)
    {
        var team = src.ToObject<OpenApiV8.RESTTeam>()
                   ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        return new VbmTeam()
        {
            Id = team.Id,
            OrganizationId = organizationId,
            DisplayName = team.DisplayName,
            Description = team.Description,
            Mail = team.Mail,
            ParentKey = organizationId,
            ETag = team.ETag
        };
    }
}
