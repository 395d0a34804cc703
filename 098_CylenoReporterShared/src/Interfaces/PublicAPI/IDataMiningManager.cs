/*
 * Declares one asynchronous operation that accepts an array of telemetry strings.
 */
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	public interface IDataMiningManager
	{
		Task SaveTelemetry(string[] telemetry);
	}
}
