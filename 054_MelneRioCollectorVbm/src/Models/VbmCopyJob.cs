/*
 * Represents a copy job record and converts the REST API's JSON into it. Parse picks ParseV7 or
 * ParseV8 by API version. Each deserializes into that version's RESTCopyJob type and copies the
 * identity and run fields. When a schedule policy is present, it maps the policy's enums through
 * that version's EnumConverter and flattens the daily time and copy window into scalar fields. The
 * two versions use different generated types and converters, and otherwise differ only in how the
 * daily time string is cleaned before parsing.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmCopyJob : Record
{
    public const String CollectionName = "CollectionCopyJobs";
    public static readonly Guid ClassId = Guid.Parse("19AAEBB2-5D09-4F5D-AC6F-AF6F9A1A8B4D");

    /// <summary>
    /// Lazy builds the ClassInfo once, on first access, and every instance shares it through the
    /// constructor's base call.
    /// </summary>
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, "CopyJob", typeof(VbmCopyJob)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmCopyJob() : base(ClassInfo)
    {
    }

    [RecordKey] public Guid Id { get; set; }

    [RecordField] public Guid? BackupJobId { get; set; }

    [RecordField] public Guid? RepositoryId { get; set; }

    [RecordField] public String? Name { get; set; }

    [RecordField] public DateTime? LastRun { get; set; }

    [RecordField] public DateTime? NextRun { get; set; }

    [RecordField] public Boolean? IsEnabled { get; set; }

    [RecordField] public VbmJobStatus? LastStatus { get; set; }

    [RecordField] public VbmCopyJobScheduleType? ScheduleType { get; set; }

    [RecordField] public VbmJobPeriodicInterval? SchedulePeriodicallyEvery { get; set; }

    [RecordField] public VbmJobDailyType? ScheduleDailyType { get; set; }

    [RecordField] public Int32? ScheduleDailyTime { get; set; }

    [RecordField] public Boolean? ScheduleBackupCopyWindowEnabled { get; set; }

    [RecordField] public Boolean[]? ScheduleBackupCopyWindow { get; set; }

    [RecordField] public Int32? ScheduleBackupCopyWindowMinuteOffset { get; set; }

    /// <summary>
    /// Any failure inside is rethrown wrapped in ObjectParseException, so callers catch one
    /// exception type. This covers a null src, a token that is not a JObject (invalid cast), an
    /// unsupported version and a missing id.
    /// </summary>
    internal static VbmCopyJob Parse(Int32 apiVersion, JToken src)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            return apiVersion switch
            {
                7 => ParseV7((JObject)src),
                8 => ParseV8((JObject)src),
                _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, String.Empty)
            };
        }
        catch (Exception ex)
        {
            throw new ObjectParseException(ex);
        }
    }

    internal static VbmCopyJob ParseV7(JObject src)
    {
        // A null deserialization result throws here rather than producing a record with only
        // default fields.
        var jobEntity = src.ToObject<OpenApiV7.RESTCopyJob>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Id is the record key, so a job without one is rejected while every other field may stay
        // null. Run times are converted to UTC DateTime values.
        var job = new VbmCopyJob
        {
            Id = jobEntity.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id"),
            BackupJobId = jobEntity.BackupJobId,
            RepositoryId = jobEntity.RepositoryId,
            Name = jobEntity.Name,
            LastRun = jobEntity.LastRun?.UtcDateTime,
            NextRun = jobEntity.NextRun?.UtcDateTime,
            IsEnabled = jobEntity.IsEnabled,
            LastStatus = jobEntity.LastStatus.HasValue ? OpenApiV7.EnumConverter.Convert(jobEntity.LastStatus.Value) : default(VbmJobStatus?)
        };

        var schedulePolicy = jobEntity.SchedulePolicy;

        // Without a schedule policy all Schedule fields stay null.
        if (schedulePolicy != null)
        {
            job.ScheduleType = schedulePolicy.Type.HasValue ? OpenApiV7.EnumConverter.Convert(schedulePolicy.Type.Value) : default(VbmCopyJobScheduleType?);
            job.SchedulePeriodicallyEvery = schedulePolicy.PeriodicallyEvery.HasValue ? OpenApiV7.EnumConverter.Convert(schedulePolicy.PeriodicallyEvery.Value) : default(VbmJobPeriodicInterval?);
            job.ScheduleDailyType = schedulePolicy.DailyType.HasValue ? OpenApiV7.EnumConverter.Convert(schedulePolicy.DailyType.Value) : default(VbmJobDailyType?);
            // The daily time becomes seconds since midnight: "14:30:00" parses to a TimeSpan of
            // 52200 seconds. Null or empty leaves the field null. A malformed string throws
            // FormatException, which Parse wraps. The Int32 cast drops fractional seconds.
            job.ScheduleDailyTime = !String.IsNullOrEmpty(schedulePolicy.DailyTime) ? (Int32?)TimeSpan.Parse(schedulePolicy.DailyTime).TotalSeconds : null;
            job.ScheduleBackupCopyWindowEnabled = schedulePolicy.BackupCopyWindowEnabled;

            var backupCopyWindow = schedulePolicy.BackupCopyWindowSettings;

            if (backupCopyWindow != null)
            {
                // ToArray copies the window flags into a new array. A missing BackupWindow leaves
                // the array null while the minute offset is still copied.
                job.ScheduleBackupCopyWindow = backupCopyWindow.BackupWindow?.ToArray();
                job.ScheduleBackupCopyWindowMinuteOffset = backupCopyWindow.MinuteOffset;
            }
        }

        return job;
    }

    internal static VbmCopyJob ParseV8(JObject src)
    {
        var jobEntity = src.ToObject<OpenApiV8.RESTCopyJob>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        var job = new VbmCopyJob
        {
            Id = jobEntity.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id"),
            BackupJobId = jobEntity.BackupJobId,
            RepositoryId = jobEntity.RepositoryId,
            Name = jobEntity.Name,
            LastRun = jobEntity.LastRun?.UtcDateTime,
            NextRun = jobEntity.NextRun?.UtcDateTime,
            IsEnabled = jobEntity.IsEnabled,
            LastStatus = jobEntity.LastStatus.HasValue ? OpenApiV8.EnumConverter.Convert(jobEntity.LastStatus.Value) : default(VbmJobStatus?)
        };

        var schedulePolicy = jobEntity.SchedulePolicy;

        if (schedulePolicy != null)
        {
            job.ScheduleType = schedulePolicy.Type.HasValue ? OpenApiV8.EnumConverter.Convert(schedulePolicy.Type.Value) : default(VbmCopyJobScheduleType?);
            job.SchedulePeriodicallyEvery = schedulePolicy.PeriodicallyEvery.HasValue ? OpenApiV8.EnumConverter.Convert(schedulePolicy.PeriodicallyEvery.Value) : default(VbmJobPeriodicInterval?);
            job.ScheduleDailyType = schedulePolicy.DailyType.HasValue ? OpenApiV8.EnumConverter.Convert(schedulePolicy.DailyType.Value) : default(VbmJobDailyType?);
            // A trailing 'Z' is trimmed because TimeSpan.Parse does not accept it, so "14:30:00Z"
            // becomes "14:30:00", which is 52200 seconds.
            job.ScheduleDailyTime = !String.IsNullOrEmpty(schedulePolicy.DailyTime) ? (Int32?)TimeSpan.Parse(schedulePolicy.DailyTime.TrimEnd('Z')).TotalSeconds : null;
            job.ScheduleBackupCopyWindowEnabled = schedulePolicy.BackupCopyWindowEnabled;

            var backupCopyWindow = schedulePolicy.BackupCopyWindowSettings;

            if (backupCopyWindow != null)
            {
                job.ScheduleBackupCopyWindow = backupCopyWindow.BackupWindow?.ToArray();
                job.ScheduleBackupCopyWindowMinuteOffset = backupCopyWindow.MinuteOffset;
            }
        }

        return job;
    }
}
