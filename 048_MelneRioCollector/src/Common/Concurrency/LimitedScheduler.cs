using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Common.Concurrency
{
   /// <summary>
   /// Runs queued tasks on the thread pool with at most Grade of them at a time (a concurrency group's grade, the
   /// storage concurrency).
   /// </summary>
   public class LimitedScheduler : TaskScheduler
   {
      private readonly LinkedList<Task> Tasks_ = new LinkedList<Task>();
      private readonly int Grade_;
      private int Running_;

      [ThreadStatic]
      private static bool Working_;

      public LimitedScheduler(int grade)
      {
         if (grade < 1)
            throw new ArgumentOutOfRangeException(nameof(grade));
         Grade_ = grade;
      }

      public override int MaximumConcurrencyLevel => Grade_;

      protected override void QueueTask(Task task)
      {
         lock (Tasks_)
         {
            Tasks_.AddLast(task);
            if (Running_ < Grade_)
            {
               ++Running_;
               ThreadPool.UnsafeQueueUserWorkItem(_ => Work(), null);
            }
         }
      }

      /// <summary>
      /// One of at most Grade workers: runs queued tasks until the queue is empty.
      /// </summary>
      private void Work()
      {
         Working_ = true;
         try
         {
            while (true)
            {
               Task task;
               lock (Tasks_)
               {
                  if (Tasks_.Count == 0)
                  {
                     --Running_;
                     break;
                  }
                  task = Tasks_.First.Value;
                  Tasks_.RemoveFirst();
               }
               TryExecuteTask(task);
            }
         }
         finally
         {
            Working_ = false;
         }
      }

      /// <summary>
      /// Inline only on a worker of this scheduler, so inlining never adds to the running count.
      /// </summary>
      protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
      {
         if (!Working_)
            return false;
         if (taskWasPreviouslyQueued && !TryDequeue(task))
            return false;
         return TryExecuteTask(task);
      }

      protected override bool TryDequeue(Task task)
      {
         lock (Tasks_)
            return Tasks_.Remove(task);
      }

      protected override IEnumerable<Task> GetScheduledTasks()
      {
         lock (Tasks_)
            return Tasks_.ToArray();
      }
   }
}
