/*
 * Defines the host's configuration shape: folders, package repository options, logging,
 * registration queue size and guest-agent timing, grouped into nested settings classes.
 */
using System;
using System.Collections.Generic;
using MelneRio.Agent.Configuration;

namespace MelneRio.Agent.Host
{
    /// <summary>
    /// Default implementation of the config for MelneRio.Agent.Host
    /// </summary>
    public class OneAgentHostConfig
    {
        [YamlCustom(DoNotSave = true)]
        public string? Config { get; set; }

        /// <summary>
        /// Initialized with null!, so it is null until configuration binding fills it.
        /// </summary>
        public CommonFoldersConfig Folders { get; set; } = null!;

        public OneAgentHostPackagesRepositoryConfig PackagesRepository { get; set; } = null!;

        public LoggerGlobalConfig Logging { get; set; }

        public int MaxAgentRegistrationQueueSize { get; set; }

        public GuestAgentsSettings GuestAgentsSettings { get; set; } = new();
    }

    public class OneAgentHostPackagesRepositoryConfig
    {
        /// <summary>
        /// Checked by the host service both at start and when the master agent registers.
        /// </summary>
        public bool SyncWithAgentRepository { get; set; }

        public TimeSpan PackageCacheTimeout { get; set; }

        public int MaxParallelPackageUpgrades { get; set; }

        public bool DowngradeRemotePackages { get; set; }

        public List<string> SyncPackageTypes { get; set; } = new();
    }

    public class GuestAgentsSettings
    {
        /// <summary>
        /// Defaults of 5 and 10 minutes apply when the config omits these values.
        /// </summary>
        public TimeSpan InactiveGuestCheckInterval { get; set; } = TimeSpan.FromMinutes(5);
        
        public TimeSpan MaxGuestInactivityPeriod { get; set; } = TimeSpan.FromMinutes(10);
    }
}
