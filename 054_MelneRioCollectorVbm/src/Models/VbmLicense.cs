/*
 * Maps the license the REST API returns for one host into a record keyed by that host id. Parse
 * checks the token, sends API versions 7 and 8 to ParseV7 and wraps any failure in
 * ObjectParseException. ParseV7 deserializes the payload and copies its fields, converting the
 * status and type enums and the dates.
 */
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Rest.OpenApiV7;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmLicense : Record
{
    public const string CollectionName = "CollectionLicenses";
    public static readonly Guid ClassId = Guid.Parse("68536845-E033-4FC4-830E-40927693B505");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() =>
    {
        return new ClassInfo(
            classId: ClassId,
            recordType: "License",
            recordClrType: typeof(VbmLicense));
    });

    public static ClassInfo ClassInfo
    {
        get
        {
            return LazyClassInfo.Value;
        }
    }

    public VbmLicense() : base(ClassInfo)
    {
    }

    /// <summary>
    /// HostId is the only key, so each host holds a single license record.
    /// </summary>
    [RecordKey]
    public Guid HostId { get; set; }

    [RecordField]
    public Guid? LicenseId { get; set; }

    [RecordField]
    public VbmLicenseStatus Status { get; set; }

    [RecordField]
    public DateTime? ExpirationDate { get; set; }

    [RecordField]
    public DateTime? GraceExpirationDate { get; set; }

    [RecordField]
    public VbmLicenseType Type { get; set; }

    [RecordField]
    public string LicensedTo { get; set; }

    [RecordField]
    public string Email { get; set; }

    [RecordField]
    public int TotalNumber { get; set; }

    [RecordField]
    public int UsedNumber { get; set; }

    [RecordField]
    public int NewNumber { get; set; }

    [RecordField]
    public string SupportId { get; set; }

    [RecordField]
    public string Package { get; set; }

    internal static VbmLicense Parse(int apiVersion, Newtonsoft.Json.Linq.JToken src, Guid hostId)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src, nameof(src));

            // A token that is not a JObject fails the cast below, and the catch reports that as
            // ObjectParseException too.
            switch (apiVersion)
            {
                case RestClient.ApiVersionV7:
                case RestClient.ApiVersionV8:
                    return ParseV7((Newtonsoft.Json.Linq.JObject)src, hostId);
                default:
                    throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty);
            }
        }
        catch (Exception e)
        {
            throw new ObjectParseException(e);
        }
    }

    internal static VbmLicense ParseV7(Newtonsoft.Json.Linq.JObject src, Guid hostId)
    {
        // A null result from ToObject becomes an exception, which Parse then wraps.
        var rng = src.ToObject<RESTLicense>() ??
            throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Expiry dates stay null when they are missing. Present values are converted to UTC, so
        // 10:00 at +02:00 is stored as 08:00. Unlike the other parsers here, this one checks no
        // field for a blank value before it builds the record.
        return new VbmLicense()
        {
            HostId = hostId,
            Status = EnumConverter.Convert(rng.Status),
            ExpirationDate = rng.LicenseExpires?.UtcDateTime,
            GraceExpirationDate = rng.GracePeriodExpires?.UtcDateTime,
            Type = EnumConverter.Convert(rng.Type),
            TotalNumber = rng.TotalNumber,
            UsedNumber = rng.UsedNumber,
            NewNumber = rng.NewNumber,
            LicenseId = rng.LicenseID,
            LicensedTo = rng.LicensedTo,
            Email = rng.Email,
            SupportId = rng.SupportID,
            Package = rng.Package,
        };
    }
}
