using System;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Infos.Collectors;

namespace Cyleno.Reporter.Shared.Infos
{
    public class AppConfiguration
    {
        public AppInfoFormats Formats { get; set; }

        public CurrentUserInfo CurrentUser { get; set; }

        public OperationModeInformation OperationMode { get; set; }

        public bool NeedUserSync { get; set; }

        public Infrastructure[] Infrastructures { get; set; }

        public string ReportViewerUri { get; set; }

        public bool ServiceIsBusy { get; set; }

        public int MaximumReportBuilderReports { get; set; }

        public int MaximumCustomReportProperties { get; set; }

        public int UiSessionTimeoutMinutes { get; set; }

        public int MaxUploadFileSizeBytes { get; set; }

        public string Version { get; set; }

        public bool WhatsNewShown { get; set; }

        /// <summary>
        /// Show or hide classified banner.
        /// </summary>
        public bool UiClassifiedMode { get; set; }

        /// <summary>
        /// Classified stripe banner text.
        /// </summary>
        public string UiClassifiedStripeText { get; set; }

        /// <summary>
        /// Background color of the classified banner in HTML/CSS format.
        /// </summary>
        public string UiClassifiedStripeBackgroundColor { get; set; }

        /// <summary>
        /// Flag that determines whether last user logon date is collected.
        /// </summary>
        public bool EnableUserLastLogonTracking { get; set; }

        /// <summary>
        /// Gets date of the last user logon.
        /// </summary>
        public DateTimeOffset? LastUserLogon { get; set; }

        /// <summary>
        /// Gets date of the last user logon fail.
        /// </summary>
        public DateTimeOffset? LastUserFailLogon { get; set; }

        /// <summary>
        /// Gets the day that is considered the beginning of the week.
        /// </summary>
        public DayOfWeek FirstDayOfWeek { get; set; }

        /// <summary>
        /// Gets current user timezone ID. Will be null when user WITHOUT timezone.
        /// </summary>
        public string TimeZoneId { get; set; }

        /// <summary>
        /// Gets current Reporter Server configured timezone ID.
        /// </summary>
        public string ServerTimeZoneId { get; set; }

        /// <summary>
        /// Gets server name.
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// Account UID for VUIA context.
        /// </summary>
        public Guid? UserContextId { get; set; }

        /// <summary>
        /// Whether MelneRio.Agent should be automatically deployed when server is added to Cyleno ONE Console.
        /// </summary>
        public bool DeployAgentWhenServerAdded { get; set; }

        /// <summary>
        /// Whether send telemetry data.
        /// </summary>
        public bool? EnableSendingTelemetryData { get; set; }
    }
}
