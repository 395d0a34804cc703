/*
 * Two integer-coded lists: kinds of report parameter, and audit event types that can serve as a
 * filter. Every member carries an explicit number, so reordering lines leaves each value
 * unchanged. Renaming a member does change the text that ToString produces and Enum.Parse accepts.
 * Neither enum defines zero, so default(RSParameterType) or an unset field holds a value with no
 * name. RSParameterType numbers its members 1 to 30, then jumps to 60 and 200, while
 * ObjectAuditTypeFilter runs from 1 to 397 with no gaps.
 */
namespace DataSets {
    /// <summary>
    /// Each member has a fixed int value. A cast from an int that matches no member still compiles
    /// and runs: (RSParameterType)31 gives a value for which Enum.IsDefined returns false and
    /// ToString yields "31".
    /// </summary>
    public enum RSParameterType
    {
        /// <summary>
        /// SessionId and EndSessionId sit at 1 and 2, but BeginSessionId is 26, so the three
        /// session-related members do not share one contiguous range.
        /// </summary>
        SessionId = 1,

        EndSessionId = 2,

        RootIDsXml = 3,

        SortBy = 4,

        GroupBy = 5,

        ObjectType = 6,

        Properties = 7,

        Calendar = 8,

        Textbox = 9,

        CheckBox = 10,

        Numeric = 11,

        CustomFilter = 12,

        BusinessView = 13,

        /// <summary>
        /// IsInterval, Interval and IntervalPeriod take the consecutive values 14 to 16.
        /// </summary>
        IsInterval = 14,

        Interval = 15,

        IntervalPeriod = 16,

        Combobox = 17,

        AutoGenerate = 18,

        /// <summary>
        /// DateInterval, DateIntervalPeriod, DateIntervalFrom and DateIntervalTo take the
        /// consecutive values 19 to 22.
        /// </summary>
        DateInterval = 19,

        DateIntervalPeriod = 20,

        DateIntervalFrom = 21,

        DateIntervalTo = 22,

        ProcessAsAlarm = 23,

        CheckCombo = 24,

        Spinner = 25,

        BeginSessionId = 26,

        HVTree = 27,

        VMTree = 28,

        AnyList = 29,

        /// <summary>
        /// BackupTree closes the contiguous block at 30. C# gives a member with no explicit number
        /// the previous value plus one, so a member added after this line without a number would
        /// become 31.
        /// </summary>
        BackupTree = 30,
        
        /// <summary>
        /// TimeCalendar skips from 30 to 60, so no member of this enum uses 31 to 59, and new
        /// members can take those numbers without colliding.
        /// </summary>
        TimeCalendar = 60,

        /// <summary>
        /// ReportSections at 200 is the largest value here. A member written after it with no
        /// number would become 201.
        /// </summary>
        ReportSections = 200,
    }

    /// <summary>
    /// The type has no Flags attribute, so OR-ing members does not build a set: AccountCreatedEvent
    /// | AccountRemovedEvent is 1 | 2 = 3, which is AccountUpdatedEvent. Members are listed in
    /// case-insensitive alphabetical order, with numbers rising by one. Placing a new name at its
    /// alphabetical spot would therefore renumber every later member. Giving it 398 at the end
    /// keeps all existing numbers.
    /// </summary>
    public enum ObjectAuditTypeFilter
    {
        /// <summary>
        /// Each family of related names forms one contiguous run of numbers. Account events, for
        /// example, take 1 to 3.
        /// </summary>
        AccountCreatedEvent = 1,

        AccountRemovedEvent = 2,

        AccountUpdatedEvent = 3,

        AdminPasswordNotChangedEvent = 4,

        /// <summary>
        /// Alarm events run from 5 (AlarmActionTriggeredEvent) to 15 (AlarmStatusChangedEvent).
        /// </summary>
        AlarmActionTriggeredEvent = 5,

        AlarmCreatedEvent = 6,

        AlarmEmailCompletedEvent = 7,

        AlarmEmailFailedEvent = 8,

        AlarmReconfiguredEvent = 9,

        AlarmRemovedEvent = 10,

        AlarmScriptCompleteEvent = 11,

        AlarmScriptFailedEvent = 12,

        AlarmSnmpCompletedEvent = 13,

        AlarmSnmpFailedEvent = 14,

        AlarmStatusChangedEvent = 15,

        AllVirtualMachinesLicensedEvent = 16,

