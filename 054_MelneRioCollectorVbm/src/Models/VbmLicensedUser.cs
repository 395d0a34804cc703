/*
 * Builds a licensed user record from one REST API entry. Parse checks the token, sends API
 * versions 7 and 8 to ParseV7 and wraps any failure in ObjectParseException. ParseV7 rejects an
 * entry with a blank id and derives the record key from the user class id and that id.
 */
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Rest.OpenApiV7;
using MelneRio.Collector.Vbm.Util;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmLicensedUser : Record
{
    public const string CollectionName = "CollectionLicensedUsers";
    public static readonly Guid ClassId = Guid.Parse("A0FEE0C8-473D-4542-BCDD-34745DA6EC0C");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() =>
    {
        return new ClassInfo(
            classId: ClassId,
            recordType: "LicensedUser",
            recordClrType: typeof(VbmLicensedUser));
    });

    public static ClassInfo ClassInfo
    {
        get
        {
            return LazyClassInfo.Value;
        }
    }

    public VbmLicensedUser() : base(ClassInfo)
    {
    }

    /// <summary>
    /// Derived from VbmUser.ClassId and the source id. GenerateObjectUid uses the same inputs for a
    /// user session object, so both records compute the user key from the same values.
    /// </summary>
    [RecordKey]
    public Guid Id { get; set; }

    [RecordField]
    public string Name { get; set; }

    [RecordField]
    public bool IsBackedUp { get; set; }

    /// <summary>
    /// Not nullable; holds the source backup date converted to UTC.
    /// </summary>
    [RecordField]
    public DateTime LastBackupDate { get; set; }

    [RecordField]
    public VbmLicensedUserState LicenseState { get; set; }

    /// <summary>
    /// Parsed as a nullable Guid, while BackedUpOrganizationId keeps the raw string from the
    /// source.
    /// </summary>
    [RecordField]
    public Guid? OrganizationId { get; set; }

    [RecordField]
    public string OrganizationName { get; set; }

    [RecordField]
    public string BackedUpOrganizationId { get; set; }

    internal static VbmLicensedUser Parse(int apiVersion, Newtonsoft.Json.Linq.JToken src)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src, nameof(src));

            switch (apiVersion)
            {
                case RestClient.ApiVersionV7:
                case RestClient.ApiVersionV8:
                    // A token that is not a JObject fails this cast, and the catch reports that as
                    // ObjectParseException.
                    return ParseV7((Newtonsoft.Json.Linq.JObject)src);
                default:
                    throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty);
            }
        }
        catch (Exception e)
        {
            throw new ObjectParseException(e);
        }
    }

    internal static VbmLicensedUser ParseV7(Newtonsoft.Json.Linq.JObject src)
    {
        var rng = src.ToObject<RESTLicensedUser>() ??
            throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // A blank id is rejected here because it is the only input to the record key besides the
        // class id.
        if (string.IsNullOrWhiteSpace(rng.Id))
        {
            throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");
        }

        return new VbmLicensedUser
        {
            Id = UidGenerator.Generate(VbmUser.ClassId, rng.Id),
            Name = rng.Name,
            IsBackedUp = rng.IsBackedUp,
            LastBackupDate = rng.LastBackupDate.UtcDateTime,
            LicenseState = EnumConverter.Convert(rng.LicenseState),
            OrganizationId = rng.OrganizationId,
            OrganizationName = rng.OrganizationName,
            BackedUpOrganizationId = rng.BackedUpOrganizationId,
        };
    }
}
