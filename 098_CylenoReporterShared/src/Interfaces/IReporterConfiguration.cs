/*
 * Declares product and service identity getters and persisted settings: first day of week,
 * chatbot, banners, the what's-new reset and telemetry sending.
 */
using Cyleno.Reporter.Shared.Infos.Banners;
using System.Threading.Tasks;
using System;
using System.Threading;
using Cyleno.Reporter.Shared.Infos.Chatbot;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface IReporterConfiguration
{
    string GetProductName();

    string GetProductVersion();

    /// <summary>
    /// The explicit public modifier means the same as the default accessibility of interface
    /// members.
    /// </summary>
    public string GetServiceName();

    public string GetServiceVersion();

    public string GetReporterServiceFullname();

    public Task<DayOfWeek> GetFirstDayOfWeek(CancellationToken cancellationToken);

    public Task SetFirstDayOfWeek(DayOfWeek weekDay, CancellationToken cancellationToken);

    Task<ChatbotConfigurationInfo> GetChatbotConfiguration(CancellationToken cancellationToken);
    /// <summary>
    /// Both arguments are nullable, so a caller may pass null for either.
    /// </summary>
    Task SetChatbotConfiguration(bool? enabled, Enums.ChatbotMode? mode, CancellationToken cancellationToken);

    Task<BannersSettingsInfo> GetBannersSettings();

    Task ResetWhatsNewShown();

    /// <summary>
    /// The nullable result gives three states: enabled, disabled, or null.
    /// </summary>
    Task<bool?> IsEnabledSendingTelemetryData(CancellationToken cancellationToken);

    Task SetEnabledSendingTelemetryData(bool isEnabled, CancellationToken cancellationToken);
}
