using System;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Ssrs;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// ISsrsSettingsManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class SsrsSettingsManager : ISsrsSettingsManager
    {
        public Task<SsrsSettingsInfo> GetSsrsSettings() => throw new NotSupportedException("not part of this build");
        public Task<SsrsCheckingResultInfo> CheckSsrsConnection(SetSsrsSettingsInfo request) => throw new NotSupportedException("not part of this build");
        public Task UpdateSsrsSettings(string updateKey) => throw new NotSupportedException("not part of this build");
        public Task DisableSsrsSettings() => throw new NotSupportedException("not part of this build");
        public Task UpgradeSsrsSettings() => throw new NotSupportedException("not part of this build");
    }
}
