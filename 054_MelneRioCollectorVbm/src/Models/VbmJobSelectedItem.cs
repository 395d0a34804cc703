/*
 * Turns one selected-item entry from a backup job's REST payload into a flat record tied to that
 * job. Parse checks the input and the API version and sends versions 7 and 8 alike to ParseV7. It
 * wraps every failure in ObjectParseException. ParseV7 reads the shared id and type, builds the
 * record key, then fills only the field group that matches the item type and leaves the other
 * groups null. The job passed in supplies the job id, organization id and parent key, so it must
 * be a parsed VbmJob.
 */
namespace MelneRio.Collector.Vbm.Models;

using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Rest.OpenApiV7;
using MelneRio.Collector.Vbm.Util;
using MelneRio.Enums;

public class VbmJobSelectedItem : Record
{
    public const string CollectionName = "CollectionJobSelectedItem";

    /// <summary>
    /// Built once, on first access, from ClassId through LazyClassInfo; the constructor hands it to
    /// the base Record.
    /// </summary>
    public static new ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmJobSelectedItem() : base(ClassInfo) { }

    /// <summary>
    /// Not the payload id: ParseV7 derives it from ClassId, the job id and RawId.
    /// </summary>
    [CollectorModels.RecordKey]
    public Guid Id { get; set; }

    /// <summary>
    /// The item id string exactly as read from the payload's "id" property; never blank once
    /// parsed.
    /// </summary>
    [RecordField]
    public string? RawId { get; set; }

    [RecordField]
    public Guid JobId { get; set; }

    [RecordField]
    public Guid? OrganizationId { get; set; }
    
    /// <summary>
    /// Decides which of the field groups below ParseV7 fills; each of the others stays null.
    /// </summary>
    [RecordField]
    public VbmJobSelectedItemType Type { get; set; }

    #region VbmGroup
    /// <summary>
    /// Set only when Type is a group; GroupId is generated from VbmGroup.ClassId and the group's
    /// raw id.
    /// </summary>
    [RecordField]
    public Guid? GroupId { get; set; }

    [RecordField]
    public bool? GroupMembers { get; set; }

    [RecordField]
    public bool? GroupMemberMailbox { get; set; }

    [RecordField]
    public bool? GroupMemberArchiveMailbox { get; set; }

    [RecordField]
    public bool? GroupMemberOneDrive { get; set; }

    [RecordField]
    public bool? GroupMemberSite { get; set; }

    [RecordField]
    public bool? GroupMailbox { get; set; }

    [RecordField]
    public bool? GroupSite { get; set; }
    #endregion

    #region VbmUser
    /// <summary>
    /// Set only when Type is a user; UserId is generated from VbmUser.ClassId and the user's raw
    /// id.
    /// </summary>
    [RecordField]
    public Guid? UserId { get; set; }

    [RecordField]
    public bool? UserMailbox { get; set; }

    [RecordField]
    public bool? UserOneDrive { get; set; }

    [RecordField]
    public bool? UserArchiveMailbox { get; set; }

    [RecordField]
    public bool? UserSite { get; set; }
    #endregion

    #region VbmSite
    /// <summary>
    /// Set only when Type is a site; generated from VbmSite.ClassId and the site's raw id.
    /// </summary>
    [RecordField]
    public Guid? SiteId { get; set; }
    #endregion
    
    #region VbmPartialOrganization
    /// <summary>
    /// Set only for a partial organization; these flags carry no id of their own.
    /// </summary>
    [RecordField]
    public bool? OrganizationMailbox { get; set; }

    [RecordField]
    public bool? OrganizationOneDrive { get; set; }

    [RecordField]
    public bool? OrganizationArchiveMailbox { get; set; }

    [RecordField]
    public bool? OrganizationSite { get; set; }

    [RecordField]
    public bool? OrganizationTeams { get; set; }

    [RecordField]
    public bool? OrganizationTeamsChats { get; set; }
    #endregion

    #region VbmTeam
    /// <summary>
    /// Set only for a team; TeamId is copied from the payload as given.
    /// </summary>
    [RecordField]
    public Guid? TeamId { get; set; }

    [RecordField]
    public bool? TeamChats { get; set; }
    #endregion