        AlreadyAuthenticatedSessionEvent = 17,

        BadUsernameSessionEvent = 18,

        CanceledHostOperationEvent = 19,

        ClusterComplianceCheckedEvent = 20,

        /// <summary>
        /// Cluster events run from 20 to 25, and custom field events follow at 26 to 30.
        /// </summary>
        ClusterCreatedEvent = 21,

        ClusterDestroyedEvent = 22,

        ClusterOvercommittedEvent = 23,

        ClusterReconfiguredEvent = 24,

        ClusterStatusChangedEvent = 25,

        CustomFieldDefAddedEvent = 26,

        CustomFieldDefEvent = 27,

        CustomFieldDefRemovedEvent = 28,

        CustomFieldDefRenamedEvent = 29,

        CustomFieldValueChangedEvent = 30,

        /// <summary>
        /// Customization members take 31 to 37. Some members here lack the Event suffix, such as
        /// CustomizationFailed, CustomizationSucceeded, DatastorePrincipalConfigured,
        /// FailoverLevelRestored and UserAssignedToGroup. A name built by appending "Event" to a
        /// stem would not parse into these.
        /// </summary>
        CustomizationFailed = 31,

        CustomizationLinuxIdentityFailed = 32,

        CustomizationNetworkSetupFailed = 33,

        CustomizationStartedEvent = 34,

        CustomizationSucceeded = 35,

        CustomizationSysprepFailed = 36,

        CustomizationUnknownFailure = 37,

        /// <summary>
        /// Das members run from 38 to 46. Datacenter members take 47 and 48.
        /// </summary>
        DasAdmissionControlDisabledEvent = 38,

        DasAdmissionControlEnabledEvent = 39,

        DasAgentFoundEvent = 40,

        DasAgentUnavailableEvent = 41,

        DasClusterIsolatedEvent = 42,

        DasDisabledEvent = 43,

        DasEnabledEvent = 44,

        DasHostFailedEvent = 45,

        DasHostIsolatedEvent = 46,

        DatacenterCreatedEvent = 47,

        DatacenterRenamedEvent = 48,

        /// <summary>
        /// Datastore members run from 49 to 59.
        /// </summary>
        DatastoreCapacityIncreasedEvent = 49,

        DatastoreDestroyedEvent = 50,

        DatastoreDiscoveredEvent = 51,

        DatastoreDuplicatedEvent = 52,

        DatastoreFileCopiedEvent = 53,

        DatastoreFileDeletedEvent = 54,

        DatastoreFileMovedEvent = 55,

        DatastorePrincipalConfigured = 56,

        DatastoreRemovedOnHostEvent = 57,

        DatastoreRenamedEvent = 58,

        DatastoreRenamedOnHostEvent = 59,

        /// <summary>
        /// Drs members run from 60 to 72.
        /// </summary>
        DrsDisabledEvent = 60,

        DrsEnabledEvent = 61,

        DrsEnteredStandbyModeEvent = 62,

        DrsEnteringStandbyModeEvent = 63,

        DrsExitedStandbyModeEvent = 64,

        DrsExitingStandbyModeEvent = 65,

        DrsExitStandbyModeFailedEvent = 66,

        DrsInvocationFailedEvent = 67,

        DrsRecoveredFromFailureEvent = 68,

        DrsResourceConfigureFailedEvent = 69,

        DrsResourceConfigureSyncedEvent = 70,

        DrsVmMigratedEvent = 71,

        DrsVmPoweredOnEvent = 72,

        DuplicateIpDetectedEvent = 73,

        /// <summary>
        /// DVPortgroup members take 74 to 77 and Dvs members take 78 to 102. The upper-case DV
        /// names sort beside the mixed-case Dvs names only because the ordering ignores case.
        /// </summary>
        DVPortgroupCreatedEvent = 74,

        DVPortgroupDestroyedEvent = 75,

        DVPortgroupReconfiguredEvent = 76,

        DVPortgroupRenamedEvent = 77,

        DvsCreatedEvent = 78,

        DvsDestroyedEvent = 79,

        /// <summary>
        /// DvsEvent (80), like GeneralEvent (113), ProfileEvent (218), TaskEvent (241) and VmEvent
        /// (287), is a single value. Nothing in this enum groups the other members of its family
        /// under it, so matching VmEvent matches only 287.
        /// </summary>
        DvsEvent = 80,

