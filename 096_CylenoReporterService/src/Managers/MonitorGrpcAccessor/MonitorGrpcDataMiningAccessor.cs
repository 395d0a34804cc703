/*
 * Sends telemetry strings to a monitor data-mining gRPC service by building a client over the base
 * accessor's channel and running the call through the base class's token-aware helper.
 */
namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

using System.Threading.Tasks;

using Google.Protobuf.WellKnownTypes;

using Serilog;
using Cyleno.StructuredLogging;

using MelneRio.Proto.Monitor;
using static MelneRio.Proto.Monitor.MonitorDataMiningService;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;

public class MonitorGrpcDataMiningAccessor(
    ICurrentRequestContext currentRequestContext,
    ICertProviderService certProviderService,
    IAccessTokenProvider tokenProvider)
    : BaseMonitorGrpcAccessor(currentRequestContext, certProviderService, tokenProvider), IMonitorDataMiningAccessor
{
    /// <summary>
    /// Each access builds a new client over the inherited channel, and nothing is cached.
    /// </summary>
    private MonitorDataMiningServiceClient DataMiningServiceClient
        => new(GrpcChannelInst);

    public async Task SaveTelemetry(string[] telemetry)
    {
        using var _ = Logger.Operation();
        // The collection initializer adds every array element to the request's repeated Telemetry
        // field.
        await CallWithTokenAsync(async () => await DataMiningServiceClient.SaveTelemetryAsync(new SaveTelemetryRequest { Telemetry = { telemetry } }), null, false, true);
    }
}
