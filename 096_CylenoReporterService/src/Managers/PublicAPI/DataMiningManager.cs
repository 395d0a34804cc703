/*
 * Records client telemetry for the current request. The lines are first written to a dedicated
 * telemetry log, prefixed by the caller's SID when one is known. They are then handed to the
 * monitor data-mining accessor for storage.
 */
namespace Cyleno.Reporter.Service.Managers.PublicAPI;

using Serilog;
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Service.Utils;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.StructuredLogging;

public class DataMiningManager : IDataMiningManager
{
    private ICurrentRequestContext _contextAccessor;
    private IMonitorDataMiningAccessor _monitorAccessor;
    private readonly ILogger _telemetryLogger;

    public DataMiningManager(
        ICurrentRequestContext contextAccessor,
        IMonitorDataMiningAccessor monitorAccessor
    )
    {
        this._contextAccessor = contextAccessor;
        this._monitorAccessor = monitorAccessor;
        _telemetryLogger = LogProvider.GetLogger("", "Cyleno.Reporter.Telemetry", 1);
    }

    /// <summary>
    /// Logging runs before the accessor call, so the log entry is written even if saving later
    /// fails. With no user or an empty SID the prefix is empty, and the message starts with a bare
    /// colon.
    /// </summary>
    public async Task SaveTelemetry(string[] telemetry)
    {
        var user = _contextAccessor.GetUserInfo();
        var sid = !string.IsNullOrEmpty(user?.Sid) ? $"User sid: {user?.Sid}" : string.Empty;

        _telemetryLogger.Info($"{sid}:\r\n{string.Join("\r\n", telemetry)}");

        await _monitorAccessor.SaveTelemetry(telemetry);
    }
}