        DvsHostBackInSyncEvent = 81,

        DvsHostJoinedEvent = 82,

        DvsHostLeftEvent = 83,

        DvsHostWentOutOfSyncEvent = 84,

        DvsMergedEvent = 85,

        DvsPortBlockedEvent = 86,

        DvsPortConnectedEvent = 87,

        DvsPortCreatedEvent = 88,

        DvsPortDeletedEvent = 89,

        DvsPortDisconnectedEvent = 90,

        DvsPortJoinPortgroupEvent = 91,

        DvsPortLeavePortgroupEvent = 92,

        DvsPortLinkDownEvent = 93,

        DvsPortLinkUpEvent = 94,

        DvsPortReconfiguredEvent = 95,

        DvsPortUnblockedEvent = 96,

        DvsReconfiguredEvent = 97,

        DvsRenamedEvent = 98,

        DvsUpgradeAvailableEvent = 99,

        DvsUpgradedEvent = 100,

        DvsUpgradeInProgressEvent = 101,

        DvsUpgradeRejectedEvent = 102,

        /// <summary>
        /// Maintenance, standby and upgrade members share the 103 to 111 stretch, interleaved by
        /// name rather than grouped by topic.
        /// </summary>
        EnteredMaintenanceModeEvent = 103,

        EnteredStandbyModeEvent = 104,

        EnteringMaintenanceModeEvent = 105,

        EnteringStandbyModeEvent = 106,

        ErrorUpgradeEvent = 107,

        ExitedStandbyModeEvent = 108,

        ExitingStandbyModeEvent = 109,

        ExitMaintenanceModeEvent = 110,

        ExitStandbyModeFailedEvent = 111,

        FailoverLevelRestored = 112,

        GeneralEvent = 113,

        /// <summary>
        /// The General members run from 113 to 120.
        /// </summary>
        GeneralHostErrorEvent = 114,

        GeneralHostInfoEvent = 115,

        GeneralHostWarningEvent = 116,

        GeneralUserEvent = 117,

        GeneralVmErrorEvent = 118,

        GeneralVmInfoEvent = 119,

        GeneralVmWarningEvent = 120,

        GhostDvsProxySwitchDetectedEvent = 121,

        GhostDvsProxySwitchRemovedEvent = 122,

        GlobalMessageChangedEvent = 123,

        HealthStatusChangedEvent = 124,

        /// <summary>
        /// Host members run from 125 (HostAddedEvent) to 185 (HostWwnConflictEvent). Within that
        /// run, the HostCnxFailed members take 129 to 141.
        /// </summary>
        HostAddedEvent = 125,

        HostAddFailedEvent = 126,

        HostAdminDisableEvent = 127,

        HostAdminEnableEvent = 128,

        HostCnxFailedAccountFailedEvent = 129,

        HostCnxFailedAlreadyManagedEvent = 130,

        HostCnxFailedBadCcagentEvent = 131,

        HostCnxFailedBadUsernameEvent = 132,

        HostCnxFailedBadVersionEvent = 133,

        HostCnxFailedCcagentUpgradeEvent = 134,

        HostCnxFailedEvent = 135,

        HostCnxFailedNetworkErrorEvent = 136,

        HostCnxFailedNoAccessEvent = 137,

        HostCnxFailedNoConnectionEvent = 138,

        HostCnxFailedNoLicenseEvent = 139,

        HostCnxFailedNotFoundEvent = 140,

        HostCnxFailedTimeoutEvent = 141,

        HostComplianceCheckedEvent = 142,

        HostCompliantEvent = 143,

        HostConfigAppliedEvent = 144,

        HostConnectedEvent = 145,

        HostConnectionLostEvent = 146,

        HostDasDisabledEvent = 147,

        HostDasDisablingEvent = 148,

        HostDasEnabledEvent = 149,

        HostDasEnablingEvent = 150,

        HostDasErrorEvent = 151,

        HostDasOkEvent = 152,

        HostDisconnectedEvent = 153,

        HostEnableAdminFailedEvent = 154,

        HostExtraNetworksEvent = 155,

        HostGetShortNameFailedEvent = 156,

        HostInventoryFullEvent = 157,

        HostInventoryUnreadableEvent = 158,

        HostIpChangedEvent = 159,

        HostIpInconsistentEvent = 160,

        HostIpToShortNameFailedEvent = 161,

