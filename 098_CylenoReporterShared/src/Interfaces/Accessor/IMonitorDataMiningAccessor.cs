/*
 * Declares one asynchronous operation that saves telemetry passed as a string array.
 */
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    public interface IMonitorDataMiningAccessor
    {
        Task SaveTelemetry(string[] telemetry);
    }
}
