/*
 * Declares the remote contract, named from the package's service name base, through which a caller
 * asks for analyzer status information wrapped in a response.
 */
using Cyleno.SPP.Communication;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Interface
{
    [TypeContractDeclaration(Name = LogAnalyzerPackage.ServiceNameBase + "ILogAnalyzerContract")]
    public interface ILogAnalyzerContract : IRemoteContract
    {
        [MethodDeclaration(Name = "GetLogAnalyzerInfo")]
        VidVcfResponse<LogAnalyzerInfo> GetLogAnalyzerInfo();

    }
}