        HostIsolationIpPingFailedEvent = 162,

        HostLicenseExpiredEvent = 163,

        HostMissingNetworksEvent = 164,

        HostMonitoringStateChangedEvent = 165,

        HostNoAvailableNetworksEvent = 166,

        HostNoHAEnabledPortGroupsEvent = 167,

        HostNonCompliantEvent = 168,

        HostNoRedundantManagementNetworkEvent = 169,

        HostNotInClusterEvent = 170,

        HostOvercommittedEvent = 171,

        HostPrimaryAgentNotShortNameEvent = 172,

        HostProfileAppliedEvent = 173,

        HostReconnectionFailedEvent = 174,

        HostRemovedEvent = 175,

        HostShortNameInconsistentEvent = 176,

        HostShortNameToIpFailedEvent = 177,

        HostShutdownEvent = 178,

        HostStatusChangedEvent = 179,

        HostSyncFailedEvent = 180,

        HostUpgradeFailedEvent = 181,

        HostUserWorldSwapNotEnabledEvent = 182,

        HostVnicConnectedToCustomizedDVPortEvent = 183,

        HostWwnChangedEvent = 184,

        HostWwnConflictEvent = 185,

        IncorrectHostInformationEvent = 186,

        InfoUpgradeEvent = 187,

        InsufficientFailoverResourcesEvent = 188,

        InvalidEditionEvent = 189,

        /// <summary>
        /// License members run from 190 to 194, and migration members from 198 to 203.
        /// </summary>
        LicenseExpiredEvent = 190,

        LicenseNonComplianceEvent = 191,

        LicenseRestrictedEvent = 192,

        LicenseServerAvailableEvent = 193,

        LicenseServerUnavailableEvent = 194,

        LocalDatastoreCreatedEvent = 195,

        LockerMisconfiguredEvent = 196,

        LockerReconfiguredEvent = 197,

        MigrationErrorEvent = 198,

        MigrationHostErrorEvent = 199,

        MigrationHostWarningEvent = 200,

        MigrationResourceErrorEvent = 201,

        MigrationResourceWarningEvent = 202,

        MigrationWarningEvent = 203,

        NASDatastoreCreatedEvent = 204,

        NoAccessUserEvent = 205,

        NoDatastoresConfiguredEvent = 206,

        NoLicenseEvent = 207,

        NoMaintenanceModeDrsRecommendationForVM = 208,

        NotEnoughResourcesToStartVmEvent = 209,

        OutOfSyncDvsHost = 210,

        /// <summary>
        /// Permission members take 211 to 213, and profile members take 214 to 220.
        /// </summary>
        PermissionAddedEvent = 211,

        PermissionRemovedEvent = 212,

        PermissionUpdatedEvent = 213,

        ProfileAssociatedEvent = 214,

        ProfileChangedEvent = 215,

        ProfileCreatedEvent = 216,

        ProfileDissociatedEvent = 217,

        ProfileEvent = 218,

        ProfileReferenceHostChangedEvent = 219,

        ProfileRemovedEvent = 220,

        /// <summary>
        /// Resource pool members take 221 to 224. Role members follow at 226 to 228, after
        /// ResourceViolatedEvent at 225.
        /// </summary>
        ResourcePoolCreatedEvent = 221,

        ResourcePoolDestroyedEvent = 222,

        ResourcePoolMovedEvent = 223,

        ResourcePoolReconfiguredEvent = 224,

        ResourceViolatedEvent = 225,

        RoleAddedEvent = 226,

        RoleRemovedEvent = 227,

        RoleUpdatedEvent = 228,

        /// <summary>
        /// Scheduled task members run from 229 to 237.
        /// </summary>
        ScheduledTaskCompletedEvent = 229,

        ScheduledTaskCreatedEvent = 230,

        ScheduledTaskEmailCompletedEvent = 231,

        ScheduledTaskEmailFailedEvent = 232,

        ScheduledTaskEvent = 233,

        ScheduledTaskFailedEvent = 234,

        ScheduledTaskReconfiguredEvent = 235,

        ScheduledTaskRemovedEvent = 236,

        ScheduledTaskStartedEvent = 237,

        ServerLicenseExpiredEvent = 238,

        ServerStartedSessionEvent = 239,

        SessionTerminatedEvent = 240,

        TaskEvent = 241,

        TaskTimeoutEvent = 242,

