/*
 * Defines a schedulable job that receives an id, a stage collector and a progress sink through
 * Init, runs asynchronously to a status, and stops with a cause.
 */
using System;
using System.Threading.Tasks;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Scheduler;

public interface IJob
{
    public string InfoText { get; }
    public JobStagesCollector StagesCollector { get; }
    void Init(Guid jobId, JobStagesCollector stagesCollector, IProgress<float> progress);
    Task<JobStatus> WorkAsync();
    void Stop(JobStopCause stopCause);
}
