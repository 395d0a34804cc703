/*
 * Converts enum values from the REST API model into the collector's own enum types, one Convert
 * overload per source enum. C# picks the overload from the compile-time type of the argument, so a
 * caller passes any supported value and gets back the matching target value. Each overload is a
 * switch expression that pairs members by name, and every switch ends in a discard arm that throws
 * InvalidEnumArgumentException naming the source type and the value. The class has no fields, and
 * no overload calls another, so there is no shared state and calls can come in any order.
 */
using System;
using System.ComponentModel;

namespace MelneRio.Collector.Vbm.Rest.OpenApiV7;

/// <summary>
/// Every overload here takes exactly one source enum value and either returns a target value or
/// throws; none returns a default or a null. Because the arms pair members by name, the result does
/// not depend on the underlying numbers of either enum. A member added to a source enum but not
/// given its own arm here reaches the discard arm and throws at run time, not at compile time.
/// </summary>
internal static class EnumConverter
{
    /// <summary>
    /// Only Valid and Expired have a target; any other RESTLicenseStatus value, including an
    /// integer cast to the type with no named member, falls to the discard arm. Example: passing
    /// RESTLicenseStatus.Expired returns Enums.VbmLicenseStatus.Expired, while an unlisted member
    /// throws with a message of the form "Unknown RESTLicenseStatus: " followed by that value's
    /// text.
    /// </summary>
    internal static Enums.VbmLicenseStatus Convert(RESTLicenseStatus rawValue) =>
        rawValue switch
        {
            RESTLicenseStatus.Valid => Enums.VbmLicenseStatus.Valid,
            RESTLicenseStatus.Expired => Enums.VbmLicenseStatus.Expired,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Six license types are carried across one-to-one by name. The one spelling change is
    /// AwsPrivateOffer, which becomes AWSPrivateOffer on the target side, so a search by the target
    /// member name will not find the source member. Anything else throws
    /// InvalidEnumArgumentException.
    /// </summary>
    internal static Enums.VbmLicenseType Convert(RESTLicenseType rawValue) => rawValue switch
    {
        RESTLicenseType.Subscription => Enums.VbmLicenseType.Subscription,
        RESTLicenseType.Evaluation => Enums.VbmLicenseType.Evaluation,
        RESTLicenseType.NFR => Enums.VbmLicenseType.NFR,
        RESTLicenseType.Rental => Enums.VbmLicenseType.Rental,
        RESTLicenseType.Community => Enums.VbmLicenseType.Community,
        RESTLicenseType.AwsPrivateOffer => Enums.VbmLicenseType.AWSPrivateOffer,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Licensed, New, TemporarilyAssigned and Exceeded map to the members of the same name in
    /// VbmLicensedUserState. The target type name drops the word License that the source type name
    /// carries, so the pairing is by this overload and not by matching type names. Any value not
    /// listed throws.
    /// </summary>
    internal static Enums.VbmLicensedUserState Convert(RESTLicensedUserLicenseState rawValue) => rawValue switch
    {
        RESTLicensedUserLicenseState.Licensed => Enums.VbmLicensedUserState.Licensed,
        RESTLicensedUserLicenseState.New => Enums.VbmLicensedUserState.New,
        RESTLicensedUserLicenseState.TemporarilyAssigned => Enums.VbmLicensedUserState.TemporarilyAssigned,
        RESTLicensedUserLicenseState.Exceeded => Enums.VbmLicensedUserState.Exceeded,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// One of three overloads that all return Enums.VbmJobStatus; the others take
    /// RESTCopyJobLastStatus and RESTJobLastStatus. All three list the same eight members in the
    /// same order, so a job session status, a copy job's last status and a job's last status land
    /// on one shared scale. A status added to only one source enum would throw from its overload
    /// alone.
    /// </summary>
    internal static Enums.VbmJobStatus Convert(RESTJobSessionStatus rawValue) => rawValue switch
    {
        RESTJobSessionStatus.Stopped => Enums.VbmJobStatus.Stopped,
        RESTJobSessionStatus.Running => Enums.VbmJobStatus.Running,
        RESTJobSessionStatus.Success => Enums.VbmJobStatus.Success,
        RESTJobSessionStatus.Failed => Enums.VbmJobStatus.Failed,
        RESTJobSessionStatus.Warning => Enums.VbmJobStatus.Warning,
        RESTJobSessionStatus.NotConfigured => Enums.VbmJobStatus.NotConfigured,
        RESTJobSessionStatus.Disconnected => Enums.VbmJobStatus.Disconnected,
        RESTJobSessionStatus.Queued => Enums.VbmJobStatus.Queued,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Translates the bottleneck value of job statistics into VbmJobSessionBottleneck. NA and
    /// Detecting come through as their own members, so a caller gets them back as values and not as
    /// an exception. Only values outside these four throw.
    /// </summary>
    internal static Enums.VbmJobSessionBottleneck Convert(RESTJobStatisticsBottleneck rawValue) => rawValue switch
    {
        RESTJobStatisticsBottleneck.NA => Enums.VbmJobSessionBottleneck.NA,
        RESTJobStatisticsBottleneck.Detecting => Enums.VbmJobSessionBottleneck.Detecting,
        RESTJobStatisticsBottleneck.Source => Enums.VbmJobSessionBottleneck.Source,
        RESTJobStatisticsBottleneck.Target => Enums.VbmJobSessionBottleneck.Target,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    #region Backup Repository Enums

    /// <summary>
    /// The retention type of a backup repository has two members, ItemLevel and SnapshotBased, and
    /// both keep their names in VbmBackupRepositoryRetentionType. A third source value would throw
    /// here.
    /// </summary>
    internal static Enums.VbmBackupRepositoryRetentionType Convert(RESTBackupRepositoryRetentionType rawValue) =>
        rawValue switch
        {
            RESTBackupRepositoryRetentionType.ItemLevel => Enums.VbmBackupRepositoryRetentionType.ItemLevel,
            RESTBackupRepositoryRetentionType.SnapshotBased => Enums.VbmBackupRepositoryRetentionType.SnapshotBased,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// The period members are renamed on the target side. Example:
    /// RESTBackupRepositoryRetentionPeriodType.Monthly returns
    /// VbmBackupRepositoryRetentionPeriodType.Month, Daily returns Day and Yearly returns Year. The
    /// arms list Monthly before Daily, but the order of arms has no effect on the result because
    /// each source member appears in exactly one arm.
    /// </summary>
    internal static Enums.VbmBackupRepositoryRetentionPeriodType Convert(RESTBackupRepositoryRetentionPeriodType rawValue) =>
        rawValue switch
        {
            RESTBackupRepositoryRetentionPeriodType.Monthly => Enums.VbmBackupRepositoryRetentionPeriodType.Month,
            RESTBackupRepositoryRetentionPeriodType.Daily => Enums.VbmBackupRepositoryRetentionPeriodType.Day,
            RESTBackupRepositoryRetentionPeriodType.Yearly => Enums.VbmBackupRepositoryRetentionPeriodType.Year,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Eight yearly retention lengths map by identical names, from Year1 through Years25, plus
    /// Keep. The set has gaps, with no Years4, Years6 or Years8 members named here, so only these
    /// eight source members convert and anything else throws.
    /// </summary>
    internal static Enums.VbmBackupRepositoryYearlyRetentionPeriod Convert(RESTBackupRepositoryYearlyRetentionPeriod rawValue) =>
        rawValue switch
        {
            RESTBackupRepositoryYearlyRetentionPeriod.Year1 => Enums.VbmBackupRepositoryYearlyRetentionPeriod.Year1,
            RESTBackupRepositoryYearlyRetentionPeriod.Years2 => Enums.VbmBackupRepositoryYearlyRetentionPeriod.Years2,
            RESTBackupRepositoryYearlyRetentionPeriod.Years3 => Enums.VbmBackupRepositoryYearlyRetentionPeriod.Years3,
            RESTBackupRepositoryYearlyRetentionPeriod.Years5 => Enums.VbmBackupRepositoryYearlyRetentionPeriod.Years5,
            RESTBackupRepositoryYearlyRetentionPeriod.Years7 => Enums.VbmBackupRepositoryYearlyRetentionPeriod.Years7,
            RESTBackupRepositoryYearlyRetentionPeriod.Years10 => Enums.VbmBackupRepositoryYearlyRetentionPeriod.Years10,
            RESTBackupRepositoryYearlyRetentionPeriod.Years25 => Enums.VbmBackupRepositoryYearlyRetentionPeriod.Years25,
            RESTBackupRepositoryYearlyRetentionPeriod.Keep => Enums.VbmBackupRepositoryYearlyRetentionPeriod.Keep,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Carries the retention frequency of a repository, Daily or Monthly, into
    /// VbmBackupRepositoryRetentionFrequencyType under the same names. This is a separate overload
    /// from the retention period one at 69, whose target members are named Day and Month, so the
    /// two conversions are not interchangeable.
    /// </summary>
    internal static Enums.VbmBackupRepositoryRetentionFrequencyType Convert(RESTBackupRepositoryRetentionFrequencyType rawValue) =>
        rawValue switch
        {
            RESTBackupRepositoryRetentionFrequencyType.Daily => Enums.VbmBackupRepositoryRetentionFrequencyType.Daily,
            RESTBackupRepositoryRetentionFrequencyType.Monthly => Enums.VbmBackupRepositoryRetentionFrequencyType.Monthly,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Ten daily schedule values map by name: three groups (Everyday, Workdays, Weekends) and the
    /// seven single weekdays from Monday to Sunday. The only rename is Everyday to EveryDay in the
    /// target. An unlisted value throws InvalidEnumArgumentException.
    /// </summary>
    internal static Enums.VbmBackupRepositoryDailyType Convert(RESTBackupRepositoryDailyType rawValue) =>
        rawValue switch
        {
            RESTBackupRepositoryDailyType.Everyday => Enums.VbmBackupRepositoryDailyType.EveryDay,
            RESTBackupRepositoryDailyType.Workdays => Enums.VbmBackupRepositoryDailyType.Workdays,
            RESTBackupRepositoryDailyType.Weekends => Enums.VbmBackupRepositoryDailyType.Weekends,
            RESTBackupRepositoryDailyType.Monday => Enums.VbmBackupRepositoryDailyType.Monday,
            RESTBackupRepositoryDailyType.Tuesday => Enums.VbmBackupRepositoryDailyType.Tuesday,
            RESTBackupRepositoryDailyType.Wednesday => Enums.VbmBackupRepositoryDailyType.Wednesday,
            RESTBackupRepositoryDailyType.Thursday => Enums.VbmBackupRepositoryDailyType.Thursday,
            RESTBackupRepositoryDailyType.Friday => Enums.VbmBackupRepositoryDailyType.Friday,
            RESTBackupRepositoryDailyType.Saturday => Enums.VbmBackupRepositoryDailyType.Saturday,
            RESTBackupRepositoryDailyType.Sunday => Enums.VbmBackupRepositoryDailyType.Sunday,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Translates which occurrence of a weekday in a month is meant, from First through Fourth plus
    /// Last, into VbmBackupRepositoryMonthlyDayNumber. The source type spells the name Daynumber
    /// and the target spells it DayNumber. There is no Fifth, so any value other than these five
    /// throws.
    /// </summary>
    internal static Enums.VbmBackupRepositoryMonthlyDayNumber Convert(RESTBackupRepositoryMonthlyDaynumber rawValue) =>
        rawValue switch
        {
            RESTBackupRepositoryMonthlyDaynumber.First => Enums.VbmBackupRepositoryMonthlyDayNumber.First,
            RESTBackupRepositoryMonthlyDaynumber.Second => Enums.VbmBackupRepositoryMonthlyDayNumber.Second,
            RESTBackupRepositoryMonthlyDaynumber.Third => Enums.VbmBackupRepositoryMonthlyDayNumber.Third,
            RESTBackupRepositoryMonthlyDaynumber.Fourth => Enums.VbmBackupRepositoryMonthlyDayNumber.Fourth,
            RESTBackupRepositoryMonthlyDaynumber.Last => Enums.VbmBackupRepositoryMonthlyDayNumber.Last,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Maps the seven weekdays, listed from Sunday to Saturday, into VbmBackupRepositoryDayOfWeek.
    /// Together with the day-number overload at 116 it covers both halves of a monthly setting, for
    /// example Last plus Friday. Unlike the daily type at 100, there is no Everyday, Workdays or
    /// Weekends member here.
    /// </summary>
    internal static Enums.VbmBackupRepositoryDayOfWeek Convert(RESTBackupRepositoryMonthlyDayofweek rawValue) =>
        rawValue switch
        {
            RESTBackupRepositoryMonthlyDayofweek.Sunday => Enums.VbmBackupRepositoryDayOfWeek.Sunday,
            RESTBackupRepositoryMonthlyDayofweek.Monday => Enums.VbmBackupRepositoryDayOfWeek.Monday,
            RESTBackupRepositoryMonthlyDayofweek.Tuesday => Enums.VbmBackupRepositoryDayOfWeek.Tuesday,
            RESTBackupRepositoryMonthlyDayofweek.Wednesday => Enums.VbmBackupRepositoryDayOfWeek.Wednesday,
            RESTBackupRepositoryMonthlyDayofweek.Thursday => Enums.VbmBackupRepositoryDayOfWeek.Thursday,
            RESTBackupRepositoryMonthlyDayofweek.Friday => Enums.VbmBackupRepositoryDayOfWeek.Friday,
            RESTBackupRepositoryMonthlyDayofweek.Saturday => Enums.VbmBackupRepositoryDayOfWeek.Saturday,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    #endregion

    /// <summary>
    /// Copy-job last status goes to the same Enums.VbmJobStatus target as the overloads at 37 and
    /// 223, with the same eight members. Example: RESTCopyJobLastStatus.Queued returns
    /// VbmJobStatus.Queued. Any other value throws.
    /// </summary>
    internal static Enums.VbmJobStatus Convert(RESTCopyJobLastStatus rawValue) => rawValue switch
    {
        RESTCopyJobLastStatus.Stopped => Enums.VbmJobStatus.Stopped,
        RESTCopyJobLastStatus.Running => Enums.VbmJobStatus.Running,
        RESTCopyJobLastStatus.Success => Enums.VbmJobStatus.Success,
        RESTCopyJobLastStatus.Failed => Enums.VbmJobStatus.Failed,
        RESTCopyJobLastStatus.Warning => Enums.VbmJobStatus.Warning,
        RESTCopyJobLastStatus.NotConfigured => Enums.VbmJobStatus.NotConfigured,
        RESTCopyJobLastStatus.Disconnected => Enums.VbmJobStatus.Disconnected,
        RESTCopyJobLastStatus.Queued => Enums.VbmJobStatus.Queued,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// The copy-job schedule type has three modes, Immediate, Periodically and DailyAtTime, which
    /// keep their names in VbmCopyJobScheduleType. This target is separate from VbmJobFrequencyType
    /// at 236, which has ManualOnly and Daily instead, so copy-job and backup-job schedules do not
    /// convert to one type.
    /// </summary>
    internal static Enums.VbmCopyJobScheduleType Convert(RESTCopyJobSchedulePolicyType rawValue) =>
        rawValue switch
        {
            RESTCopyJobSchedulePolicyType.Immediate => Enums.VbmCopyJobScheduleType.Immediate,
            RESTCopyJobSchedulePolicyType.Periodically => Enums.VbmCopyJobScheduleType.Periodically,
            RESTCopyJobSchedulePolicyType.DailyAtTime => Enums.VbmCopyJobScheduleType.DailyAtTime,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Copy-job periodic intervals share the VbmJobPeriodicInterval target with backup jobs at 261.
    /// The eight steps run from Minutes5 to Hours8 with no value between Hours4 and Hours8.
    /// Example: RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours2 returns
    /// VbmJobPeriodicInterval.Hours2, and any unlisted step throws.
    /// </summary>
    internal static Enums.VbmJobPeriodicInterval Convert(RESTCopyJobSchedulePolicyPeriodicallyEvery rawValue) =>
        rawValue switch
        {
            RESTCopyJobSchedulePolicyPeriodicallyEvery.Minutes5 => Enums.VbmJobPeriodicInterval.Minutes5,
            RESTCopyJobSchedulePolicyPeriodicallyEvery.Minutes10 => Enums.VbmJobPeriodicInterval.Minutes10,
            RESTCopyJobSchedulePolicyPeriodicallyEvery.Minutes15 => Enums.VbmJobPeriodicInterval.Minutes15,
            RESTCopyJobSchedulePolicyPeriodicallyEvery.Minutes30 => Enums.VbmJobPeriodicInterval.Minutes30,
            RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours1 => Enums.VbmJobPeriodicInterval.Hours1,
            RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours2 => Enums.VbmJobPeriodicInterval.Hours2,
            RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours4 => Enums.VbmJobPeriodicInterval.Hours4,
            RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours8 => Enums.VbmJobPeriodicInterval.Hours8,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Copy-job daily types map onto VbmJobDailyType, the same target used for backup jobs at 245,
    /// with Everyday renamed to EveryDay. The repository daily type at 100 uses a separate target,
    /// VbmBackupRepositoryDailyType, even though its members match these names.
    /// </summary>
    internal static Enums.VbmJobDailyType Convert(RESTCopyJobSchedulePolicyDailyType rawValue) =>
        rawValue switch
        {
            RESTCopyJobSchedulePolicyDailyType.Everyday => Enums.VbmJobDailyType.EveryDay,
            RESTCopyJobSchedulePolicyDailyType.Workdays => Enums.VbmJobDailyType.Workdays,
            RESTCopyJobSchedulePolicyDailyType.Weekends => Enums.VbmJobDailyType.Weekends,
            RESTCopyJobSchedulePolicyDailyType.Monday => Enums.VbmJobDailyType.Monday,
            RESTCopyJobSchedulePolicyDailyType.Tuesday => Enums.VbmJobDailyType.Tuesday,
            RESTCopyJobSchedulePolicyDailyType.Wednesday => Enums.VbmJobDailyType.Wednesday,
            RESTCopyJobSchedulePolicyDailyType.Thursday => Enums.VbmJobDailyType.Thursday,
            RESTCopyJobSchedulePolicyDailyType.Friday => Enums.VbmJobDailyType.Friday,
            RESTCopyJobSchedulePolicyDailyType.Saturday => Enums.VbmJobDailyType.Saturday,
            RESTCopyJobSchedulePolicyDailyType.Sunday => Enums.VbmJobDailyType.Sunday,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    #region Group Enums

    /// <summary>
    /// Office365 is renamed to O365 in VbmGroupType. Security, Distribution and DynamicDistribution
    /// keep their names. Any other group type throws InvalidEnumArgumentException with the source
    /// type name and value in the message.
    /// </summary>
    internal static Enums.VbmGroupType Convert(RESTGroupType rawValue) => rawValue switch
    {
        RESTGroupType.Office365 => Enums.VbmGroupType.O365,
        RESTGroupType.Security => Enums.VbmGroupType.Security,
        RESTGroupType.Distribution => Enums.VbmGroupType.Distribution,
        RESTGroupType.DynamicDistribution => Enums.VbmGroupType.DynamicDistribution,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Group location has three members, OnPremises, Cloud and Hybrid, and they pass through
    /// unchanged. The user location at 392 maps to a separate target type with the same three
    /// members, so a group's location and a user's location stay separate types.
    /// </summary>
    internal static Enums.VbmGroupLocationType Convert(RESTGroupLocationType rawValue) =>
        rawValue switch
        {
            RESTGroupLocationType.OnPremises => Enums.VbmGroupLocationType.OnPremises,
            RESTGroupLocationType.Cloud => Enums.VbmGroupLocationType.Cloud,
            RESTGroupLocationType.Hybrid => Enums.VbmGroupLocationType.Hybrid,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    #endregion

    /// <summary>
    /// Only EntireOrganization and SelectedItems convert; any other backup type throws.
    /// </summary>
    internal static Enums.VbmJobBackupType Convert(RESTJobBackupType rawValue) => rawValue switch
    {
        RESTJobBackupType.EntireOrganization => Enums.VbmJobBackupType.EntireOrganization,
        RESTJobBackupType.SelectedItems => Enums.VbmJobBackupType.SelectedItems,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// The third conversion onto Enums.VbmJobStatus, this one for a job's last status. It lists the
    /// same eight members as 37 and 142. Example: RESTJobLastStatus.NotConfigured returns
    /// VbmJobStatus.NotConfigured.
    /// </summary>
    internal static Enums.VbmJobStatus Convert(RESTJobLastStatus rawValue) => rawValue switch
    {
        RESTJobLastStatus.Stopped => Enums.VbmJobStatus.Stopped,
        RESTJobLastStatus.Running => Enums.VbmJobStatus.Running,
        RESTJobLastStatus.Success => Enums.VbmJobStatus.Success,
        RESTJobLastStatus.Failed => Enums.VbmJobStatus.Failed,
        RESTJobLastStatus.Warning => Enums.VbmJobStatus.Warning,
        RESTJobLastStatus.NotConfigured => Enums.VbmJobStatus.NotConfigured,
        RESTJobLastStatus.Disconnected => Enums.VbmJobStatus.Disconnected,
        RESTJobLastStatus.Queued => Enums.VbmJobStatus.Queued,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Maps the backup-job schedule type into VbmJobFrequencyType: Periodically, Daily and
    /// ManualOnly, all under the same names. A value that is not one of these three throws.
    /// </summary>
    internal static Enums.VbmJobFrequencyType Convert(RESTJobSchedulePolicyType rawValue) =>
        rawValue switch
        {
            RESTJobSchedulePolicyType.Periodically => Enums.VbmJobFrequencyType.Periodically,
            RESTJobSchedulePolicyType.Daily => Enums.VbmJobFrequencyType.Daily,
            RESTJobSchedulePolicyType.ManualOnly => Enums.VbmJobFrequencyType.ManualOnly,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Uses the same ten members and the same EveryDay rename as the copy-job overload at 178, onto
    /// the shared VbmJobDailyType. Example: RESTJobSchedulePolicyDailyType.Weekends returns
    /// VbmJobDailyType.Weekends. Any other value throws.
    /// </summary>
    internal static Enums.VbmJobDailyType Convert(RESTJobSchedulePolicyDailyType rawValue) =>
        rawValue switch
        {
            RESTJobSchedulePolicyDailyType.Everyday => Enums.VbmJobDailyType.EveryDay,
            RESTJobSchedulePolicyDailyType.Workdays => Enums.VbmJobDailyType.Workdays,
            RESTJobSchedulePolicyDailyType.Weekends => Enums.VbmJobDailyType.Weekends,
            RESTJobSchedulePolicyDailyType.Monday => Enums.VbmJobDailyType.Monday,
            RESTJobSchedulePolicyDailyType.Tuesday => Enums.VbmJobDailyType.Tuesday,
            RESTJobSchedulePolicyDailyType.Wednesday => Enums.VbmJobDailyType.Wednesday,
            RESTJobSchedulePolicyDailyType.Thursday => Enums.VbmJobDailyType.Thursday,
            RESTJobSchedulePolicyDailyType.Friday => Enums.VbmJobDailyType.Friday,
            RESTJobSchedulePolicyDailyType.Saturday => Enums.VbmJobDailyType.Saturday,
            RESTJobSchedulePolicyDailyType.Sunday => Enums.VbmJobDailyType.Sunday,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Maps the same eight interval steps as 164, from Minutes5 to Hours8, onto the shared
    /// VbmJobPeriodicInterval. Because both source enums reach one target, a caller can compare
    /// copy-job and backup-job intervals after conversion.
    /// </summary>
    internal static Enums.VbmJobPeriodicInterval Convert(RESTJobSchedulePolicyPeriodicallyEvery rawValue) =>
        rawValue switch
        {
            RESTJobSchedulePolicyPeriodicallyEvery.Minutes5 => Enums.VbmJobPeriodicInterval.Minutes5,
            RESTJobSchedulePolicyPeriodicallyEvery.Minutes10 => Enums.VbmJobPeriodicInterval.Minutes10,
            RESTJobSchedulePolicyPeriodicallyEvery.Minutes15 => Enums.VbmJobPeriodicInterval.Minutes15,
            RESTJobSchedulePolicyPeriodicallyEvery.Minutes30 => Enums.VbmJobPeriodicInterval.Minutes30,
            RESTJobSchedulePolicyPeriodicallyEvery.Hours1 => Enums.VbmJobPeriodicInterval.Hours1,
            RESTJobSchedulePolicyPeriodicallyEvery.Hours2 => Enums.VbmJobPeriodicInterval.Hours2,
            RESTJobSchedulePolicyPeriodicallyEvery.Hours4 => Enums.VbmJobPeriodicInterval.Hours4,
            RESTJobSchedulePolicyPeriodicallyEvery.Hours8 => Enums.VbmJobPeriodicInterval.Hours8,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Maps selected backup items into VbmJobSelectedItemType. One name changes number:
    /// PersonalSites becomes PersonalSite. Group, User, Site, PartialOrganization, OneDriveFolders
    /// and Team keep their names. Any other item type throws.
    /// </summary>
    internal static Enums.VbmJobSelectedItemType Convert(RESTJobBackupItemType rawValue) => rawValue switch
    {
        RESTJobBackupItemType.Group => Enums.VbmJobSelectedItemType.Group,
        RESTJobBackupItemType.User => Enums.VbmJobSelectedItemType.User,
        RESTJobBackupItemType.Site => Enums.VbmJobSelectedItemType.Site,
        RESTJobBackupItemType.PartialOrganization => Enums.VbmJobSelectedItemType.PartialOrganization,
        RESTJobBackupItemType.PersonalSites => Enums.VbmJobSelectedItemType.PersonalSite,
        RESTJobBackupItemType.OneDriveFolders => Enums.VbmJobSelectedItemType.OneDriveFolders,
        RESTJobBackupItemType.Team => Enums.VbmJobSelectedItemType.Team,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    #region Group Enums

    /// <summary>
    /// Unknown is an ordinary member here and maps to VbmGroupMemberType.Unknown, so a member whose
    /// type is given as Unknown comes back as a value and raises no error. Only a value outside
    /// Unknown, User and Group reaches the throwing arm.
    /// </summary>
    internal static Enums.VbmGroupMemberType Convert(RESTGroupMemberType rawValue) => rawValue switch
    {
        RESTGroupMemberType.Unknown => Enums.VbmGroupMemberType.Unknown,
        RESTGroupMemberType.User => Enums.VbmGroupMemberType.User,
        RESTGroupMemberType.Group => Enums.VbmGroupMemberType.Group,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    #endregion

    #region Object Storage Enums

    /// <summary>
    /// Seven object storage kinds map by identical names, with cloud archive tiers such as
    /// AzureBlobArchive and AmazonS3Glacier kept separate from the plain AzureBlob and AmazonS3
    /// members. Any other storage type throws InvalidEnumArgumentException.
    /// </summary>
    internal static Enums.VbmObjectStorageRepositoryType Convert(RESTObjectStorageType rawValue) =>
        rawValue switch
        {
            RESTObjectStorageType.AzureBlob => Enums.VbmObjectStorageRepositoryType.AzureBlob,
            RESTObjectStorageType.AmazonS3 => Enums.VbmObjectStorageRepositoryType.AmazonS3,
            RESTObjectStorageType.AmazonS3Compatible => Enums.VbmObjectStorageRepositoryType.AmazonS3Compatible,
            RESTObjectStorageType.AzureBlobArchive => Enums.VbmObjectStorageRepositoryType.AzureBlobArchive,
            RESTObjectStorageType.AmazonS3Glacier => Enums.VbmObjectStorageRepositoryType.AmazonS3Glacier,
            RESTObjectStorageType.WasabiCloud => Enums.VbmObjectStorageRepositoryType.WasabiCloud,
            RESTObjectStorageType.IBMCloud => Enums.VbmObjectStorageRepositoryType.IBMCloud,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// The source type has no REST prefix, unlike most others in this class, but it converts the
    /// same way: Global, USGovernment and China map to the VbmAmazonS3AwsRegionType members with
    /// the same names. Any other value throws.
    /// </summary>
    internal static Enums.VbmAmazonS3AwsRegionType Convert(AmazonS3AwsRegionType rawValue) => rawValue switch
    {
        AmazonS3AwsRegionType.Global => Enums.VbmAmazonS3AwsRegionType.Global,
        AmazonS3AwsRegionType.USGovernment => Enums.VbmAmazonS3AwsRegionType.USGovernment,
        AmazonS3AwsRegionType.China => Enums.VbmAmazonS3AwsRegionType.China,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// The parameter is the non-nullable enum AzureStorageEndpointNullable, so a caller holding a
    /// nullable value must unwrap it before calling. Global, Germany, China and Government map to
    /// VbmAzureStorageEndpointType members with the same names, and anything else throws.
    /// </summary>
    internal static Enums.VbmAzureStorageEndpointType Convert(AzureStorageEndpointNullable rawValue) =>
        rawValue switch
        {
            AzureStorageEndpointNullable.Global => Enums.VbmAzureStorageEndpointType.Global,
            AzureStorageEndpointNullable.Germany => Enums.VbmAzureStorageEndpointType.Germany,
            AzureStorageEndpointNullable.China => Enums.VbmAzureStorageEndpointType.China,
            AzureStorageEndpointNullable.Government => Enums.VbmAzureStorageEndpointType.Government,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    #endregion

    /// <summary>
    /// The source type name uses the Rest casing, not REST. Office365 becomes O365, as with group
    /// types at 196, and OnPremises and Hybrid keep their names.
    /// </summary>
    internal static Enums.VbmOrganizationType Convert(RestOrganizationType rawValue) => rawValue switch
    {
        RestOrganizationType.Office365 => Enums.VbmOrganizationType.O365,
        RestOrganizationType.OnPremises => Enums.VbmOrganizationType.OnPremises,
        RestOrganizationType.Hybrid => Enums.VbmOrganizationType.Hybrid,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Five regions carry over by identical names, including the spelling USDefence. Example:
    /// RestOrganizationRegion.Worldwide returns VbmOrganizationRegion.Worldwide. A region not
    /// listed throws.
    /// </summary>
    internal static Enums.VbmOrganizationRegion Convert(RestOrganizationRegion rawValue) => rawValue switch
    {
        RestOrganizationRegion.Worldwide => Enums.VbmOrganizationRegion.Worldwide,
        RestOrganizationRegion.Germany => Enums.VbmOrganizationRegion.Germany,
        RestOrganizationRegion.China => Enums.VbmOrganizationRegion.China,
        RestOrganizationRegion.USDefence => Enums.VbmOrganizationRegion.USDefence,
        RestOrganizationRegion.USGovernment => Enums.VbmOrganizationRegion.USGovernment,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Local, Domain and Workgroup map by name into VbmProxyType; any other proxy type throws.
    /// </summary>
    internal static Enums.VbmProxyType Convert(RESTProxyType rawValue) => rawValue switch
    {
        RESTProxyType.Local => Enums.VbmProxyType.Local,
        RESTProxyType.Domain => Enums.VbmProxyType.Domain,
        RESTProxyType.Workgroup => Enums.VbmProxyType.Workgroup,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Only Online and Offline convert. Any other proxy status value throws
    /// InvalidEnumArgumentException and does not map to either state.
    /// </summary>
    internal static Enums.VbmProxyStatus Convert(RESTProxyStatus rawValue) => rawValue switch
    {
        RESTProxyStatus.Online => Enums.VbmProxyStatus.Online,
        RESTProxyStatus.Offline => Enums.VbmProxyStatus.Offline,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Throttling units keep their exact casing: Mbps, MBs and KBs are separate members that differ
    /// in case as well as letters, so each is paired by its full name.
    /// </summary>
    internal static Enums.VbmProxyThrottlingUnit Convert(RESTProxyThrottlingUnit rawValue) => rawValue switch
    {
        RESTProxyThrottlingUnit.Mbps => Enums.VbmProxyThrottlingUnit.Mbps,
        RESTProxyThrottlingUnit.MBs => Enums.VbmProxyThrottlingUnit.MBs,
        RESTProxyThrottlingUnit.KBs => Enums.VbmProxyThrottlingUnit.KBs,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Maps the internet proxy setting, FromManagementServer or Custom, by name; any other value
    /// throws.
    /// </summary>
    internal static Enums.VbmProxyInternetProxyType Convert(RESTProxyInternetProxyType rawValue) => rawValue switch
    {
        RESTProxyInternetProxyType.FromManagementServer => Enums.VbmProxyInternetProxyType.FromManagementServer,
        RESTProxyInternetProxyType.Custom => Enums.VbmProxyInternetProxyType.Custom,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    #region User Enums

    /// <summary>
    /// User, Shared and Public keep their names in VbmUserType. The restore-point account type at
    /// 400 uses the longer names SharedMailbox and PublicMailbox in a separate target type.
    /// </summary>
    internal static Enums.VbmUserType Convert(RESTUserType rawValue) => rawValue switch
    {
        RESTUserType.User => Enums.VbmUserType.User,
        RESTUserType.Shared => Enums.VbmUserType.Shared,
        RESTUserType.Public => Enums.VbmUserType.Public,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Follows the same three-member pattern as group location at 205, but returns
    /// VbmUserLocationType. Any value other than OnPremises, Cloud or Hybrid throws.
    /// </summary>
    internal static Enums.VbmUserLocationType Convert(RESTUserLocationType rawValue) => rawValue switch
    {
        RESTUserLocationType.OnPremises => Enums.VbmUserLocationType.OnPremises,
        RESTUserLocationType.Cloud => Enums.VbmUserLocationType.Cloud,
        RESTUserLocationType.Hybrid => Enums.VbmUserLocationType.Hybrid,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Converts the account type reported on a restore point into VbmUserAccountType. Its source
    /// type differs from RESTUserType at 384, so these two overloads never collide even though both
    /// describe users.
    /// </summary>
    internal static Enums.VbmUserAccountType Convert(RESTRestorePointUserAccountType rawValue) => rawValue switch
    {
        RESTRestorePointUserAccountType.User => Enums.VbmUserAccountType.User,
        RESTRestorePointUserAccountType.SharedMailbox => Enums.VbmUserAccountType.SharedMailbox,
        RESTRestorePointUserAccountType.PublicMailbox => Enums.VbmUserAccountType.PublicMailbox,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    #endregion

    /// <summary>
    /// Objects processed in a job session are Group, User, Site or Team. Compared with the
    /// selected-item mapping at 275, there is no PartialOrganization, PersonalSites or
    /// OneDriveFolders here, so those names have no arm in this switch.
    /// </summary>
    internal static Enums.VbmJobSessionObjectType Convert(RESTJobSessionObjectType rawValue) =>
        rawValue switch
        {
            RESTJobSessionObjectType.Group => Enums.VbmJobSessionObjectType.Group,
            RESTJobSessionObjectType.User => Enums.VbmJobSessionObjectType.User,
            RESTJobSessionObjectType.Site => Enums.VbmJobSessionObjectType.Site,
            RESTJobSessionObjectType.Team => Enums.VbmJobSessionObjectType.Team,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// A per-object result has three outcomes, Success, Warning and Failed, mapped by name. There
    /// is no Running or Stopped member here, unlike the job status at 37, and any other value
    /// throws.
    /// </summary>
    internal static Enums.VbmJobSessionObjectStatus Convert(RESTJobSessionObjectStatus rawValue) =>
        rawValue switch
        {
            RESTJobSessionObjectStatus.Success => Enums.VbmJobSessionObjectStatus.Success,
            RESTJobSessionObjectStatus.Warning => Enums.VbmJobSessionObjectStatus.Warning,
            RESTJobSessionObjectStatus.Failed => Enums.VbmJobSessionObjectStatus.Failed,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Returns VbmErrorCode, written without the Enums prefix that every other return type here
    /// carries. Only ProxyOffline has an arm, so every other member of RESTExceptionInfoErrorCode
    /// throws InvalidEnumArgumentException instead of returning a code.
    /// </summary>
    internal static VbmErrorCode Convert(RESTExceptionInfoErrorCode rawValue) => rawValue switch
    {
        RESTExceptionInfoErrorCode.ProxyOffline => VbmErrorCode.ProxyOffline,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Four restore session types, Vex, Veod, Vesp and Vet, map to the members with the same names
    /// in VbmRestoreSessionType. Any other value throws.
    /// </summary>
    internal static Enums.VbmRestoreSessionType Convert(RESTRestoreSessionType rawValue) => rawValue switch
    {
        RESTRestoreSessionType.Vex => Enums.VbmRestoreSessionType.Vex,
        RESTRestoreSessionType.Veod => Enums.VbmRestoreSessionType.Veod,
        RESTRestoreSessionType.Vesp => Enums.VbmRestoreSessionType.Vesp,
        RESTRestoreSessionType.Vet => Enums.VbmRestoreSessionType.Vet,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// A restore session state is either Working or Stopped. Its outcome is a separate value
    /// converted at 451, so a stopped session's result comes from that overload and not from this
    /// one.
    /// </summary>
    internal static Enums.VbmRestoreSessionState Convert(RESTRestoreSessionState rawValue) => rawValue switch
    {
        RESTRestoreSessionState.Working => Enums.VbmRestoreSessionState.Working,
        RESTRestoreSessionState.Stopped => Enums.VbmRestoreSessionState.Stopped,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// Success, Warning and Failed map by name into VbmRestoreSessionResult. There is no member for
    /// a session still in progress, so such a value throws if it reaches this overload.
    /// </summary>
    internal static Enums.VbmRestoreSessionResult Convert(RESTRestoreSessionResult rawValue) => rawValue switch
    {
        RESTRestoreSessionResult.Success => Enums.VbmRestoreSessionResult.Success,
        RESTRestoreSessionResult.Warning => Enums.VbmRestoreSessionResult.Warning,
        RESTRestoreSessionResult.Failed => Enums.VbmRestoreSessionResult.Failed,
        _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
    };

    /// <summary>
    /// None is a regular member and maps to VbmRestoreSessionEventType.None, so it returns a value
    /// and does not throw. Save, Export, Send, Restore and View keep their names, and any other
    /// event type reaches the throwing arm.
    /// </summary>
    internal static Enums.VbmRestoreSessionEventType Convert(RESTRestoreSessionEventType rawValue) =>
        rawValue switch
        {
            RESTRestoreSessionEventType.None => Enums.VbmRestoreSessionEventType.None,
            RESTRestoreSessionEventType.Save => Enums.VbmRestoreSessionEventType.Save,
            RESTRestoreSessionEventType.Export => Enums.VbmRestoreSessionEventType.Export,
            RESTRestoreSessionEventType.Send => Enums.VbmRestoreSessionEventType.Send,
            RESTRestoreSessionEventType.Restore => Enums.VbmRestoreSessionEventType.Restore,
            RESTRestoreSessionEventType.View => Enums.VbmRestoreSessionEventType.View,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };

    /// <summary>
    /// Restore event status has six members, the widest status set in this class, with Running,
    /// Cancelled and Skipped alongside Success, Warning and Failed. Example:
    /// RESTRestoreSessionEventStatus.Skipped returns VbmRestoreSessionEventStatus.Skipped. Any
    /// other value throws InvalidEnumArgumentException.
    /// </summary>
    internal static Enums.VbmRestoreSessionEventStatus Convert(RESTRestoreSessionEventStatus rawValue) =>
        rawValue switch
        {
            RESTRestoreSessionEventStatus.Running => Enums.VbmRestoreSessionEventStatus.Running,
            RESTRestoreSessionEventStatus.Success => Enums.VbmRestoreSessionEventStatus.Success,
            RESTRestoreSessionEventStatus.Warning => Enums.VbmRestoreSessionEventStatus.Warning,
            RESTRestoreSessionEventStatus.Failed => Enums.VbmRestoreSessionEventStatus.Failed,
            RESTRestoreSessionEventStatus.Cancelled => Enums.VbmRestoreSessionEventStatus.Cancelled,
            RESTRestoreSessionEventStatus.Skipped => Enums.VbmRestoreSessionEventStatus.Skipped,
            _ => throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}")
        };
}
