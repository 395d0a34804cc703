using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Scheduler;

namespace Cyleno.Reporter.Tasks.Jobs
{
    // The rest of the two partial collecting jobs: like the Hyper-V and backup jobs, a collecting job has
    // nothing to undo, since the retriever writes its results for its own session.
    public partial class JobCollectvCloud
    {
        public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancelToken) => Task.CompletedTask;
    }

    public partial class JobCollectEvteTo
    {
        public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancelToken) => Task.CompletedTask;
    }
}
