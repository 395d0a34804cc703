/*
 * Turns one user entry of a restore point from the REST API into a Record keyed by the user id
 * together with the restore point id. Parse dispatches on API version 7 or 8 and rethrows any
 * failure as ObjectParseException. Version 7 supplies backup flags, email and archive name
 * directly; version 8 supplies lists of mailboxes, OneDrives and sites, and the parser derives the
 * same fields from them. The key comes from UidGenerator with VbmUser.ClassId, and OrganizationId
 * and ParentKey come from the restore point.
 */
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Util;
using CylenoEnums = MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmRestorePointUser : Record
{
    public const string CollectionName = "CollectionRestorePointUsers";

    public static readonly Guid ClassId = Guid.Parse("B25994E5-E0BE-4EEC-91EF-18C2056FBFA1");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new(
        () => new ClassInfo(ClassId, "RestorePointUser", typeof(VbmRestorePointUser)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmRestorePointUser() : base(ClassInfo) { }

    [RecordKey]
    public Guid Id { get; set; }

    [RecordKey]
    public Guid RestorePointId { get; set; }

    [RecordField]
    public string? AccountId { get; set; }

    [RecordField]
    public Guid OrganizationId { get; set; }

    /// <summary>
    /// Filled through the EnumConverter of the API version that was parsed, which maps that
    /// version's account type onto the shared enum.
    /// </summary>
    [RecordField]
    public CylenoEnums.VbmUserAccountType AccountType { get; set; }

    [RecordField]
    public string? DisplayName { get; set; }

    [RecordField]
    public string? Email { get; set; }

    [RecordField]
    public string? ArchiveName { get; set; }

    [RecordField]
    public bool IsMailboxBackedUp { get; set; }

    [RecordField]
    public bool IsOneDriveBackedUp { get; set; }

    [RecordField]
    public bool IsArchiveBackedUp { get; set; }

    [RecordField]
    public bool IsPersonalSiteBackedUp { get; set; }

    internal static VbmRestorePointUser Parse(int apiVersion, JToken src, VbmRestorePoint restorePoint)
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

    internal static VbmRestorePointUser ParseV7(JObject src, VbmRestorePoint restorePoint)
    {
        var responseItem = src.ToObject<OpenApiV7.RESTRestorePointUser>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // A blank id is rejected before UidGenerator is called; the same check guards version 8.
        if (string.IsNullOrWhiteSpace(responseItem.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // Version 7 reports each backup flag itself, so they are copied one to one.
        return new VbmRestorePointUser
        {
            Id = UidGenerator.Generate(VbmUser.ClassId, responseItem.Id),
            RestorePointId = restorePoint.Id,
            AccountId = responseItem.AccountId,
            OrganizationId = restorePoint.OrganizationId,
            AccountType = OpenApiV7.EnumConverter.Convert(responseItem.AccountType),
            DisplayName = responseItem.DisplayName,
            Email = responseItem.Email,
            ArchiveName = responseItem.ArchiveName,
            IsMailboxBackedUp = responseItem.IsMailboxBackedUp,
            IsOneDriveBackedUp = responseItem.IsOneDriveBackedUp,
            IsArchiveBackedUp = responseItem.IsArchiveBackedUp,
            IsPersonalSiteBackedUp = responseItem.IsPersonalSiteBackedUp,
            ParentKey = restorePoint.Key.Uid
        };
    }

    internal static VbmRestorePointUser ParseV8(JObject src, VbmRestorePoint restorePoint)
    {
        var responseItem = src.ToObject<OpenApiV8.RESTProtectedUser>()
                           ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        if (string.IsNullOrWhiteSpace(responseItem.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // The primary mailbox is the first one not marked as archive; IsArchive is a plain bool
        // here, so this is the same as !IsArchive.
        var mailbox = responseItem.Mailboxes.FirstOrDefault(x => x.IsArchive == false);
        // For mailboxes [archive A, primary P], mailbox is P and archiveMailbox is A; with only A,
        // mailbox is null, so Email is null and IsMailboxBackedUp is false.
        var archiveMailbox = responseItem.Mailboxes.FirstOrDefault(x => x.IsArchive);

        // AccountId is not set for version 8, so it stays null, and the OneDrive and personal site
        // flags are true when the matching list has at least one entry.
        return new VbmRestorePointUser
        {
            Id = UidGenerator.Generate(VbmUser.ClassId, responseItem.Id),
            RestorePointId = restorePoint.Id,
            OrganizationId = restorePoint.OrganizationId,
            AccountType = OpenApiV8.EnumConverter.Convert(responseItem.AccountType),
            DisplayName = responseItem.DisplayName,
            Email = mailbox?.Email,
            ArchiveName = archiveMailbox?.DisplayName,
            IsMailboxBackedUp = mailbox != null,
            IsOneDriveBackedUp = responseItem.OneDrives.Count > 0,
            IsArchiveBackedUp = archiveMailbox != null,
            IsPersonalSiteBackedUp = responseItem.Sites.Count > 0,
            ParentKey = restorePoint.Key.Uid
        };
    }
}