    /// <summary>
    /// Passed to UidGenerator for every item key, so changing it changes what each Id is built
    /// from.
    /// </summary>
    public static readonly Guid ClassId = Guid.Parse("C7E94993-38A9-489F-B237-373A5426D241");
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new(ClassId, "JobSelectedItem", typeof(VbmJobSelectedItem)));

    [SuppressMessage("ReSharper", "NullableWarningSuppressionIsUsed", Justification = "<Pending>")]
    [SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern", Justification = "<Pending>")]
    internal static VbmJobSelectedItem Parse(int apiVersion, JToken src, VbmJob job)
    {
        // The try covers the null check and the version switch as well, so callers only ever see
        // ObjectParseException.
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            // Versions 7 and 8 both use the V7 layout; any other version throws, and that is
            // wrapped too. The cast throws if src is not an object.
            return apiVersion switch
            {
                7 => ParseV7((JObject)src, job),
                8 => ParseV7((JObject)src, job),
                _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty)
            };
        }
        catch (Exception e)
        {
            throw new ObjectParseException(e);
        }
    }

    [SuppressMessage("ReSharper", "NullableWarningSuppressionIsUsed", Justification = "<Pending>")]
    [SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern", Justification = "<Pending>")]
    internal static VbmJobSelectedItem ParseV7(JObject src, VbmJob job)
    {
        var item = new VbmJobSelectedItem
        {
            JobId = job.Id,
            OrganizationId = job.OrganizationId
        };
        var rawId = src["id"]?.ToString();
        // The type is read and converted before the id is checked. A missing "type" property
        // throws here.
        var type = src["type"]!.ToObject<RESTJobBackupItemType>();
        item.Type = Rest.OpenApiV7.EnumConverter.Convert(type);

        // Null, empty or whitespace ids are rejected, because the key and RawId depend on the id.
        if (string.IsNullOrWhiteSpace(rawId))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        // The job id is part of the input, so the same raw id under two jobs goes into the
        // generator with different inputs.
        item.Id = UidGenerator.Generate(ClassId, job.Id, rawId);
        item.RawId = rawId;
        // Links the record to its owning job through the job's key uid.
        item.ParentKey = job.Key.Uid;

        switch (type)
        {
            case RESTJobBackupItemType.Group:
                {
                    // The whole source object is deserialized again as the group shape; a blank
                    // nested group id is rejected before it is used.
                    var content = src.ToObject<RESTJobGroupItem>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                    if (string.IsNullOrWhiteSpace(content.Group.Id))
                    {
                        throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid group id");
                    }

                    item.GroupId = UidGenerator.Generate(VbmGroup.ClassId, content.Group.Id);
                    item.GroupMembers = content.Members;
                    item.GroupMemberMailbox = content.MemberMailbox;
                    item.GroupMemberArchiveMailbox = content.MemberArchiveMailbox;
                    item.GroupMemberOneDrive = content.MemberOnedrive;
                    item.GroupMemberSite = content.MemberSite;
                    item.GroupMailbox = content.Mailbox;
                    item.GroupSite = content.GroupSite;
                    break;
                }

            case RESTJobBackupItemType.User:
                {
                    // Same pattern as the group case: deserialize as the user shape, reject a
                    // blank user id, then copy the four flags.
                    var content = src.ToObject<RESTJobUserItem>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                    if (string.IsNullOrWhiteSpace(content.User.Id))
                    {
                        throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid user id");
                    }

                    item.UserId = UidGenerator.Generate(VbmUser.ClassId, content.User.Id);
                    item.UserMailbox = content.Mailbox;
                    item.UserOneDrive = content.OneDrive;
                    item.UserArchiveMailbox = content.ArchiveMailbox;
                    item.UserSite = content.PersonalSite;
                    break;
                }

            case RESTJobBackupItemType.Site:
                {
                    // Only the site reference is kept; a blank site id is rejected.
                    var content = src.ToObject<RESTJobSiteItem>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                    if (string.IsNullOrWhiteSpace(content.Site.Id))
                    {
                        throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid site id");
                    }

                    item.SiteId = UidGenerator.Generate(VbmSite.ClassId, content.Site.Id);
                    break;
                }

            case RESTJobBackupItemType.PartialOrganization:
                {
                    // No id check here; only the six organization flags are copied.
                    var content = src.ToObject<RESTJobOrganizationItem>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                    item.OrganizationMailbox = content.Mailbox;
                    item.OrganizationOneDrive = content.OneDrive;
                    item.OrganizationArchiveMailbox = content.ArchiveMailbox;
                    item.OrganizationSite = content.Sites;
                    item.OrganizationTeams = content.Teams;
                    item.OrganizationTeamsChats = content.TeamsChats;
                    break;
                }

            case RESTJobBackupItemType.Team:
                {
                    // No blank check, and the team id is not passed through UidGenerator.
                    var content = src.ToObject<RESTJobTeamItem>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                    item.TeamId = content.Team.Id;
                    item.TeamChats = content.TeamsChats;
                    break;
                }

            // These types are accepted but add nothing beyond the shared fields set above.
            case RESTJobBackupItemType.PersonalSites:
            case RESTJobBackupItemType.OneDriveFolders:
                break;
            
            // Any other type value throws, and Parse wraps that in ObjectParseException.
            default:
                throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid job selected item type");
        }

        return item;
    }
}
