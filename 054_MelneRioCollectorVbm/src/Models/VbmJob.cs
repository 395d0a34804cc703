/*
 * Turns one job JSON object from the REST API into a flat `VbmJob` record, for API version 7 or 8.
 * `Parse` picks the parser for the version, and any failure along the way comes out as an
 * `ObjectParseException`. Each parser deserializes into its own version's DTO. It requires a job
 * id and an organization id, converts enums through that version's `EnumConverter`, and flattens
 * the optional schedule policy into the `Schedule*` properties. Version 7 takes the organization
 * id from a link href, while version 8 reads it from a field.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Common;
using System.Linq;
using System.Text;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Extensions;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Enums;
using ApiOpenV7 = MelneRio.Collector.Vbm.Rest.OpenApiV7;
using ApiOpenV8 = MelneRio.Collector.Vbm.Rest.OpenApiV8;

namespace MelneRio.Collector.Vbm.Models
{
   /// <summary>
   /// Apart from the key, every record field is nullable, so a value the API leaves out stays null
   /// here instead of taking a default.
   /// </summary>
   public class VbmJob : Record
   {
      public const string CollectionName = "CollectionJobs";
      /// <summary>
      /// Built once, on first access, and shared by every instance; the constructor passes it to
      /// the base class, so creating any job forces its creation.
      /// </summary>
      public static ClassInfo ClassInfo => LazyClassInfo.Value;
      public static readonly Guid ClassId = Guid.Parse("236B6C76-3586-4EA0-91A4-87AAFFAF6D54");

      /// <summary>
      /// `Lazy&lt;T&gt;` uses its default thread-safe mode here, so concurrent first accesses still
      /// produce a single `ClassInfo`.
      /// </summary>
      private static readonly Lazy<ClassInfo> LazyClassInfo = new Lazy<ClassInfo>(() =>
      {
         return new ClassInfo(ClassId, "Job", typeof(VbmJob));
      });

      public VbmJob() : base(ClassInfo)
      {
      }

      [RecordKey]
      public Guid Id { get; set; }

      [RecordField]
      public Guid OrganizationId { get; set; }

      [RecordField]
      public Guid? BackupRepositoryId { get; set; }

      [RecordField]
      public string? Name { get; set; }

      [RecordField]
      public string? Description { get; set; }

      [RecordField]
      public DateTime? LastRun { get; set; }

      [RecordField]
      public DateTime? NextRun { get; set; }

      [RecordField]
      public bool? IsEnabled { get; set; }

      [RecordField]
      public VbmJobBackupType? BackupType { get; set; }

      [RecordField]
      public VbmJobStatus? LastStatus { get; set; }

      [RecordField]
      public bool? ScheduleEnabled { get; set; }

      [RecordField]
      public VbmJobFrequencyType? ScheduleType { get; set; }

      [RecordField]
      public VbmJobDailyType? ScheduleDailyType { get; set; }

      /// <summary>
      /// Seconds since midnight, parsed from the schedule's daily time string; "14:00:00" gives
      /// 50400.
      /// </summary>
      [RecordField]
      public int? ScheduleDailyTime { get; set; }

      [RecordField]
      public bool? ScheduleRetryEnabled { get; set; }

      [RecordField]
      public int? ScheduleRetryNumber { get; set; }

      [RecordField]
      public int? ScheduleRetryWaitInterval { get; set; }

      [RecordField]
      public bool? ScheduleBackupWindowEnabled { get; set; }

      /// <summary>
      /// A copy of the API's window flags; this class does not interpret their layout.
      /// </summary>
      [RecordField]
      public bool[]? ScheduleBackupWindow { get; set; }

      [RecordField]
      public int? ScheduleBackupWindowMinuteOffset { get; set; }

      [RecordField]
      public VbmJobPeriodicInterval? SchedulePeriodicallyEvery { get; set; }

      [RecordField]
      public int? SchedulePeriodicallyOffsetMinutes { get; set; }

      [RecordField]
      public bool[]? SchedulePeriodicallyWindow { get; set; }

      [RecordField]
      public int? SchedulePeriodicallyWindowMinuteOffset { get; set; }

      /// <summary>
      /// The record key is the job id itself, with no transformation.
      /// </summary>
      internal static Guid CreateKeyUid(Guid jobId)
      {
         return jobId;
      }

      /// <summary>
      /// Both parsers require a JSON object, so passing an array or another token type fails the
      /// cast with `InvalidCastException`.
      /// </summary>
      internal static VbmJob Parse(int apiVersion, JToken src)
      {
         try
         {
            // The null check sits inside the try, so a null source is reported as
            // `ObjectParseException` like every other failure, including an unsupported
            // `apiVersion`.
            ArgumentNullException.ThrowIfNull(src, nameof(src));

            return apiVersion switch
            {
               7 => ParseV7((JObject)src),
               8 => ParseV8((JObject)src),
               _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty),
            };
         }
         catch (Exception ex)
         {
            // The original exception is passed along, so callers still see the specific reason,
            // such as a missing id or a bad time string.
            throw new ObjectParseException(ex);
         }
      }

      internal static VbmJob ParseV7(JObject src)
      {
         // A null deserialization result is rejected explicitly, which keeps a null `job` out of
         // the field mapping below.
         var job = src.ToObject<ApiOpenV7.RESTJob>()
            ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

         // A missing id throws at once. `DateTimeOffset` values become UTC `DateTime` values, and
         // unset enums stay null instead of going through the converter.
         var result = new VbmJob
         {
            Id = job.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id"),
            BackupRepositoryId = job.RepositoryId,
            Name = job.Name,
            Description = job.Description,
            LastRun = job.LastRun?.UtcDateTime,
            IsEnabled = job.IsEnabled,
            BackupType = job.BackupType.HasValue ? ApiOpenV7.EnumConverter.Convert(job.BackupType.Value) : null,
            LastStatus = job.LastStatus.HasValue ? ApiOpenV7.EnumConverter.Convert(job.LastStatus.Value) : null,
            NextRun = job.NextRun?.UtcDateTime,
         };

         // The organization id is the last slash-separated segment of the "organization" link
         // href, parsed as a GUID. A missing link collection, a missing link, an empty href or a
         // non-GUID segment (including an empty one from a trailing slash) leaves it null, and the
         // check below then throws.
         Guid? organizationId = null;
         if (job._links != null)
         {
            if (job._links.TryGetValue("organization", out var organizationLink))
            {
               if (!string.IsNullOrEmpty(organizationLink.Href))
               {
                  if (Guid.TryParse(organizationLink.Href.Split('/').Last(), out var tmp))
                  {
                     organizationId = tmp;
                  }
               }
            }
         }

         result.OrganizationId =
            organizationId ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Organization link not found");

         // When the job has no schedule policy, every `Schedule*` property stays null.
         var schenduleOption = job.SchedulePolicy;
         if (schenduleOption != null)
         {
            result.ScheduleEnabled = schenduleOption.ScheduleEnabled;
            result.ScheduleBackupWindowEnabled = schenduleOption.BackupWindowEnabled;

            var backupWindowSettings = schenduleOption.BackupWindowSettings;
            if (backupWindowSettings != null)
            {
               // `ToArray` copies the window into a new array, so the record does not share the
               // DTO's collection.
               result.ScheduleBackupWindow = backupWindowSettings.BackupWindow?.ToArray();
               result.ScheduleBackupWindowMinuteOffset = backupWindowSettings.MinuteOffset;
            }

            result.ScheduleType =
               schenduleOption.Type.HasValue
               ? ApiOpenV7.EnumConverter.Convert(schenduleOption.Type.Value) : null;

            result.ScheduleDailyType =
               schenduleOption.DailyType.HasValue
               ? ApiOpenV7.EnumConverter.Convert(schenduleOption.DailyType.Value) : null;

            // `TimeSpan.Parse` throws `FormatException` on an unreadable string, which `Parse`
            // wraps. An empty or null string gives null instead of zero.
            result.ScheduleDailyTime =
               !string.IsNullOrEmpty(schenduleOption.DailyTime)
               ? (int)TimeSpan.Parse(schenduleOption.DailyTime).TotalSeconds : null;

            var periodicallyWindowSettings = schenduleOption.PeriodicallyWindowSettings;
            if (periodicallyWindowSettings != null)
            {
               result.SchedulePeriodicallyWindow = periodicallyWindowSettings.BackupWindow?.ToArray();
               result.SchedulePeriodicallyWindowMinuteOffset = periodicallyWindowSettings.MinuteOffset;
            }

            // This maps to `VbmJobPeriodicInterval`; the offset and window on the next lines are
            // stored as the API gives them.
            result.SchedulePeriodicallyEvery =
               schenduleOption.PeriodicallyEvery.HasValue
               ? ApiOpenV7.EnumConverter.Convert(schenduleOption.PeriodicallyEvery.Value) : null;

            result.SchedulePeriodicallyOffsetMinutes = schenduleOption.PeriodicallyOffsetMinutes;
            result.ScheduleRetryEnabled = schenduleOption.RetryEnabled;
            result.ScheduleRetryNumber = schenduleOption.RetryNumber;
            result.ScheduleRetryWaitInterval = schenduleOption.RetryWaitInterval;
         }

         return result;
      }

      /// <summary>
      /// Mirrors `ParseV7` with two differences: the organization id comes from a direct field, and
      /// the daily time may carry a trailing 'Z'.
      /// </summary>
      internal static VbmJob ParseV8(JObject src)
      {
         var job = src.ToObject<ApiOpenV8.RESTJob>()
            ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

         // Here a missing `OrganizationId` throws during object initialization, before any
         // schedule data is read.
         var result = new VbmJob
         {
            Id = job.Id ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id"),
            OrganizationId = job.OrganizationId ??
               throw new ArgumentOutOfRangeException(nameof(src), src, "OrganizationId is null"),
            BackupRepositoryId = job.RepositoryId,
            Name = job.Name,
            Description = job.Description,
            LastRun = job.LastRun?.UtcDateTime,
            IsEnabled = job.IsEnabled,
            BackupType = job.BackupType.HasValue ? ApiOpenV8.EnumConverter.Convert(job.BackupType.Value) : null,
            LastStatus = job.LastStatus.HasValue ? ApiOpenV8.EnumConverter.Convert(job.LastStatus.Value) : null,
            NextRun = job.NextRun?.UtcDateTime,
         };

         var schenduleOption = job.SchedulePolicy;
         if (schenduleOption != null)
         {
            result.ScheduleEnabled = schenduleOption.ScheduleEnabled;
            result.ScheduleBackupWindowEnabled = schenduleOption.BackupWindowEnabled;

            var backupWindowSettings = schenduleOption.BackupWindowSettings;
            if (backupWindowSettings != null)
            {
               result.ScheduleBackupWindow = backupWindowSettings.BackupWindow?.ToArray();
               result.ScheduleBackupWindowMinuteOffset = backupWindowSettings.MinuteOffset;
            }

            result.ScheduleType =
               schenduleOption.Type.HasValue
               ? ApiOpenV8.EnumConverter.Convert(schenduleOption.Type.Value) : null;

            result.ScheduleDailyType =
               schenduleOption.DailyType.HasValue
               ? ApiOpenV8.EnumConverter.Convert(schenduleOption.DailyType.Value) : null;

            // `TrimEnd` removes any trailing 'Z' characters before parsing; "08:15:00Z" becomes
            // "08:15:00", which gives 29700 seconds. Version 7 strings are parsed without this
            // trim.
            result.ScheduleDailyTime =
               !string.IsNullOrEmpty(schenduleOption.DailyTime)
               ? (int)TimeSpan.Parse(schenduleOption.DailyTime.TrimEnd('Z')).TotalSeconds : null;

            var periodicallyWindowSettings = schenduleOption.PeriodicallyWindowSettings;
            if (periodicallyWindowSettings != null)
            {
               result.SchedulePeriodicallyWindow = periodicallyWindowSettings.BackupWindow?.ToArray();
               result.SchedulePeriodicallyWindowMinuteOffset = periodicallyWindowSettings.MinuteOffset;
            }

            result.SchedulePeriodicallyEvery =
               schenduleOption.PeriodicallyEvery.HasValue
               ? ApiOpenV8.EnumConverter.Convert(schenduleOption.PeriodicallyEvery.Value) : null;

            // The retry and periodic values are copied as given; no range checks are applied to
            // them.
            result.SchedulePeriodicallyOffsetMinutes = schenduleOption.PeriodicallyOffsetMinutes;
            result.ScheduleRetryEnabled = schenduleOption.RetryEnabled;
            result.ScheduleRetryNumber = schenduleOption.RetryNumber;
            result.ScheduleRetryWaitInterval = schenduleOption.RetryWaitInterval;
         }

         // The record has every required key set; optional fields are null wherever the API
         // omitted them.
         return result;
      }
   }
}
