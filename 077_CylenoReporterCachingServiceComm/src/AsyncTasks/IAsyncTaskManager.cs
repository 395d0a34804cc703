/*
 * Defines async task states and a manager that creates tasks and looks them up by Guid. The
 * manager then marks a task cancelled, successful or failed, or records its ready sections.
 */
using System;
using System.Collections.Generic;
namespace Cyleno.Reporter.CachingService.Common.Models.AsyncTasks;

public enum EAsyncTaskState
{
    Pending = 0, 
    Success = 1,
    Failure = 2,
    Cancelled = 3
}

public interface IAsyncTaskManager
{
    AsyncTask Create();

    AsyncTask Get(Guid taskId);

    void Cancel(Guid taskId);

    void Success(Guid taskId);

    void Failure(Guid taskId, string error);

    void SectionsReady(Guid taskId, IReadOnlyCollection<int> sectionsReady);
}
