/*
 * Relays log-analysis requests to the log analyzer satellite of the master agent. It also raises
 * OnMasterSatelliteConnected when that satellite's pier connects. Most methods fetch the master
 * contract, wrap the call in a logging operation, convert the result into the interface's own
 * types, and log and rethrow any exception. GetLogAnalysisResult and GetJobState treat a remote
 * error of type IndexOutOfRangeException as a missing job rather than a failure.
 * GetLogAnalyzerInfo differs from the rest: it queries the log analyzer satellite of the given
 * agent, not the master.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Serilog;
using MelneRio.Agent.Configuration.Logging;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.LogAnalyzer.Interface;
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using Cyleno.StructuredLogging;
using ILogAnalyzerMasterContract = MelneRio.Agent.LogAnalyzer.Interface.ILogAnalyzerMasterContract;

namespace MelneRio.Agent.Shell.VidService
{
    /// <summary>
    /// ComSourceInterfaces names IVidControllerEvents as the COM event interface, which lets COM
    /// clients receive OnMasterSatelliteConnected.
    /// </summary>
    [Guid("4FBBF2F3-E542-4CC3-98F3-21B189341806")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVidControllerEvents))]
    public class VidController : IVidController
    {
        #region Private Variables

        private readonly IOneAgentHostServer _agentHostServer;

        /// <summary>
        /// The logger is fetched from OneAgentLogProvider on every access rather than stored in a
        /// field.
        /// </summary>
        private static ILogger Log => OneAgentLogProvider.MainLogSerilog;
        /// <summary>
        /// Identifies the master agent's log analyzer satellite. The pier-connected handler
        /// compares every connecting pier against it.
        /// </summary>
        private readonly NetworkPierId _masterPierId = new NetworkPierId(OneAgentInterfaceConstants.MasterAgentId, LogAnalyzerPackage.SatelliteType);

        #endregion Private Variables

        #region C-tor
        public VidController(IOneAgentHostServer agentHostServer
            , IAgentHostNotifications agentHostNotifications)
        {
            _agentHostServer = agentHostServer;
            // Only a connection of exactly this pier raises the event; other piers, including
            // other agents' log analyzer satellites, are ignored. The null-conditional Invoke
            // skips the call when there are no subscribers.
            agentHostNotifications.OnPierConnected += (messagingMasterWrapper, networkPier, processId) =>
            {
                if (networkPier.Equals(_masterPierId))
                    OnMasterSatelliteConnected?.Invoke();
            };
        }
        #endregion

        public event SatelliteConnected OnMasterSatelliteConnected;

        /// <summary>
        /// Builds the same id as _masterPierId and looks the contract up again on every call.
        /// </summary>
        private ILogAnalyzerMasterContract GetLogAnalyzerMasterContract()
        {
            return _agentHostServer.GetRemoteContract<ILogAnalyzerMasterContract>(new NetworkPierId(OneAgentInterfaceConstants.MasterAgentId, LogAnalyzerPackage.SatelliteType));
        }

        #region IVidController
        /// <summary>
        /// Placement is copied by casting between the two enums. The start time is rebuilt from
        /// ticks with a zero offset, so the ticks are read as UTC.
        /// </summary>
        public Guid StartLogAnalysis(Guid agentId, IAnalysisJobConfig config)
        {
            using var logOp = Log.Operation($"AgentId: '{agentId}'");
            try
            {
                var cfg = new LogAnalyzer.Interface.Types.AnalysisJobConfig
                {
                    Placement = (LogAnalyzer.Interface.Types.AnalysisPlacement)config.Placement,
                    LogsStartTime = new DateTimeOffset(config.LogsStartTimeTicks, TimeSpan.Zero)
                };

                // ValueOrThrow turns a remote error into an exception, which the catch logs and
                // rethrows. The job id is written to the finish text only on success.
                var ret = GetLogAnalyzerMasterContract().StartLogAnalysis(new AgentId(agentId), cfg).ValueOrThrow;
                logOp.FinishOperationText = $"JobId: '{ret}'";
                return ret;
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        public ILogsAnalysisResult GetLogAnalysisResult(Guid agentId, Guid jobId)
        {
            using var logOp = Log.Operation($"AgentId: '{agentId}', JobId: '{jobId}'");
            try
            {
                var res = GetLogAnalyzerMasterContract().GetLogAnalysisResult(new AgentId(agentId), jobId);
                logOp.FinishOperationText = $"{res}";
                // When Error is null, the comparison yields null and the == true check falls
                // through. An IndexOutOfRangeException error becomes a Failed result that carries
                // the requested ids. Any other error throws from ValueOrThrow below.
                if (res.Error?.Type.EqualsInv("IndexOutOfRangeException") == true)
                {
                    return new LogsAnalysisResult
                    {
                        FinishStatus = LogsAnalysisFinishStatus.Failed,
                        LogsAgentId = agentId,
                        RequestJobId = jobId
                    };
                }
                return new LogsAnalysisResult(res.ValueOrThrow);
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// This is the one remote call here made without a logging operation; the count is logged
        /// directly instead.
        /// </summary>
        public ISignatureMatch[] GetLogAnalysisMatches()
        {
            try
            {
                var res = GetLogAnalyzerMasterContract().GetLogAnalysisMatches2();
                var list = res.ValueOrThrow.List;
                // Match details are listed only for 1 to 100 matches. An empty list, or for
                // example 150 matches, logs a single line with just the count.
                if (list.Count > 100 || list.Count == 0)
                    Log.FunctionInfo($"Found: {list.Count} signature match");
                else
                    Log.FunctionInfo($"Found: {list.Count} signature match\r\n\t" +
                                     $"{string.Join("\r\n\t", list.Select(r => $"{r}"))}");

                return list.Select(x => new SignatureMatch(x)).ToArray();
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        public void StopJob(Guid agentId, Guid jobId)
        {
            using var _ = Log.Operation($"AgentId: '{agentId}', JobId: '{jobId}'");
            try
            {
                // ThrowIfError raises on a remote error; success returns nothing further.
                GetLogAnalyzerMasterContract().StopJob(new AgentId(agentId), jobId).ThrowIfError();
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        public IJobState GetJobState(Guid agentId, Guid jobId)
        {
            // This operation logs at Verbose level, while the others here use the default level.
            using var logOp = Log.Operation($"AgentId[{agentId}], JobId[{jobId}]", Serilog.Events.LogEventLevel.Verbose);
            try
            {
                var state = GetLogAnalyzerMasterContract().GetJobState(new AgentId(agentId), jobId);
                logOp.FinishOperationText = $"{state}";
                // Unlike GetLogAnalysisResult, the same error yields null here, so callers must
                // handle a null state.
                if (state.Error?.Type.EqualsInv("IndexOutOfRangeException") == true)
                {
                    return null;
                }
                return new JobState(state.ValueOrThrow);
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        public ILogAnalyzerInfo GetLogAnalyzerInfo(Guid agentId)
        {
            using var logOp = Log.Operation($"AgentId: '{agentId}'");
            try
            {
                // This uses the given agent's own log analyzer satellite through
                // ILogAnalyzerContract rather than the master contract.
                var res = _agentHostServer
                    .GetRemoteContract<ILogAnalyzerContract>(new NetworkPierId(agentId, LogAnalyzerPackage.SatelliteType))
                    .GetLogAnalyzerInfo().ValueOrThrow;
                logOp.FinishOperationText = $"{res}";
                return new LogAnalyzerInfo(res);
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        public ISignaturesInfo GetSignaturesInfo()
        {
            using var logOp = Log.Operation();
            try
            {
                // The result is converted into the interface-side SignaturesInfo before it is
                // returned.
                var res = GetLogAnalyzerMasterContract().GetSignaturesInfo().ValueOrThrow;
                logOp.FinishOperationText = $"{res}";
                return new SignaturesInfo(res);
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        #endregion
    }
}
