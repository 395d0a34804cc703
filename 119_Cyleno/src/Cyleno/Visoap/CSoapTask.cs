/*
 * Wraps a server task reference and polls its info property until the task ends.
 * WaitForTaskComplete reads the info at each interval and returns it at success or error. While
 * the task is queued or running it raises ProgressChanged. A handler that returns true asks for
 * cancellation, which is sent only if the task is cancelable; the info is then read once more and
 * returned.
 */
using System.Threading;
using Evteto.Calderex.Vim;
using VISoap.DataProvider.Interfaces;

namespace Cyleno.Visoap
{
   public class CSoapTask
   {
      public ManagedObjectReference Task { get; }
      public class ProgressChangedEventArgs : System.EventArgs
      {
         public readonly TaskInfoState TaskState;
         public readonly int TaskProgress;
         public ProgressChangedEventArgs(int progress, TaskInfoState state)
         {
            this.TaskState = state;
            this.TaskProgress = progress;
         }
      }
      public delegate bool ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);
      public event ProgressChangedEventHandler ProgressChanged;
      /// <summary>
      /// Sum of the sleep intervals waited by WaitForTaskComplete, in milliseconds; for example,
      /// three polls at 1000 add 3000. Nothing in this class resets it.
      /// </summary>
      public int TimeoutElapsed { get; private set; }

      /// <summary>
      /// Provide task information
      /// </summary>
      public TaskInfo Info { get; private set; }

      private readonly IVim25ServiceClient _serviceClient;
      private TaskInfoState _state;

      internal CSoapTask(ManagedObjectReference task, IVim25ServiceClient serviceClient)
      {
         _serviceClient = serviceClient;
         Task = task;
      }

      public TaskInfo WaitForTaskComplete(int millisecondsInterval = 1000)
      {
         VIPropertyRetriever retriever = new VIPropertyRetriever(_serviceClient);
         while (true)
         {
            this.Info = (TaskInfo)retriever.RetrievePropertyForObject(this.Task, "info");
            int progress = this.Info.progress;
            bool cancelable = this.Info.cancelable;
            _state = this.Info.state;

            if (_state == TaskInfoState.success || _state == TaskInfoState.error)
            {
               return this.Info;
            }

            if (_state == TaskInfoState.queued || _state == TaskInfoState.running)
            {
               // The handler runs on every queued or running poll, and because of the && order its
               // result matters only when the task is cancelable.
               if (ProgressChanged != null && ProgressChanged(this,
                       new ProgressChangedEventArgs(Info.progress, Info.state)) && cancelable)
               {
                  _serviceClient.CancelTask(this.Task);
                  break;
               }
            }

            // Any other state simply waits for the next poll.
            Thread.Sleep(millisecondsInterval);
            this.TimeoutElapsed += millisecondsInterval;
         }
         this.Info = (TaskInfo)retriever.RetrievePropertyForObject(this.Task, "info");
         return this.Info;
      }
   }
}
