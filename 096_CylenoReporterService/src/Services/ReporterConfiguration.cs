using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The service's identity (its product, name and version, from its assembly and resources) and the settings
    /// that the whole product shares, kept in the common settings of the database (common.Setting): the first day
    /// of the week, the assistant, the banners and telemetry. A setting never written has its default.
    /// </summary>
    public class ReporterConfiguration : IReporterConfiguration
    {
        private const string ProductName = "Cyleno ONE";
        private static readonly Assembly Service = typeof(ReporterConfiguration).Assembly;

        /// <summary>
        /// The assembly's product is used only when it is set and differs from the assembly name;
        /// otherwise the fixed product name is used.
        /// </summary>
        public string GetProductName() => Service.GetCustomAttribute<AssemblyProductAttribute>()?.Product is { Length: > 0 } product && product != Service.GetName().Name
            ? product
            : ProductName;

        /// <summary>
        /// Build metadata after '+' is dropped: "2.1.0+local" gives "2.1.0". Without the attribute,
        /// the assembly version is used.
        /// </summary>
        public string GetProductVersion() => Service.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion.Split('+')[0]
                                             ?? GetServiceVersion();

        public string GetServiceName() => ServiceShared.EventSource;

        public string GetServiceVersion() => Service.GetName().Version?.ToString() ?? "0.0.0.0";

        public string GetReporterServiceFullname() => $"{GetServiceName()} {GetServiceVersion()}";

        public async Task<DayOfWeek> GetFirstDayOfWeek(CancellationToken cancellationToken)
            => Enum.TryParse<DayOfWeek>(await Get("FirstDayOfWeek", cancellationToken), out var day) ? day : DayOfWeek.Monday;

        public Task SetFirstDayOfWeek(DayOfWeek weekDay, CancellationToken cancellationToken) => Set(cancellationToken, ("FirstDayOfWeek", weekDay.ToString()));

        public async Task<ChatbotConfigurationInfo> GetChatbotConfiguration(CancellationToken cancellationToken)
            => new()
            {
                Enabled = bool.TryParse(await Get("ChatbotEnabled", cancellationToken), out var enabled) && enabled,
                Mode = Enum.TryParse<ChatbotMode>(await Get("ChatbotMode", cancellationToken), out var mode) ? mode : default
            };

        public Task SetChatbotConfiguration(bool? enabled, ChatbotMode? mode, CancellationToken cancellationToken)
            => Set(cancellationToken, ("ChatbotEnabled", enabled?.ToString()), ("ChatbotMode", mode?.ToString()));

        public async Task<BannersSettingsInfo> GetBannersSettings()
        {
            string[] keys = ["EnableConsentBanner", "EnableSensitiveContentBanner", "EnableOutdateDataBanner", "ConsentBannerTitle", "ConsentBannerText", "SensitiveContentBannerText", "SensitiveContentBannerColor"];
            await using var context = new ReporterDbContext();
            // One query for all banner keys. A key never written gives null text and an unset
            // flag.
            var values = await context.CommonSettings.AsNoTracking().Where(s => keys.Contains(s.Key)).ToDictionaryAsync(s => s.Key, s => s.Value);
            string Text(string key) => values.TryGetValue(key, out var value) ? value : null;
            bool Flag(string key) => bool.TryParse(Text(key), out var value) && value;
            return new BannersSettingsInfo
            {
                EnableConsentBanner = Flag("EnableConsentBanner"),
                EnableSensitiveContentBanner = Flag("EnableSensitiveContentBanner"),
                EnableOutdateDataBanner = Flag("EnableOutdateDataBanner"),
                ConsentBannerTitle = Text("ConsentBannerTitle"),
                ConsentBannerText = Text("ConsentBannerText"),
                SensitiveContentBannerText = Text("SensitiveContentBannerText"),
                SensitiveContentBannerColor = Text("SensitiveContentBannerColor")
            };
        }

        /// <summary>Every user sees the "what's new" page again.</summary>
        public async Task ResetWhatsNewShown()
        {
            await using var context = new ReporterDbContext();
            // Only profiles that have properties and have seen the page are touched. Each gets a
            // new properties object, the properties being one stored value. Every property must be
            // carried over here, or it is lost.
            foreach (var profile in await context.UserProfiles.Where(p => p.Properties != null).ToListAsync())
                if (profile.Properties.WhatsNewShown)
                    profile.Properties = new Shared.Infos.UserProfileProperties
                    {
                        WhatsNewShown = false, DashboardsStarred = profile.Properties.DashboardsStarred, TimeZoneId = profile.Properties.TimeZoneId
                    };
            // One save for all profiles, so they are reset together or not at all.
            await context.SaveChangesAsync();
        }

        /// <summary>Null while the administrator has not chosen.</summary>
        public async Task<bool?> IsEnabledSendingTelemetryData(CancellationToken cancellationToken)
            => bool.TryParse(await Get("EnableSendingTelemetryData", cancellationToken), out var enabled) ? enabled : null;

        public Task SetEnabledSendingTelemetryData(bool isEnabled, CancellationToken cancellationToken)
            => Set(cancellationToken, ("EnableSendingTelemetryData", isEnabled.ToString()));

        private static async Task<string> Get(string key, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await context.CommonSettings.AsNoTracking().Where(s => s.Key == key).Select(s => s.Value).FirstOrDefaultAsync(cancellationToken);
        }

        /// <summary>Writes the values given (a null value leaves its setting as it is).</summary>
        private static async Task Set(CancellationToken cancellationToken, params (string Key, string Value)[] values)
        {
            await using var context = new ReporterDbContext();
            // Null values are skipped. If every value is null, the save below writes nothing.
            foreach (var (key, value) in values.Where(v => v.Value != null))
            {
                // The setting is read tracked, so its change is saved. A key never written is
                // added.
                var setting = await context.CommonSettings.FirstOrDefaultAsync(s => s.Key == key, cancellationToken);
                if (setting == null)
                    context.CommonSettings.Add(new CommonSetting { Key = key, Value = value });
                else
                    setting.Value = value;
            }

            // One save for all values given, so they are written together.
            await context.SaveChangesAsync(cancellationToken);
        }
    }
}
