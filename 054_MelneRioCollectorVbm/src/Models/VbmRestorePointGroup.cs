/*
 * Turns one group entry of a restore point from the REST API into a Record that links back to that
 * restore point. Parse picks a parser for API version 7 or 8 and wraps any failure, including an
 * unknown version or a token that is not an object, in ObjectParseException. Each parser
 * deserializes into that version's OpenApi type, rejects a blank id, and copies the restore
 * point's Id, OrganizationId and Key.Uid onto the record.
 */
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Util;

namespace MelneRio.Collector.Vbm.Models;

public class VbmRestorePointGroup : Record
{
    public const string CollectionName = "CollectionRestorePointGroups";

    public static readonly Guid ClassId = Guid.Parse("C477B136-BDC5-4F5C-89F2-6C79C778520D");

    /// <summary>
    /// ClassInfo is built once, on first access, and then shared by every instance through the base
    /// constructor.
    /// </summary>
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(
        () => new ClassInfo(ClassId, "RestorePointGroup", typeof(VbmRestorePointGroup)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmRestorePointGroup() : base(ClassInfo) { }

    /// <summary>
    /// Both this property and RestorePointId carry RecordKey, so the key pairs the group id with
    /// the restore point id.
    /// </summary>
    [RecordKey]
    public Guid Id { get; set; }

    [RecordKey]
    public Guid RestorePointId { get; set; }

    [RecordField]
    public string? AccountId { get; set; }

    [RecordField]
    public Guid OrganizationId { get; set; }

    [RecordField]
    public string DisplayName { get; set; } = null!;

    [RecordField]
    public string? Email { get; set; }

    [RecordField]
    public bool IsMailboxBackedUp { get; set; }

    [RecordField]
    public bool IsSiteBackedUp { get; set; }

    internal static VbmRestorePointGroup Parse(int apiVersion, JToken src, VbmRestorePoint restorePoint)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            // The cast to JObject throws for arrays or plain values; like an unknown version, that
            // is caught below and rethrown as ObjectParseException.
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

    internal static VbmRestorePointGroup ParseV7(JObject src, VbmRestorePoint restorePoint)
    {
        var responseItem = src.ToObject<OpenApiV7.RESTRestorePointGroup>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // IsNullOrWhiteSpace rejects null, empty and blank ids before they reach UidGenerator.
        if (string.IsNullOrWhiteSpace(responseItem.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // The Guid is generated from VbmGroup.ClassId and the API's string id, not from this
        // type's ClassId.
        return new VbmRestorePointGroup
        {
            Id = UidGenerator.Generate(VbmGroup.ClassId, responseItem.Id),
            RestorePointId = restorePoint.Id,
            AccountId = responseItem.AccountId,
            OrganizationId = restorePoint.OrganizationId,
            DisplayName = responseItem.DisplayName,
            Email = responseItem.Email,
            IsMailboxBackedUp = responseItem.IsMailboxBackedUp,
            IsSiteBackedUp = responseItem.IsSiteBackedUp,
            ParentKey = restorePoint.Key.Uid
        };
    }

    internal static VbmRestorePointGroup ParseV8(JObject src, VbmRestorePoint restorePoint)
    {
        var responseItem = src.ToObject<OpenApiV8.RESTProtectedGroup>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        if (string.IsNullOrWhiteSpace(responseItem.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // The version 8 type has no group flags and no AccountId, so AccountId stays null and the
        // rest come from collections: with two mailboxes and no sites, Email is the first
        // mailbox's address, IsMailboxBackedUp is true and IsSiteBackedUp is false.
        return new VbmRestorePointGroup
        {
            Id = UidGenerator.Generate(VbmGroup.ClassId, responseItem.Id),
            RestorePointId = restorePoint.Id,
            OrganizationId = restorePoint.OrganizationId,
            DisplayName = responseItem.DisplayName,
            Email = responseItem.Mailboxes.FirstOrDefault()?.Email,
            IsMailboxBackedUp = responseItem.Mailboxes.Count > 0,
            IsSiteBackedUp = responseItem.Sites.Count > 0,
            ParentKey = restorePoint.Key.Uid
        };
    }
}
