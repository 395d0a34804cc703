/*
 * Turns enum values from the V8 REST models into the collector's own Vbm enums. There is one
 * Convert overload per source enum, so the compiler picks the mapping from the argument's static
 * type. Most overloads reuse the V7 mapping: they cast the V8 value to the V7 enum of the same
 * name and pass it to OpenApiV7.EnumConverter, so a change to a V7 mapping also changes the V8
 * result. The remaining overloads map member by member in a switch and throw
 * InvalidEnumArgumentException for anything they do not list. The class keeps no state, and no
 * method here calls another method of this class.
 */
namespace MelneRio.Collector.Vbm.Rest.OpenApiV8
{
    using System;
    using System.ComponentModel;

    using MelneRio.Enums;

    /// <summary>
    /// Has no fields: a result depends only on the argument and, for the delegating overloads, on
    /// what OpenApiV7.EnumConverter returns for the cast value.
    /// </summary>
    internal static class EnumConverter
    {
        /// <summary>
        /// The delegating overloads all follow this shape. A C# cast between two enum types keeps
        /// the underlying number, not the member name, so a V8 member reaches its V7 namesake only
        /// while both enums give that member the same number. For example, a V8 value numbered 2
        /// becomes the V7 value numbered 2, whatever that V7 member is called.
        /// </summary>
        internal static VbmLicenseStatus Convert(RESTLicenseStatus rawValue)
        {
            // The cast itself never throws, even for a number that names no V7 member; that value
            // still goes to the V7 converter, and the V7 converter alone decides the result.
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTLicenseStatus)rawValue);
        }

        internal static VbmLicenseType Convert(RESTLicenseType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTLicenseType)rawValue);
        }

        internal static VbmLicensedUserState Convert(RESTLicensedUserLicenseState rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTLicensedUserLicenseState)rawValue);
        }

        /// <summary>
        /// This overload, the copy-job last status overload and the job last status overload all
        /// return VbmJobStatus, each through its own V7 enum and V7 mapping.
        /// </summary>
        internal static VbmJobStatus Convert(RESTJobSessionStatus rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTJobSessionStatus)rawValue);
        }

        internal static VbmJobSessionBottleneck Convert(RESTJobStatisticsBottleneck rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTJobStatisticsBottleneck)rawValue);
        }

        internal static VbmBackupRepositoryRetentionType Convert(RESTBackupRepositoryRetentionType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTBackupRepositoryRetentionType)rawValue);
        }

        internal static VbmBackupRepositoryRetentionPeriodType Convert(RESTBackupRepositoryRetentionPeriodType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTBackupRepositoryRetentionPeriodType)rawValue);
        }

        internal static VbmBackupRepositoryYearlyRetentionPeriod Convert(RESTBackupRepositoryYearlyRetentionPeriod rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTBackupRepositoryYearlyRetentionPeriod)rawValue);
        }

        internal static VbmBackupRepositoryRetentionFrequencyType Convert(RESTBackupRepositoryRetentionFrequencyType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTBackupRepositoryRetentionFrequencyType)rawValue);
        }

        internal static VbmBackupRepositoryDailyType Convert(RESTBackupRepositoryDailyType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTBackupRepositoryDailyType)rawValue);
        }

        internal static VbmBackupRepositoryMonthlyDayNumber Convert(RESTBackupRepositoryMonthlyDaynumber rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTBackupRepositoryMonthlyDaynumber)rawValue);
        }

        internal static VbmBackupRepositoryDayOfWeek Convert(RESTBackupRepositoryMonthlyDayofweek rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTBackupRepositoryMonthlyDayofweek)rawValue);
        }

        internal static VbmJobStatus Convert(RESTCopyJobLastStatus rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTCopyJobLastStatus)rawValue);
        }

        /// <summary>
        /// Copy-job schedule types map to VbmCopyJobScheduleType, while the plain job schedule type
        /// further down maps to a different target, VbmJobFrequencyType.
        /// </summary>
        internal static VbmCopyJobScheduleType Convert(RESTCopyJobSchedulePolicyType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTCopyJobSchedulePolicyType)rawValue);
        }

        /// <summary>
        /// Mapped by name here instead of through V7. The intervals line up one to one; for
        /// example, Minutes30 gives Min30 and Hours12 gives Hour12.
        /// </summary>
        internal static VbmJobPeriodicInterval Convert(RESTCopyJobSchedulePolicyPeriodicallyEvery rawValue)
        {
            // Every case returns, so nothing falls through. Only a value that matches none of the
            // nine cases reaches the throw below.
            switch (rawValue)
            {
                case RESTCopyJobSchedulePolicyPeriodicallyEvery.Minutes5:
                    return VbmJobPeriodicInterval.Min5;
                case RESTCopyJobSchedulePolicyPeriodicallyEvery.Minutes10:
                    return VbmJobPeriodicInterval.Min10;
                case RESTCopyJobSchedulePolicyPeriodicallyEvery.Minutes15:
                    return VbmJobPeriodicInterval.Min15;
                case RESTCopyJobSchedulePolicyPeriodicallyEvery.Minutes30:
                    return VbmJobPeriodicInterval.Min30;
                case RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours1:
                    return VbmJobPeriodicInterval.Hour1;
                case RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours2:
                    return VbmJobPeriodicInterval.Hour2;
                case RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours4:
                    return VbmJobPeriodicInterval.Hour4;
                case RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours8:
                    return VbmJobPeriodicInterval.Hour8;
                case RESTCopyJobSchedulePolicyPeriodicallyEvery.Hours12:
                    return VbmJobPeriodicInterval.Hour12;
            }

            // Reached for any unlisted value, including a number that names no member.
            // Interpolating an unnamed enum value prints its number, so a raw 99 gives "Unknown
            // RESTCopyJobSchedulePolicyPeriodicallyEvery: 99".
            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// This overload and the job schedule daily-type overload both return VbmJobDailyType, each
        /// by casting to its own V7 enum first.
        /// </summary>
        internal static VbmJobDailyType Convert(RESTCopyJobSchedulePolicyDailyType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTCopyJobSchedulePolicyDailyType)rawValue);
        }

        internal static VbmGroupType Convert(RESTGroupType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTGroupType)rawValue);
        }

        internal static VbmGroupLocationType Convert(RESTGroupLocationType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTGroupLocationType)rawValue);
        }

        internal static VbmJobBackupType Convert(RESTJobBackupType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTJobBackupType)rawValue);
        }

        internal static VbmJobStatus Convert(RESTJobLastStatus rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTJobLastStatus)rawValue);
        }

        /// <summary>
        /// Unlike the copy-job schedule type, which maps to VbmCopyJobScheduleType, the job
        /// schedule type maps to VbmJobFrequencyType.
        /// </summary>
        internal static VbmJobFrequencyType Convert(RESTJobSchedulePolicyType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTJobSchedulePolicyType)rawValue);
        }

        internal static VbmJobDailyType Convert(RESTJobSchedulePolicyDailyType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTJobSchedulePolicyDailyType)rawValue);
        }

        /// <summary>
        /// Uses the same nine-case table as the copy-job interval overload, but for the job
        /// schedule enum. A change to the accepted intervals has to be made in both switches, or
        /// the two job kinds will accept different values.
        /// </summary>
        internal static VbmJobPeriodicInterval Convert(RESTJobSchedulePolicyPeriodicallyEvery rawValue)
        {
            switch (rawValue)
            {
                case RESTJobSchedulePolicyPeriodicallyEvery.Minutes5:
                    return VbmJobPeriodicInterval.Min5;
                case RESTJobSchedulePolicyPeriodicallyEvery.Minutes10:
                    return VbmJobPeriodicInterval.Min10;
                case RESTJobSchedulePolicyPeriodicallyEvery.Minutes15:
                    return VbmJobPeriodicInterval.Min15;
                case RESTJobSchedulePolicyPeriodicallyEvery.Minutes30:
                    return VbmJobPeriodicInterval.Min30;
                case RESTJobSchedulePolicyPeriodicallyEvery.Hours1:
                    return VbmJobPeriodicInterval.Hour1;
                case RESTJobSchedulePolicyPeriodicallyEvery.Hours2:
                    return VbmJobPeriodicInterval.Hour2;
                case RESTJobSchedulePolicyPeriodicallyEvery.Hours4:
                    return VbmJobPeriodicInterval.Hour4;
                case RESTJobSchedulePolicyPeriodicallyEvery.Hours8:
                    return VbmJobPeriodicInterval.Hour8;
                case RESTJobSchedulePolicyPeriodicallyEvery.Hours12:
                    return VbmJobPeriodicInterval.Hour12;
            }

            // Uses the same message format as the copy-job interval overload, with this enum's
            // type name in the text.
            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// The backup item type becomes VbmJobSelectedItemType; the target name differs from the
        /// source name, but the conversion is still the plain V7 cast and delegation.
        /// </summary>
        internal static VbmJobSelectedItemType Convert(RESTJobBackupItemType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTJobBackupItemType)rawValue);
        }

        internal static VbmGroupMemberType Convert(RESTGroupMemberType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTGroupMemberType)rawValue);
        }

        internal static VbmObjectStorageRepositoryType Convert(RESTObjectStorageType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTObjectStorageType)rawValue);
        }

        internal static VbmAmazonS3AwsRegionType Convert(AmazonS3AwsRegionType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.AmazonS3AwsRegionType)rawValue);
        }

        internal static VbmAzureStorageEndpointType Convert(AzureStorageEndpointNullable rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.AzureStorageEndpointNullable)rawValue);
        }

        /// <summary>
        /// These two overloads use the "Rest" spelling instead of "REST" on both the V8 and the V7
        /// side of the cast, so the overloads are still resolved purely by type.
        /// </summary>
        internal static VbmOrganizationType Convert(RestOrganizationType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RestOrganizationType)rawValue);
        }

        internal static VbmOrganizationRegion Convert(RestOrganizationRegion rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RestOrganizationRegion)rawValue);
        }

        internal static VbmProxyType Convert(RESTProxyType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTProxyType)rawValue);
        }

        internal static VbmProxyStatus Convert(RESTProxyStatus rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTProxyStatus)rawValue);
        }

        internal static VbmProxyThrottlingUnit Convert(RESTProxyThrottlingUnit rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTProxyThrottlingUnit)rawValue);
        }

        internal static VbmProxyInternetProxyType Convert(RESTProxyInternetProxyType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTProxyInternetProxyType)rawValue);
        }

        internal static VbmUserType Convert(RESTUserType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTUserType)rawValue);
        }

        internal static VbmUserLocationType Convert(RESTUserLocationType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTUserLocationType)rawValue);
        }

        internal static VbmJobSessionObjectType Convert(RESTJobSessionObjectType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTJobSessionObjectType)rawValue);
        }

        internal static VbmJobSessionObjectStatus Convert(RESTJobSessionObjectStatus rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTJobSessionObjectStatus)rawValue);
        }

        /// <summary>
        /// Error codes are mapped by name in this class rather than through V7. Only seven codes
        /// are accepted; any other code throws instead of falling back to a default value.
        /// </summary>
        internal static VbmErrorCode Convert(RESTExceptionInfoErrorCode rawValue)
        {
            // For example, RESTExceptionInfoErrorCode.ResourceNotFound returns
            // VbmErrorCode.ResourceNotFound, and each of the other six cases maps to its namesake
            // in the same way.
            switch (rawValue)
            {
                case RESTExceptionInfoErrorCode.ProxyOffline:
                    return VbmErrorCode.ProxyOffline;
                case RESTExceptionInfoErrorCode.OutdatedChangeToken:
                    return VbmErrorCode.OutdatedChangeToken;
                case RESTExceptionInfoErrorCode.ResourceAccessDenied:
                    return VbmErrorCode.ResourceAccessDenied;
                case RESTExceptionInfoErrorCode.ResourceNotFound:
                    return VbmErrorCode.ResourceNotFound;
                case RESTExceptionInfoErrorCode.ParameterValidationFailure:
                    return VbmErrorCode.ParameterValidationFailure;
                case RESTExceptionInfoErrorCode.OrganizationTransfer:
                    return VbmErrorCode.OrganizationTransfer;
                case RESTExceptionInfoErrorCode.RepositoryOwnerChangeTooManyLinks:
                    return VbmErrorCode.RepositoryOwnerChangeTooManyLinks;
            }

            // A caller that converts the error code while handling a REST error has to expect this
            // exception as well. Otherwise an unlisted code surfaces as
            // InvalidEnumArgumentException in place of the error being handled.
            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// The five restore-session overloads that follow, covering type, state, result, event type
        /// and event status, all delegate to V7 by numeric cast in the same way.
        /// </summary>
        internal static VbmRestoreSessionType Convert(RESTRestoreSessionType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTRestoreSessionType)rawValue);
        }

        internal static VbmRestoreSessionState Convert(RESTRestoreSessionState rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTRestoreSessionState)rawValue);
        }

        internal static VbmRestoreSessionResult Convert(RESTRestoreSessionResult rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTRestoreSessionResult)rawValue);
        }

        internal static VbmRestoreSessionEventType Convert(RESTRestoreSessionEventType rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTRestoreSessionEventType)rawValue);
        }

        internal static VbmRestoreSessionEventStatus Convert(RESTRestoreSessionEventStatus rawValue)
        {
            return OpenApiV7.EnumConverter.Convert((OpenApiV7.RESTRestoreSessionEventStatus)rawValue);
        }

        /// <summary>
        /// Five log item kinds map one to one; for example, RESTLogItemType.Stop returns
        /// VbmJobSessionLogItemType.Stop. Any other value throws.
        /// </summary>
        internal static VbmJobSessionLogItemType Convert(RESTLogItemType rawValue)
        {
            switch (rawValue)
            {
                case RESTLogItemType.Running:
                    return VbmJobSessionLogItemType.Running;
                case RESTLogItemType.Warning:
                    return VbmJobSessionLogItemType.Warning;
                case RESTLogItemType.Error:
                    return VbmJobSessionLogItemType.Error;
                case RESTLogItemType.Success:
                    return VbmJobSessionLogItemType.Success;
                case RESTLogItemType.Stop:
                    return VbmJobSessionLogItemType.Stop;
            }

            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// Three account kinds are accepted, User, SharedMailbox and PublicMailbox, and each is
        /// returned as the VbmUserAccountType member of the same name.
        /// </summary>
        internal static VbmUserAccountType Convert(RESTProtectedUserAccountType rawValue)
        {
            switch (rawValue)
            {
                case RESTProtectedUserAccountType.User:
                    return VbmUserAccountType.User;
                case RESTProtectedUserAccountType.SharedMailbox:
                    return VbmUserAccountType.SharedMailbox;
                case RESTProtectedUserAccountType.PublicMailbox:
                    return VbmUserAccountType.PublicMailbox;
            }

            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// Only Windows and Linux are recognised; any other value of the source enum, named or not,
        /// throws.
        /// </summary>
        internal static VbmProxyOperatingSystem Convert(RESTProxyOperatingSystem rawValue)
        {
            switch (rawValue)
            {
                case RESTProxyOperatingSystem.Windows:
                    return VbmProxyOperatingSystem.Windows;
                case RESTProxyOperatingSystem.Linux:
                    return VbmProxyOperatingSystem.Linux;
            }

            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// Only Disabled, Enabling and Enabled are accepted. Any other member of the source enum
        /// reaches the throw.
        /// </summary>
        internal static VbmProxyMaintenanceModeState Convert(RESTProxyMaintenanceModeState rawValue)
        {
            switch (rawValue)
            {
                case RESTProxyMaintenanceModeState.Disabled:
                    return VbmProxyMaintenanceModeState.Disabled;
                case RESTProxyMaintenanceModeState.Enabling:
                    return VbmProxyMaintenanceModeState.Enabling;
                case RESTProxyMaintenanceModeState.Enabled:
                    return VbmProxyMaintenanceModeState.Enabled;
            }

            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// Unhealthy and Healthy map directly. As in every switch-based overload here, an unknown
        /// value fails in this method instead of being handed on to V7.
        /// </summary>
        internal static VbmHealthStatus Convert(RESTHealthStatus rawValue)
        {
            switch (rawValue)
            {
                case RESTHealthStatus.Unhealthy:
                    return VbmHealthStatus.Unhealthy;
                case RESTHealthStatus.Healthy:
                    return VbmHealthStatus.Healthy;
            }

            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// The sync-state converters below return types from the Models namespace, not
        /// MelneRio.Enums. Each supports two values; any other value throws.
        /// </summary>
        internal static Models.VbmOrganizationLastSyncStateType Convert(RESTOrganizationLastSyncStateType rawValue)
        {
            // The last-sync and current-sync type overloads both accept Incremental and Full, but
            // they return separate Models types, so the result of one cannot be assigned where the
            // other is expected.
            switch (rawValue)
            {
                case RESTOrganizationLastSyncStateType.Incremental:
                    return Models.VbmOrganizationLastSyncStateType.Incremental;
                case RESTOrganizationLastSyncStateType.Full:
                    return Models.VbmOrganizationLastSyncStateType.Full;
            }

            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// Success maps to Success and Error to Error; the result enum carries only these two
        /// outcomes.
        /// </summary>
        internal static Models.VbmOrganizationLastSyncStateResult Convert(RESTOrganizationLastSyncStateResult rawValue)
        {
            switch (rawValue)
            {
                case RESTOrganizationLastSyncStateResult.Success:
                    return Models.VbmOrganizationLastSyncStateResult.Success;
                case RESTOrganizationLastSyncStateResult.Error:
                    return Models.VbmOrganizationLastSyncStateResult.Error;
            }

            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// Mirrors the last-sync type switch case for case, but returns
        /// Models.VbmOrganizationCurrentSyncStateType.
        /// </summary>
        internal static Models.VbmOrganizationCurrentSyncStateType Convert(RESTOrganizationCurrentSyncStateType rawValue)
        {
            switch (rawValue)
            {
                case RESTOrganizationCurrentSyncStateType.Incremental:
                    return Models.VbmOrganizationCurrentSyncStateType.Incremental;
                case RESTOrganizationCurrentSyncStateType.Full:
                    return Models.VbmOrganizationCurrentSyncStateType.Full;
            }

            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }

        /// <summary>
        /// Queued and Running are the only current-sync statuses handled; each case matches one
        /// exact value, so the order of the cases does not change the result.
        /// </summary>
        internal static Models.VbmOrganizationCurrentSyncStateStatus Convert(RESTOrganizationCurrentSyncStateStatus rawValue)
        {
            switch (rawValue)
            {
                case RESTOrganizationCurrentSyncStateStatus.Queued:
                    return Models.VbmOrganizationCurrentSyncStateStatus.Queued;
                case RESTOrganizationCurrentSyncStateStatus.Running:
                    return Models.VbmOrganizationCurrentSyncStateStatus.Running;
            }

            // Uses the same message format as the other switch overloads; for example, an unnamed
            // value 5 gives "Unknown RESTOrganizationCurrentSyncStateStatus: 5".
            throw new InvalidEnumArgumentException($"Unknown {rawValue.GetType().Name}: {rawValue}");
        }
    }
}
