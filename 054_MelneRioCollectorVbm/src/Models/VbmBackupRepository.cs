/*
 * Maps a backup repository, as returned by two versions of a REST schema, into one flat Record
 * with a fixed class id and collection name. ParseV7 looks up the object storage type by id in a
 * dictionary of object storage repositories the caller has already parsed, so those must be parsed
 * first. ParseV8 instead parses the nested "objectStorage" JSON itself and returns that record
 * next to the repository. Both versions convert enums with their own converter, turn time-of-day
 * strings into whole seconds, and wrap any failure in ObjectParseException.
 */
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Rest.OpenApiV7;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmBackupRepository : Record
{
    public const string CollectionName = "CollectionBackupRepositories";

    public static readonly Guid ClassId = Guid.Parse("AC0CBCA6-199C-4354-A282-6E9F6B5639F4");

    /// <summary>
    /// The static lambda captures nothing, and Lazy builds the shared ClassInfo once, on first
    /// access.
    /// </summary>
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(static () => new(ClassId, "BackupRepository", typeof(VbmBackupRepository)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    /// <summary>
    /// Every instance is constructed with the same shared ClassInfo.
    /// </summary>
    public VbmBackupRepository() : base(ClassInfo)
    {
    }

    /// <summary>
    /// Both parsers throw when the source has no id instead of defaulting this key.
    /// </summary>
    [RecordKey]
    public Guid Id { get; set; }

    [RecordField]
    public string? Name { get; set; }

    [RecordField]
    public string? Description { get; set; }

    [RecordField]
    public string? Path { get; set; }

    [RecordField]
    public VbmBackupRepositoryRetentionType? RetentionType { get; set; }

    [RecordField]
    public VbmBackupRepositoryRetentionPeriodType? RetentionPeriodType { get; set; }

    [RecordField]
    public int? DailyRetentionPeriod { get; set; }

    [RecordField]
    public int? MonthlyRetentionPeriod { get; set; }

    [RecordField]
    public VbmBackupRepositoryYearlyRetentionPeriod? YearlyRetentionPeriod { get; set; }

    [RecordField]
    public VbmBackupRepositoryRetentionFrequencyType? RetentionFrequencyType { get; set; }

    /// <summary>
    /// Seconds since midnight, with any fractional part truncated by the parsers; for example
    /// "02:30:00" gives 9000.
    /// </summary>
    [RecordField]
    public int? DailyTime { get; set; }

    [RecordField]
    public VbmBackupRepositoryDailyType? DailyType { get; set; }

    [RecordField]
    public int? MonthlyTime { get; set; }

    [RecordField]
    public VbmBackupRepositoryMonthlyDayNumber? MonthlyDayNumber { get; set; }

    [RecordField]
    public VbmBackupRepositoryDayOfWeek? MonthlyDayOfWeek { get; set; }

    [RecordField]
    public bool IsOutOfSync { get; set; }

    [RecordField]
    public long? CapacityBytes { get; set; }

    [RecordField]
    public long? FreeSpaceBytes { get; set; }
    
    /// <summary>
    /// Only ParseV8 sets ProxyPoolId.
    /// </summary>
    [RecordField]
    public Guid? ProxyId { get; set; }

    [RecordField]
    public Guid? ProxyPoolId { get; set; }

    [RecordField]
    public Guid? ObjectStorageId { get; set; }

    /// <summary>
    /// The REST repository object does not supply this type: it comes from the matching object
    /// storage record in either parser.
    /// </summary>
    [RecordField]
    public VbmObjectStorageRepositoryType? ObjectStorageType { get; set; }

    /// <summary>
    /// Only ParseV7 fills ObjectStorageCachePath, and ParseV8 leaves it null.
    /// </summary>
    [RecordField]
    public string? ObjectStorageCachePath { get; set; }

    [RecordField]
    public bool? ObjectStorageEncryptionEnabled { get; set; }

    [RecordField]
    public Guid? EncryptionKeyId { get; set; }

    [RecordField]
    public bool? IsLongTerm { get; set; }
    
    /// <summary>
    /// The objectRepositories dictionary is used only to resolve ObjectStorageType from
    /// ObjectStorageId.
    /// </summary>
    internal static VbmBackupRepository ParseV7(
        JToken src,
        IReadOnlyDictionary<Guid, VbmObjectStorageRepository> objectRepositories)
    {
        try
        {
            // These checks sit inside the try, so a null argument also reaches the caller as
            // ObjectParseException.
            ArgumentNullException.ThrowIfNull(src);
            ArgumentNullException.ThrowIfNull(objectRepositories);

            // A null deserialization result is treated as a parse failure rather than producing an
            // empty record.
            var input = src.ToObject<RESTBackupRepository>()
                        ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to parse object");

            VbmObjectStorageRepository? objectRepo = null;
            if (input.ObjectStorageId.HasValue)
            {
                // When the id is not in the dictionary, objectRepo stays null, so ObjectStorageId
                // is still copied but ObjectStorageType ends up null.
                objectRepositories.TryGetValue(input.ObjectStorageId.Value, out objectRepo);
            }

            // Nullable enums map to null when absent, otherwise through the V7 converter. A
            // malformed time string makes TimeSpan.Parse throw, and the whole record is then
            // rejected.
            return new VbmBackupRepository
            {
                Id = input.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id"),
                Name = input.Name,
                Description = input.Description,
                Path = input.Path,
                RetentionType = input.RetentionType == null ? null : EnumConverter.Convert(input.RetentionType.Value),
                RetentionPeriodType = input.RetentionPeriodType == null ? null : EnumConverter.Convert(input.RetentionPeriodType.Value),
                DailyRetentionPeriod = input.DailyRetentionPeriod,
                MonthlyRetentionPeriod = input.MonthlyRetentionPeriod,
                YearlyRetentionPeriod = input.YearlyRetentionPeriod == null ? null : EnumConverter.Convert(input.YearlyRetentionPeriod.Value),
                RetentionFrequencyType = input.RetentionFrequencyType == null ? null : EnumConverter.Convert(input.RetentionFrequencyType.Value),
                DailyTime = string.IsNullOrEmpty(input.DailyTime) ? null : (int)TimeSpan.Parse(input.DailyTime).TotalSeconds,
                DailyType = input.DailyType == null ? null : EnumConverter.Convert(input.DailyType.Value),
                MonthlyTime = string.IsNullOrEmpty(input.MonthlyTime) ? null : (int)TimeSpan.Parse(input.MonthlyTime).TotalSeconds,
                MonthlyDayNumber = input.MonthlyDaynumber == null ? null : EnumConverter.Convert(input.MonthlyDaynumber.Value),
                MonthlyDayOfWeek = input.MonthlyDayofweek == null ? null : EnumConverter.Convert(input.MonthlyDayofweek.Value),
                IsOutOfSync = input.IsOutOfSync,
                CapacityBytes = input.CapacityBytes,
                FreeSpaceBytes = input.FreeSpaceBytes,
                ProxyId = input.ProxyId,
                ObjectStorageId = input.ObjectStorageId,
                ObjectStorageType = objectRepo?.Type,
                ObjectStorageCachePath = input.ObjectStorageCachePath,
                ObjectStorageEncryptionEnabled = input.ObjectStorageEncryptionEnabled,
                EncryptionKeyId = input.EncryptionKeyId,
                IsLongTerm = input.IsLongTerm
            };
        }
        catch (Exception e)
        {
            // Any exception, including the id and deserialization checks above, is wrapped so
            // callers catch a single exception type.
            throw new ObjectParseException(e);
        }
    }

    /// <summary>
    /// Returns the nested object storage repository as well, so the caller can collect it; it is
    /// null when the payload has none.
    /// </summary>
    internal static (VbmBackupRepository repo, VbmObjectStorageRepository? objectRepo) ParseV8(JToken src)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            // Uses the V8 schema model and, in the initializer below, the V8 enum converter.
            var input = src.ToObject<Rest.OpenApiV8.RESTBackupRepository>()
                        ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to parse object");

            // V8 time strings may end in 'Z', which TimeSpan.Parse does not accept, so it is
            // trimmed first; "02:30:00Z" becomes "02:30:00", which is 9000 seconds.
            // ObjectStorageId and ObjectStorageType are left unset here and filled in after the
            // nested object is parsed.
            var repo = new VbmBackupRepository
            {
                Id = input.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id"),
                Name = input.Name,
                Description = input.Description,
                Path = input.Path,
                RetentionType = input.RetentionType == null ? null : Rest.OpenApiV8.EnumConverter.Convert(input.RetentionType.Value),
                RetentionPeriodType = input.RetentionPeriodType == null ? null : Rest.OpenApiV8.EnumConverter.Convert(input.RetentionPeriodType.Value),
                DailyRetentionPeriod = input.DailyRetentionPeriod,
                MonthlyRetentionPeriod = input.MonthlyRetentionPeriod,
                YearlyRetentionPeriod = input.YearlyRetentionPeriod == null ? null : Rest.OpenApiV8.EnumConverter.Convert(input.YearlyRetentionPeriod.Value),
                RetentionFrequencyType = input.RetentionFrequencyType == null ? null : Rest.OpenApiV8.EnumConverter.Convert(input.RetentionFrequencyType.Value),
                DailyTime = string.IsNullOrEmpty(input.DailyTime) ? null : (int)TimeSpan.Parse(input.DailyTime.TrimEnd('Z')).TotalSeconds,
                DailyType = input.DailyType == null ? null : Rest.OpenApiV8.EnumConverter.Convert(input.DailyType.Value),
                MonthlyTime = string.IsNullOrEmpty(input.MonthlyTime) ? null : (int)TimeSpan.Parse(input.MonthlyTime.TrimEnd('Z')).TotalSeconds,
                MonthlyDayNumber = input.MonthlyDaynumber == null ? null : Rest.OpenApiV8.EnumConverter.Convert(input.MonthlyDaynumber.Value),
                MonthlyDayOfWeek = input.MonthlyDayofweek == null ? null : Rest.OpenApiV8.EnumConverter.Convert(input.MonthlyDayofweek.Value),
                IsOutOfSync = input.IsOutOfSync,
                CapacityBytes = input.CapacityBytes,
                FreeSpaceBytes = input.FreeSpaceBytes,
                ProxyId = input.ProxyId,
                ProxyPoolId = input.ProxyPoolId,
                ObjectStorageCachePath = null, // not supported in v8
                ObjectStorageEncryptionEnabled = input.ObjectStorageEncryptionEnabled,
                EncryptionKeyId = input.EncryptionKeyId,
                IsLongTerm = input.IsLongTerm
            };

            // The nested value is parsed only when it is a JSON object; a missing key or any other
            // token kind gives null. The parser also receives the repository just built.
            var objectRepo = src["objectStorage"] as JObject is { } jsonObj
                ? VbmObjectStorageRepository.ParseV8(jsonObj, repo)
                : null;

            if (objectRepo != null)
            {
                // Both storage fields come from the parsed nested record, so without that object
                // they stay null.
                repo.ObjectStorageId = objectRepo.Id;
                repo.ObjectStorageType = objectRepo.Type;
            }

            return (repo, objectRepo);
        }
        catch (Exception e)
        {
            // Failures from the nested parse are also wrapped here, so one bad object storage
            // entry rejects the whole repository.
            throw new ObjectParseException(e);
        }
    }
}
