/*
 * Declares SSRS settings operations: read, connection check, update by key, disable and upgrade.
 * Each one is asynchronous.
 */
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Ssrs;

namespace Cyleno.Reporter.Shared.Interfaces;

public interface ISsrsSettingsManager
{
    Task<SsrsSettingsInfo> GetSsrsSettings();

    Task<SsrsCheckingResultInfo> CheckSsrsConnection(SetSsrsSettingsInfo request);

    Task UpdateSsrsSettings(string updateKey);

    Task DisableSsrsSettings();

    Task UpgradeSsrsSettings();
}
