using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IReporterConfiguration in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ReporterConfiguration : IReporterConfiguration
    {
        public string GetProductName() => throw new NotSupportedException("not part of this build");
        public string GetProductVersion() => throw new NotSupportedException("not part of this build");
        public string GetServiceName() => throw new NotSupportedException("not part of this build");
        public string GetServiceVersion() => throw new NotSupportedException("not part of this build");
        public string GetReporterServiceFullname() => throw new NotSupportedException("not part of this build");
        public Task<DayOfWeek> GetFirstDayOfWeek(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task SetFirstDayOfWeek(DayOfWeek weekDay, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ChatbotConfigurationInfo> GetChatbotConfiguration(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task SetChatbotConfiguration(bool? enabled, Cyleno.Reporter.Shared.Enums.ChatbotMode? mode, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<BannersSettingsInfo> GetBannersSettings() => throw new NotSupportedException("not part of this build");
        public Task ResetWhatsNewShown() => throw new NotSupportedException("not part of this build");
        public Task<bool?> IsEnabledSendingTelemetryData(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task SetEnabledSendingTelemetryData(bool isEnabled, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