        TemplateBeingUpgradedEvent = 243,

        TemplateUpgradedEvent = 244,

        TemplateUpgradeFailedEvent = 245,

        TimedOutHostOperationEvent = 246,

        UnlicensedVirtualMachinesEvent = 247,

        UnlicensedVirtualMachinesFoundEvent = 248,

        UpdatedAgentBeingRestartedEvent = 249,

        UpgradeEvent = 250,

        UserAssignedToGroup = 251,

        UserPasswordChanged = 252,

        UserUnassignedFromGroup = 253,

        UserUpgradeEvent = 254,

        VcAgentUninstalledEvent = 255,

        VcAgentUninstallFailedEvent = 256,

        VcAgentUpgradedEvent = 257,

        VcAgentUpgradeFailedEvent = 258,

        VimAccountPasswordChangedEvent = 259,

        /// <summary>
        /// Vm members run from 260 to 371. VMFSDatastore members (304 to 306) and
        /// VMotionLicenseExpiredEvent (326) sit inside that run because the ordering ignores case.
        /// </summary>
        VmAcquiredMksTicketEvent = 260,

        VmAutoRenameEvent = 261,

        VmBeingClonedEvent = 262,

        VmBeingCreatedEvent = 263,

        VmBeingDeployedEvent = 264,

        VmBeingHotMigratedEvent = 265,

        VmBeingMigratedEvent = 266,

        VmBeingRelocatedEvent = 267,

        VmClonedEvent = 268,

        VmCloneFailedEvent = 269,

        VmConfigMissingEvent = 270,

        VmConnectedEvent = 271,

        VmCreatedEvent = 272,

        VmDasBeingResetEvent = 273,

        VmDasBeingResetWithScreenshotEvent = 274,

        VmDasResetFailedEvent = 275,

        VmDasUpdateErrorEvent = 276,

        VmDasUpdateOkEvent = 277,

        VmDateRolledBackEvent = 278,

        VmDeployedEvent = 279,

        VmDeployFailedEvent = 280,

        VmDisconnectedEvent = 281,

        VmDiscoveredEvent = 282,

        VmDiskFailedEvent = 283,

        VmEmigratingEvent = 284,

        VmEndRecordingEvent = 285,

        VmEndReplayingEvent = 286,

        VmEvent = 287,

        VmFailedMigrateEvent = 288,

        VmFailedRelayoutEvent = 289,

        VmFailedRelayoutOnVmfs2DatastoreEvent = 290,

        VmFailedStartingSecondaryEvent = 291,

        VmFailedToPowerOffEvent = 292,

        VmFailedToPowerOnEvent = 293,

        VmFailedToRebootGuestEvent = 294,

        VmFailedToResetEvent = 295,

        VmFailedToShutdownGuestEvent = 296,

        VmFailedToStandbyGuestEvent = 297,

        VmFailedToSuspendEvent = 298,

        VmFailedUpdatingSecondaryConfig = 299,

        VmFailoverFailed = 300,

        VmFaultToleranceStateChangedEvent = 301,

        VmFaultToleranceTurnedOffEvent = 302,

        VmFaultToleranceVmTerminatedEvent = 303,

        /// <summary>
        /// "VMFS" compares after "VmFault" and before "VmGuest" when case is ignored, which places
        /// these three members at 304 to 306.
        /// </summary>
        VMFSDatastoreCreatedEvent = 304,

        VMFSDatastoreExpandedEvent = 305,

        VMFSDatastoreExtendedEvent = 306,

        VmGuestRebootEvent = 307,

        VmGuestShutdownEvent = 308,

        VmGuestStandbyEvent = 309,

        VmHealthMonitoringStateChangedEvent = 310,

        VmInstanceUuidAssignedEvent = 311,

        VmInstanceUuidChangedEvent = 312,

        VmInstanceUuidConflictEvent = 313,

        VmMacAssignedEvent = 314,

        VmMacChangedEvent = 315,

        VmMacConflictEvent = 316,

        VmMaxFTRestartCountReached = 317,

        VmMaxRestartCountReached = 318,

        VmMessageErrorEvent = 319,

        VmMessageEvent = 320,

        VmMessageWarningEvent = 321,

        VmMigratedEvent = 322,

        VmNoCompatibleHostForSecondaryEvent = 323,

        VmNoNetworkAccessEvent = 324,

        VmOrphanedEvent = 325,

