/*
 * Runs queued delegates on a pool of worker threads that grows on demand up to a fixed maximum.
 * Callers enqueue items under a lock and release a semaphore once per item. One coordinator thread
 * waits on that semaphore, picks a free worker, dequeues the oldest item and hands it over. If no
 * worker is free, it starts a new one while below the limit and otherwise blocks. Each worker
 * signals a manual-reset event when its task ends, which is how free workers are told apart.
 * Shutdown signals the coordinator, which stops and joins every worker.
 */
using System;
using System.Collections.Generic;
using System.Threading;

/*
 * This class doesn't do thread-priority scheduling.
 * It is suitable for small number of threads
 * to process large number of small work-items,
 * where each work-item is executed in submission-order
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
  internal class CylenoThreadPool : IDisposable
  {
    public delegate void TaskDelegate(object i_Param);

    /// <summary>
    /// Only one worker starts here; the coordinator adds the rest as items arrive.
    /// </summary>
    public CylenoThreadPool(int i_ThreadCount)
    {
      m_MaxThreadCount = i_ThreadCount;
      m_Workers = new List<Worker>(i_ThreadCount);
      m_Workers.Add(new Worker());

      m_Coordinator = new Thread(thrCoordinator);
      m_Coordinator.Start();
    }


    ~CylenoThreadPool()
    {
      Shutdown();
    }


    public void Dispose()
    {
      Shutdown();
      GC.SuppressFinalize(this);
    }


    /// <summary>
    /// Only the first call acts, because m_Coordinator is cleared after the join. The handles are
    /// closed only after the coordinator has left its wait loop. Exceptions are swallowed.
    /// </summary>
    public void Shutdown()
    {
      try
      {
        if (m_Coordinator != null)
        {
          m_ExitEvent.Set();
          m_Coordinator.Join();
          m_TaskSemaphore.Close();
          m_ExitEvent.Close();
          m_Coordinator = null;
        }
      }
      catch
      {
      }
    }


    /// <summary>
    /// WaitAny returns the lowest signaled index, so items still counted by the semaphore are
    /// dispatched before the exit request is seen.
    /// </summary>
    private void thrCoordinator()
    {
      WaitHandle[] handles = new WaitHandle[] { m_TaskSemaphore, m_ExitEvent };

      // Kept in the same order as m_Workers, so an index returned by WaitAny selects the matching
      // worker.
      List<WaitHandle> workerHandles = new List<WaitHandle>(m_Workers.Count);
      for (int i = 0; i < m_Workers.Count; i++)
      {
        workerHandles.Add(m_Workers[i].WaitForFreeHandle);
      }

      bool wantExit = false;
      do
      {
        wantExit = false;
        int i = 0;
        switch (WaitHandle.WaitAny(handles))
        {
          case 0:
            // Work-item is available in queue
            if (m_Workers.Count < m_MaxThreadCount)
            {
              // A zero timeout reuses a free worker if there is one, and otherwise starts a new
              // worker. Example: with a maximum of 4 and two busy workers, a third worker is
              // created at index 2.
              i = WaitHandle.WaitAny(workerHandles.ToArray(), 0); // don't wait
              if (i == WaitHandle.WaitTimeout)
              {
                Worker newWorker = new Worker();
                m_Workers.Add(newWorker);
                i = m_Workers.Count - 1;
                workerHandles.Add(newWorker.WaitForFreeHandle);
              }
            }
            else
            {
              // At the limit, dispatching stops here until a running task completes.
              i = WaitHandle.WaitAny(workerHandles.ToArray()); // wait for the thread to become available
            }

            WorkItemInfo item = null;
            lock (m_WorkItemsLock)
            {
              try
              {
                // Each semaphore count matches one enqueued item. If the queue is empty anyway,
                // Dequeue throws, the error is logged and nothing is dispatched.
                item = m_WorkItems.Dequeue();
              }
              catch(Exception e) 
              {
                Log.Instance.Error(e, "thrCoordinator: Failed to get work item");
              }
            }

            if (item != null)
            {
              m_Workers[i].AddTask(item.m_Task, item.m_Param);
            }
            break;
          case 1:
            // Request to exit thread pool encoutered
            wantExit = true;
            break;
        }
      } while (!wantExit);

      // Stop all the workers
      foreach (Worker worker in m_Workers)
      {
        // Every worker is asked to stop before any join, so they wind down together. A task
        // already handed over still runs, because the new-task event comes first in the worker's
        // wait.
        worker.RequestStop();
      }

      // Wait for all the workers to stop threads
      foreach (Worker worker in m_Workers)
      {
        worker.Thread.Join();
      }
    }


    public void QueueUserWorkItem(TaskDelegate i_Task, object i_Param)
    {
      lock (m_WorkItemsLock)
      {
        m_WorkItems.Enqueue(new WorkItemInfo(i_Task, i_Param));
        // Releasing inside the lock keeps the semaphore count in step with the queue length.
        m_TaskSemaphore.Release();
      }
    }


    private class WorkItemInfo
    {
      public WorkItemInfo(TaskDelegate i_Task, object i_Param)
      {
        m_Task = i_Task;
        m_Param = i_Param;
      }


      public readonly TaskDelegate m_Task;
      public readonly object m_Param;
    }


    /// <summary>
    /// Owns one thread that runs one task at a time. m_TaskCompletedEvent starts set, meaning free.
    /// AddTask resets it, and the thread sets it again after the task.
    /// </summary>
    private class Worker
    {
      public delegate void OnTaskCompletedDelegate(object i_Sender, TaskCompletedEventArgs i_Args);

      public Worker()
      {
        Thread = new Thread(thrProc);
        Thread.Start();
      }


      public bool IsBusy()
      {
        return !m_TaskCompletedEvent.WaitOne(0);
      }


      /// <summary>
      /// Precondition: the worker is free. The callback and parameter live in single fields, so the
      /// coordinator only calls this on a worker whose event is set.
      /// </summary>
      public void AddTask(TaskDelegate i_Task, object i_Param)
      {
        m_TaskCompletedEvent.Reset();
        m_CurrentCallback = i_Task;
        m_CurrentParam = i_Param;
        m_NewTaskEvent.Set();
      }


      public void RequestStop()
      {
        m_ExitEvent.Set();
      }


      private void thrProc()
      {
        WaitHandle[] handles = new WaitHandle[] { m_NewTaskEvent, m_ExitEvent };
        bool wantExit = false;
        do
        {
          wantExit = false;
          switch (WaitHandle.WaitAny(handles))
          {
            case 0:
              Exception error = null;
              try
              {
                m_CurrentCallback(m_CurrentParam);
              }
              catch(Exception e) 
              {
                // The task's exception is caught so the worker thread survives, and it reaches
                // only OnTaskCompleted subscribers.
                error = e;
              }
              m_CurrentCallback = null;
              if (OnTaskCompleted != null)
                OnTaskCompleted(this, new TaskCompletedEventArgs(error));
              // Set last, so the worker counts as free only after the callback and the
              // notification are done.
              m_TaskCompletedEvent.Set();
              break;
            case 1:
              wantExit = true;
              break;
          }
        } while (!wantExit);
      }

      public class TaskCompletedEventArgs : EventArgs
      {
        public TaskCompletedEventArgs(Exception i_Error)
        {
          Error = i_Error;
        }


        public Exception Error { get; }
      }

      public event OnTaskCompletedDelegate OnTaskCompleted;


      private readonly AutoResetEvent m_NewTaskEvent = new AutoResetEvent(false);
      private readonly AutoResetEvent m_ExitEvent = new AutoResetEvent(false);
      private readonly ManualResetEvent m_TaskCompletedEvent = new ManualResetEvent(true);
      private TaskDelegate m_CurrentCallback;
      private object m_CurrentParam;

      public WaitHandle WaitForFreeHandle => m_TaskCompletedEvent;

      public Thread Thread { get; }
    }


    private readonly AutoResetEvent m_ExitEvent = new AutoResetEvent(false);
    private readonly Semaphore m_TaskSemaphore = new Semaphore(0, 2147483647); // signals every time there are new work-items available

    private readonly List<Worker> m_Workers;
    private readonly Queue<WorkItemInfo> m_WorkItems = new Queue<WorkItemInfo>();

    private readonly object m_WorkItemsLock = new object();

    private Thread m_Coordinator;

    private readonly int m_MaxThreadCount;
  }
}
