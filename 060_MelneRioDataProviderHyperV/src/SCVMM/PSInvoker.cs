/*
 * Wraps one PowerShell runspace and runs scripts or commands in it, with an optional timeout. The
 * runspace is either opened by the constructor as an out-of-process Windows PowerShell 5.1 host or
 * supplied by an InitFunc delegate. Script calls go through the shared PowerShell object, while
 * Command calls create a new pipeline on the same runspace, so session variables set by one are
 * visible to the other. RetrieveObject, InvokeScalar and GetObject insist on exactly one result.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.DataProvider.Api;
using SelvoVio;

namespace MelneRio.DataProvider.HyperV.SCVMM
{
   internal class PSInvoker : IDisposable
   {
      private readonly Runspace _runspace;
      private readonly PowerShell _powerShell;
      private readonly PowerShellProcessInstance _pwsh;
      /// <summary>
      /// A timeout of -1 means no limit; each Invoke call uses this value when its own timeout
      /// argument is -1.
      /// </summary>
      private int _generalTimeoutMs;

      public delegate void InitFunc(out Runspace o_Runspace, out PowerShell o_PowerShell);

      public PSInvoker(InitFunc i_Init)
      {
         _generalTimeoutMs = MonitorServiceSettings.HypervScvmmGeneralTimeoutMs;
         if (i_Init == null)
         {
            // Create a PowerShell instance
            // Powershell 2.0 is no longer available and need to use the latest supported version
            _pwsh = new PowerShellProcessInstance(Version.Parse("5.1"), null, null, false);
            
            // The runspace must be opened before the PowerShell object is bound to it and used.
            _runspace = RunspaceFactory.CreateOutOfProcessRunspace(null, _pwsh);
            _runspace.Open();
            _powerShell = PowerShell.Create();
            _powerShell.Runspace = _runspace;
         }else
            i_Init(out _runspace, out _powerShell);
      }

      ~PSInvoker()
      {
         // Lets the runspace and child process be released even if Dispose is never called.
         disposeImpl();
      }
      
      void disposeImpl()
      {
         try
         {
            // Errors during teardown are swallowed, so disposal never throws.
            _runspace?.Dispose();
            _powerShell?.Dispose();
            _pwsh?.Dispose();
         }
         catch
         {

         }
      }
      public void Dispose()
      {
         disposeImpl();
      }

      /// <summary>
      /// Runs a script through the shared PowerShell object. Commands and the error stream are
      /// cleared first, so nothing left from an earlier call runs again or is mistaken for a new
      /// error. If the setting is also -1, the call blocks without a limit.
      /// </summary>
      public Collection<PSObject> Invoke(string script, int timeoutMs = -1)
      {
         _powerShell.Commands.Clear();
         _powerShell.Streams.Error.Clear();
         var psSciptInvokation = _powerShell.AddScript(script);
         if (timeoutMs == -1)
            timeoutMs = _generalTimeoutMs;
         Collection<PSObject> result;
         if (timeoutMs == -1)
         {
            result = psSciptInvokation.Invoke();
         }
         else
         {
            Task<PSDataCollection<PSObject>> task = psSciptInvokation.InvokeAsync();
            if (task.Wait(timeoutMs))
            {
               result = task.Result.ReadAll();
            }
            else
            {
               // The script is stopped before the exception is thrown, so it does not keep running
               // in the session.
               psSciptInvokation.Stop();
               throw new TimeoutException("PowerShell script timed out");
            }
         }

         // In addition to the standard error handling, inspect the streams to detect error message
         // that were not added into the Exception list

         var possibleOrphanError = _powerShell.Streams.Error.FirstOrDefault();

         if (possibleOrphanError != null)
         {
            // An error record can appear without the invocation throwing; the first one is
            // rethrown so callers see the failure.
            throw possibleOrphanError.Exception;
         }

         return result;
      }

      /// <summary>
      /// Builds a Command from the name and the given parameters; this is the overload chosen when
      /// a timeout and CommandParameter values are passed.
      /// </summary>
      public Collection<PSObject> Invoke(string commandName, int timeoutMs, params CommandParameter[] Params)
      {
         var cmd = new Command(commandName);
         foreach(var p in Params)
            cmd.Parameters.Add(p);
         return Invoke(cmd, timeoutMs);
      }
      public Collection<PSObject> Invoke(string commandName, string parameterName, object parameterValue, int timeoutMs = -1)
      {
         using (new TimerLog("Executing cmdlet '" + commandName + "'", Log.Instance))
         {
            var cmd = new Command(commandName);
            cmd.Parameters.Add(parameterName, parameterValue);
            return Invoke(cmd, timeoutMs);
         }
      }
      /// <summary>
      /// Runs a Command on a new pipeline of the runspace rather than through the shared PowerShell
      /// object, so the error-stream check in the script overload does not apply here.
      /// </summary>
      public Collection<PSObject> Invoke(Command command, int timeoutMs = -1) 
      { 
         if (timeoutMs == -1)
            timeoutMs = _generalTimeoutMs;
         if (timeoutMs == -1)
         {
            using (var pl = _runspace.CreatePipeline())
            {
               pl.Commands.Add(command);
               return pl.Invoke();

            }
         }
         else
         {
            var pl = _runspace.CreatePipeline();
            pl.Commands.Add(command);
            // Closing the input tells the pipeline that no input objects will arrive, so it does
            // not wait for any.
            pl.Input.Close();
            var finished = new ManualResetEvent(false);
            // The event is set on every terminal state, so a failed or stopped pipeline also ends
            // the wait instead of running into the timeout.
            pl.StateChanged += (s, e) =>
            {
               var st = e.PipelineStateInfo.State;
               if (st == PipelineState.Completed || st == PipelineState.Failed || st == PipelineState.Stopped)
                  finished.Set();
            };
            pl.InvokeAsync();
            // The pipeline's completion is waited on; a failure reason stored in the state info is
            // rethrown, otherwise all output is returned without blocking.
            if (finished.WaitOne(timeoutMs))
            {
               if (pl.PipelineStateInfo.Reason != null)
               {
                  throw pl.PipelineStateInfo.Reason;
               }

               var coll = pl.Output.NonBlockingRead();
               pl.Dispose();
               return coll;

            }
            else
            {
               pl.StopAsync();
               throw new TimeoutException(command.CommandText + " PowerShell command timed out");
            }
         }
      }

      public Pipeline CreatePipeline()
      {
         return _runspace.CreatePipeline();
      }

      /// <summary>
      /// Returns the single object a script yields; zero or several results throw, and the message
      /// includes the query.
      /// </summary>
      public PSObject RetrieveObject(string query)
      {
         var obj = Invoke(query);
         if (obj.Count == 0)
            throw new Exception("Unable to retrieve object. Query: [" + query + "]");
         if (obj.Count > 1)
            throw new Exception("Too many object were retrieved. Query: [" + query + "]");
         return obj[0];
      }
      /// <summary>
      /// Like RetrieveObject but unwraps the result to its BaseObject; a single null result gives
      /// null.
      /// </summary>
      public object InvokeScalar(string query)
      {
         var obj = Invoke(query);
         if (obj.Count == 0)
            throw new Exception("Unable to retrieve result. Query: [" + query + "]");
         if (obj.Count > 1)
            throw new Exception("Too many results were retrieved. Query: [" + query + "]");
         if (obj[0] == null)
            return null;
         else
            return obj[0].BaseObject;
      }

      /// <summary>
      /// Same exactly-one rule as RetrieveObject, applied to a collection the caller already has.
      /// </summary>
      internal PSObject GetObject(Collection<PSObject> Coll)
      {
         if (Coll.Count != 1)
            throw new Exception("Object not found, or multiple objects returned");

         return Coll[0];
      }
   }

}