        /// <summary>
        /// "VMotion" falls between "VmOrphaned" and "VmPowered" under case-insensitive order, which
        /// gives it 326.
        /// </summary>
        VMotionLicenseExpiredEvent = 326,

        VmPoweredOffEvent = 327,

        VmPoweredOnEvent = 328,

        VmPoweringOnWithCustomizedDVPortEvent = 329,

        VmPowerOffOnIsolationEvent = 330,

        VmPrimaryFailoverEvent = 331,

        VmReconfiguredEvent = 332,

        VmRegisteredEvent = 333,

        VmRelayoutSuccessfulEvent = 334,

        VmRelayoutUpToDateEvent = 335,

        VmRelocatedEvent = 336,

        VmRelocateFailedEvent = 337,

        VmRemoteConsoleConnectedEvent = 338,

        VmRemoteConsoleDisconnectedEvent = 339,

        VmRemovedEvent = 340,

        VmRenamedEvent = 341,

        VmResettingEvent = 342,

        VmResourcePoolMovedEvent = 343,

        VmResourceReallocatedEvent = 344,

        VmRestartedOnAlternateHostEvent = 345,

        VmResumingEvent = 346,

        VmSecondaryAddedEvent = 347,

        VmSecondaryDisabledBySystemEvent = 348,

        VmSecondaryDisabledEvent = 349,

        VmSecondaryEnabledEvent = 350,

        VmSecondaryStartedEvent = 351,

        VmShutdownOnIsolationEvent = 352,

        VmStartingEvent = 353,

        VmStartingSecondaryEvent = 354,

        VmStartRecordingEvent = 355,

        VmStartReplayingEvent = 356,

        VmStaticMacConflictEvent = 357,

        VmStoppingEvent = 358,

        VmSuspendedEvent = 359,

        VmSuspendingEvent = 360,

        VmTimedoutStartingSecondaryEvent = 361,

        VmUnsupportedStartingEvent = 362,

        VmUpgradeCompleteEvent = 363,

        VmUpgradeFailedEvent = 364,

        VmUpgradingEvent = 365,

        VmUuidAssignedEvent = 366,

        VmUuidChangedEvent = 367,

        VmUuidConflictEvent = 368,

        VmWwnAssignedEvent = 369,

        VmWwnChangedEvent = 370,

        VmWwnConflictEvent = 371,

        /// <summary>
        /// WarningUpgradeEvent at 372 ends the alphabetical, capitalized run.
        /// </summary>
        WarningUpgradeEvent = 372,

        /// <summary>
        /// The lower-case members below break the alphabetical order but keep the numbering
        /// unbroken. The com_evteto_ names take 373 to 379.
        /// </summary>
        com_evteto_license_AddLicenseEvent = 373,

        com_evteto_license_AssignLicenseEvent = 374,

        com_evteto_license_LicenseAssignFailedEvent = 375,

        com_evteto_license_LicenseExpiryEvent = 376,

        com_evteto_license_RemoveLicenseEvent = 377,

        com_evteto_license_UnassignLicenseEvent = 378,

        com_evteto_vc_cim_CIMGroupHealthStateChanged = 379,

        /// <summary>
        /// The vprob_ names take 380 to 397.
        /// </summary>
        vprob_net_connectivity_lost = 380,

        vprob_net_e1000_tso6_notsupported = 381,

        vprob_net_migrate_bindtovmk = 382,

        vprob_net_proxyswitch_port_unavailable = 383,

        vprob_net_redundancy_degraded = 384,

        vprob_net_redundancy_lost = 385,

        vprob_storage_connectivity_lost = 386,

        vprob_storage_redundancy_degraded = 387,

        vprob_storage_redundancy_lost = 388,

        vprob_vmfs_heartbeat_recovered = 389,

        vprob_vmfs_heartbeat_timedout = 390,

        vprob_vmfs_heartbeat_unrecoverable = 391,

        vprob_vmfs_journal_createfailed = 392,

        vprob_vmfs_lock_corruptondisk = 393,

        vprob_vmfs_nfs_server_disconnect = 394,

        vprob_vmfs_nfs_server_restored = 395,

        vprob_vmfs_resource_corruptondisk = 396,

        /// <summary>
        /// At 397 this is the highest value in the enum, and no member follows it.
        /// </summary>
        vprob_vmfs_volume_locked = 397,
    }
}
