/*
 * Converts internal async task records into API response models, translating each internal state
 * into the matching API status.
 */
using Cyleno.Reporter.CachingService.Common.Models.AsyncTasks;
using Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

namespace Cyleno.Reporter.CachingService.WebApi
{
    internal static class AsyncTaskMappingExt
    {
        public static AsyncTaskResponse Map(this AsyncTask val)
            => new AsyncTaskResponse(
                taskId: val.TaskId,
                status: Map(val.State),
                error: val.Error,
                sectionsReady: val.SectionsReady?.ToList());

        private static AsyncTaskStatus Map(this EAsyncTaskState val)
        {
            switch (val)
            {
                case EAsyncTaskState.Pending:
                    return AsyncTaskStatus.Pending;
                case EAsyncTaskState.Success:
                    return AsyncTaskStatus.Success;
                case EAsyncTaskState.Failure:
                    return AsyncTaskStatus.Failed;
                case EAsyncTaskState.Cancelled:
                    return AsyncTaskStatus.Canceled;
                default:
                    // Any enum value other than the four handled ones, including an undefined
                    // integer cast to the enum, throws rather than mapping to a default.
                    throw new ArgumentOutOfRangeException(val.ToString());
            }
        }
    }
}
