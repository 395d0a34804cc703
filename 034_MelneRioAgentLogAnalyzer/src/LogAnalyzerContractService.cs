using System;
using Microsoft.Extensions.Logging;
using Cyleno.SPP.Communication.TypeProvider;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Interface;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer;

/// <summary>
/// The satellite's health and version, for the agent.
/// </summary>
[ContractHost(ActivationMode = TypeActivationMode.Single)]
public class LogAnalyzerContractService : ILogAnalyzerContract
{
    private readonly LogAnalyzerServiceController _controller;
    private readonly ILogger<LogAnalyzerContractService> _logger;

    public LogAnalyzerContractService(LogAnalyzerServiceController controller, ILogger<LogAnalyzerContractService> logger)
    {
        _controller = controller;
        _logger = logger;
    }

    /// <summary>
    /// Errors are returned inside the response rather than thrown, so the caller receives them.
    /// </summary>
    public VidVcfResponse<LogAnalyzerInfo> GetLogAnalyzerInfo()
    {
        using var operation = _logger.Operation();
        try
        {
            var info = new LogAnalyzerInfo
            {
                AnalyzerStatus = _controller.Status,
                AnalyzerStatusString = _controller.StatusText,
                LogAnalyzerVersion = LogAnalyzerConstants.LogAnalyzerVersion
            };
            operation.SetSuccessResult(info.ToString());
            return new VidVcfResponse<LogAnalyzerInfo>(info);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            return new VidVcfResponse<LogAnalyzerInfo>(e);
        }
    }
}
