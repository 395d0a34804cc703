using System;
using System.Threading.Tasks;

namespace Cyleno.Deployment.Implementation.TaskLog;

/// <summary>
/// The log of one activity, as its tasks report to the user (events, progress, errors).
/// </summary>
public interface IDeployTaskLogger
{
    void StatusLog(int taskLogEvent, string message);

    void StatusLog(int taskLogEvent, string message, DateTime time);

    void StatusLog(string logRecordUniqueId, int taskLogEvent, string message, DateTime time);

    void SetProgress(int progressValue);

    void LogException(int taskLogEvent, Exception ex);
}

public interface IDeployTaskLogFactory
{
    Task<IDeployTaskLogger> Create(ActivityLogParameters parameters);
}

public class ActivityLogParameters
{
    public ActivityLogParameters(Guid activityUid)
    {
        ActivityUid = activityUid;
    }

    public Guid ActivityUid { get; }
}
