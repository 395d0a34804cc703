/*
 * Reads the output of a pipeline that runs asynchronously, one page at a time. Handlers on the
 * pipeline's error stream, output stream and state feed two manual-reset events that ReadNext
 * waits on. Once output has arrived, later error data no longer sets the error event, so paging
 * continues. ReadNext returns null at the end of the output, after an error, or after a timeout,
 * and the pipeline is stopped in the last two cases.
 */
using System;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Threading;
using JetBrains.Annotations;

namespace MelneRio.DataProvider.HyperV.SCVMM
{
   internal class PagingCommandReader : IDisposable
   {
      internal PagingCommandReader([NotNull] Pipeline i_Pipeline)
      {
         m_Pipeline = i_Pipeline;
         m_Pipeline.Error.DataReady += Error_DataReady;
         m_Pipeline.Output.DataReady += Output_DataReady;
         m_Pipeline.StateChanged += m_Pipeline_StateChanged;
      }

      private void m_Pipeline_StateChanged(object sender, PipelineStateEventArgs e)
      {
         switch (e.PipelineStateInfo.State)
         {
         case PipelineState.Failed:
         case PipelineState.Stopped:
            Log.Instance.Error(e.PipelineStateInfo.Reason, "Pipe state changed to " + e.PipelineStateInfo.State + ".");
            break;

         case PipelineState.Completed:
            Log.Instance.Info("Pipeline request completed.");
            break;
         }
      }

      private void Error_DataReady(object sender, EventArgs e)
      {
         // Error data is signalled only while no output has been seen yet, so errors after the
         // first output do not interrupt paging.
         if (Interlocked.Read(ref m_DataIsReady) == 0)
         {
            Log.Instance.Info("Pipeline error data is ready.");
            m_ErrorReadyEvent.Set();
         }
      }

      private void Output_DataReady(object sender, EventArgs e)
      {
         // The compare-exchange lets only the first output notification set the flag and log, even
         // if several arrive at the same time.
         if (Interlocked.CompareExchange(ref m_DataIsReady, 1, 0) == 0)
         {
            Log.Instance.Info("Pipeline data is ready.");
            m_DataReadyEvent.Set();
         }
      }

      internal void InvokeScript([NotNull] string i_Script)
      {
         m_Pipeline.Commands.Clear();
         m_Pipeline.Commands.AddScript(i_Script);
         // Closing the input keeps the pipeline from waiting for input objects before it runs.
         m_Pipeline.Input.Close();
         m_Pipeline.InvokeAsync();
      }

      internal void InvokeCommands([NotNull] Command[] i_Commands)
      {
         m_Pipeline.Commands.Clear();
         foreach (var command in i_Commands)
            m_Pipeline.Commands.Add(command);
         m_Pipeline.Input.Close();
         m_Pipeline.InvokeAsync();
      }

      /// <summary>
      /// Returns up to i_PageSize objects, or null when there is nothing more to read. Because the
      /// events are manual-reset and never reset, every call after the first output returns without
      /// waiting.
      /// </summary>
      internal Collection<PSObject> ReadNext(int i_PageSize)
      {
         Collection<PSObject> objs = null;
         if (IsEndOfPipe())
         {
            m_Pipeline.Output.Close();
            return null;
         }
         var handles = new WaitHandle[] { m_ErrorReadyEvent, m_DataReadyEvent };
         // Waits at most 600000 ms, that is 10 minutes, for the first sign of data or error. If
         // both events are set, WaitAny returns index 0, so the error case wins.
         int res = WaitHandle.WaitAny(handles, 600000);
         switch (res)
         {
            // Error data ready
            case 0:
               Log.Instance.Error("An error occurred while loading pipeline data: '" + m_Pipeline.Error.Read() + "'. Stopping pipeline.");
               stop();
               break;

            // Pipeline data ready
            case 1:
               objs = m_Pipeline.Output.Read(i_PageSize);
               break;

            // Timeout
            case WaitHandle.WaitTimeout:
               Log.Instance.Error("Timeout has reached while loading pipeline data. Stopping pipeline.");
               stop();
               break;
         }

         return objs;
      }

      /// <summary>
      /// The flag makes stopping happen once, whether it is triggered by ReadNext or by Dispose.
      /// </summary>
      void stop()
      {
         if (!m_RequestedToStop)
         {
            m_Pipeline.Output.Close();
            m_Pipeline.StopAsync();
            m_RequestedToStop = true;
         }
      }

      internal bool IsEndOfPipe()
      {
         return m_Pipeline.Output.EndOfPipeline;
      }

      /// <summary>
      /// Unhooks the handlers before stopping, so stop-related events no longer reach this object.
      /// </summary>
      public void Dispose()
      {
         if (m_Pipeline != null)
         {
            m_Pipeline.Error.DataReady -= Error_DataReady;
            m_Pipeline.Output.DataReady -= Output_DataReady;
            m_Pipeline.StateChanged -= m_Pipeline_StateChanged;
            stop();
         }
      }

      private bool m_RequestedToStop;

      private Pipeline m_Pipeline;
      private EventWaitHandle m_DataReadyEvent = new EventWaitHandle(false, EventResetMode.ManualReset);
      private EventWaitHandle m_ErrorReadyEvent = new EventWaitHandle(false, EventResetMode.ManualReset);

      private long m_DataIsReady;
   }
}
