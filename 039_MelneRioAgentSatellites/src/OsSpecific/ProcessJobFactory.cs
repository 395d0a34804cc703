using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;

namespace MelneRio.Agent.Satellites.OsSpecific;

/// <summary>
/// Makes the jobs that run the satellite processes, one job per process.
/// </summary>
public class ProcessJobFactory : IProcessJobFactory
{
    private readonly ILoggerFactory _loggerFactory;

    public ProcessJobFactory(ILoggerFactory loggerFactory)
    {
        _loggerFactory = loggerFactory;
    }

    public IProcessJob MakeJob(string jobName)
    {
        return new ProcessJob(jobName, _loggerFactory.CreateLogger($"ProcessJob {jobName}"));
    }
}
