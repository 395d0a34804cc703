/*
 * Runs PowerShell commands or script text in one runspace and returns their output. The
 * constructor either opens the runspace itself (remote over WSMan when a server name is given,
 * local otherwise) or takes both the runspace and the PowerShell object from an InitFunc. Every
 * Invoke overload funnels into invokeImpl, which builds a new pipeline, starts it asynchronously
 * and polls its state every 200 ms up to the constructor's timeout. Output is returned only when
 * the pipeline completes with no error record.
 */
using System;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net.NetworkInformation;
using System.Management.Automation.Language;

namespace MelneRio.DataLoader.PowerShell
{
   /// <summary>
   /// Invokes remote or local (if IP/host name not specified) powershell queries
   /// </summary>
   public class PSInvoker : IDisposable
   {
      public delegate void InitFunc(out Runspace o_Runspace, out global::System.Management.Automation.PowerShell o_powerShell);

      #region class data members
      Runspace _runspace;
      global::System.Management.Automation.PowerShell _powersShell;
      int _timeoutMs;
      private readonly object m_InvokeLock = new object();
      #endregion

      /// <summary>
      /// Opens PowerShell session.
      /// </summary>
      /// <param name="i_ServerName">Server name. If null or empty, runs locally.</param>
      /// <param name="i_Credential">Server credential.</param>
      public PSInvoker(string i_ServerName, PSCredential i_Credential, AuthenticationMechanism i_AuthMode, int i_TimeoutMs, InitFunc i_Init)
      {
         // A zero or negative timeout means 120000 ms. The value bounds both the wait for the
         // runspace to open and every pipeline run.
         _timeoutMs = i_TimeoutMs > 0 ? i_TimeoutMs : 120000;

         if (i_Init == null)
         {
            if (!string.IsNullOrEmpty(i_ServerName))
            {
               int port = 5985;
               var r_Uri = "http://schemas.microsoft.com/powershell/Microsoft.PowerShell";
               var r_ShellName = "/wsman";
               // The false argument turns SSL off, so this connects over HTTP to port 5985, the
               // default WinRM HTTP listener, at the standard Microsoft.PowerShell endpoint.
               WSManConnectionInfo wsman = new WSManConnectionInfo(false, i_ServerName, port, r_ShellName, r_Uri, i_Credential);
               wsman.AuthenticationMechanism = i_AuthMode;
               _runspace = RunspaceFactory.CreateRunspace(wsman);
            }
            else
            {
               _runspace = RunspaceFactory.CreateRunspace();
            }

            _runspace.OpenAsync();

            // The number of checks is timeout/200, so 120000 ms gives 600 checks, about two
            // minutes. A timeout under 200 ms gives 0, which is raised to 1: the state is checked
            // once, one 200 ms sleep follows if it is still opening, and then the timeout fires.
            int attempts = _timeoutMs / 200;
            if (attempts < 1)
               attempts = 1;

            RunspaceState state = RunspaceState.BeforeOpen;
            for (int i = 0; i < attempts; i++)
            {
               state = _runspace.RunspaceStateInfo.State;
               if (state != RunspaceState.Opening)
                  break;
               System.Threading.Thread.Sleep(200);
            }

            // A runspace still opening after the last check gives TimeoutException. Any other
            // state except Opened rethrows the runspace's recorded reason, or a generic exception
            // if there is none. In both cases the runspace is disposed first.
            if (state != RunspaceState.Opened)
            {
               var ex = _runspace.RunspaceStateInfo.Reason;

               _runspace.Dispose();

               if (state == RunspaceState.Opening)
                  throw new TimeoutException();
               else
                  throw ex ?? new Exception("Unknown PS runspace error. Last state is " + state.ToString());
            }


            // Remote runspaces return here without a PowerShell object, so _powersShell stays
            // null; invokeImpl uses only the runspace.
            if (!string.IsNullOrEmpty(i_ServerName))
               return;


            _powersShell = global::System.Management.Automation.PowerShell.Create();
            _powersShell.Runspace = _runspace;

         }
         else
         {
            // The callback's runspace is used as given, with no open wait or state check.
            i_Init(out _runspace, out _powersShell);
         }
      }

      /// <summary>
      /// Destructor. Disposes necessary resorces.
      /// </summary>
      ~PSInvoker()
      {
         disposeImpl();
      }

      /// <summary>
      /// Shared by Dispose and the finalizer. The empty catch keeps either Dispose call from
      /// throwing, including during finalization.
      /// </summary>
      private void disposeImpl()
      {
         try
         {
            if (_runspace != null)
               _runspace.Dispose();
            if (_powersShell != null)
               _powersShell.Dispose();
         }
         catch
         {
         }
      }


      /// <summary>
      /// Releases loaded powersell commandlets, closes session.
      /// </summary>
      public void Dispose()
      {
         disposeImpl();
      }

      /// <summary>
      /// Invokes a specific command with the given parameters.
      /// </summary>
      /// <param name="commandName">Command name.</param>
      /// <returns></returns>
      public Collection<PSObject> Invoke(string commandName, params CommandParameter[] Params)
      {
         var cmd = new Command(commandName);
         foreach (var p in Params)
            cmd.Parameters.Add(p);
         return Invoke(cmd);
      }

      /// <summary>
      /// Invokes a specific command with one parameter.
      /// </summary>
      /// <param name="commandName">The command name without parameters.</param>
      /// <param name="parameterName">The parameter name.</param>
      /// <param name="parameterValue">The parameter value.</param>
      /// <returns></returns>
      public Collection<PSObject> Invoke(string commandName, string parameterName, object parameterValue)
      {
         var cmd = new Command(commandName);
         cmd.Parameters.Add(parameterName, parameterValue);
         return Invoke(cmd);
      }

      /// <summary>
      /// Invokes a command.
      /// </summary>
      public Collection<PSObject> Invoke(Command i_Command)
      {
         // Adds a command object, so its parameters are bound as values rather than parsed from
         // text.
         return invokeImpl((cmdCol) => cmdCol.Add(i_Command));
      }

      public Collection<PSObject> Invoke(string i_Script)
      {
         // Adds the string as a script, so it may hold several statements, pipes or function
         // definitions.
         return invokeImpl((cmdCol) => cmdCol.AddScript(i_Script));
      }

      public Collection<PSObject> invokeImpl(Action<CommandCollection> i_CmdAdd)
      {
         using (var pipeline = _runspace.CreatePipeline())
         {
            i_CmdAdd(pipeline.Commands);

            pipeline.InvokeAsync();

            int attempts = _timeoutMs / 200;
            if (attempts < 1)
               attempts = 1;

            PipelineState state = PipelineState.NotStarted;
            for (int i = 0; i < attempts; i++)
            {
               state = pipeline.PipelineStateInfo.State;
               if (state != PipelineState.Running)
                  break;
               System.Threading.Thread.Sleep(200);
            }

            // A pipeline still Running after the last check gives TimeoutException. Failed,
            // Stopped or any other state except Completed rethrows the recorded reason.
            if (state != PipelineState.Completed)
            {
               var ex = pipeline.PipelineStateInfo.Reason;
               pipeline.Dispose();

               if (state == PipelineState.Running)
                  throw new TimeoutException();
               else
                  throw ex ?? new Exception("Unknown PS pipeline error. Last state is " + state.ToString());
            }

            Collection<PSObject> Coll;

            try
            {
               Coll = pipeline.Output.NonBlockingRead();
            }
            catch (Exception)
            {
               throw;
            }

            // Only the first error record is raised, and the collected output is then discarded. A
            // command that wrote output and also a non-terminating error therefore still fails.
            ErrorRecord firstError = null;
            if (pipeline.Error.Count > 0)
               firstError = pipeline.Error.Read() as ErrorRecord;

            if (firstError != null)
               throw firstError.Exception ?? new Exception("Unknown pipeline error");

            return Coll;
         }
      }

      /// <summary>
      /// The returned pipeline is not tracked here; the caller must run and dispose it.
      /// </summary>
      public Pipeline CreatePipeline()
      {
         return _runspace.CreatePipeline();
      }

      /// <summary>
      /// Goes through the script overload, so query is PowerShell text; exactly one result is
      /// required.
      /// </summary>
      public PSObject RetrieveObject(string query)
      {
         var Coll = Invoke(query);
         if (Coll.Count == 0)
            throw new Exception("Unable to retrieve object. Query: [" + query + "]");
         else if (Coll.Count > 1)
            throw new Exception("Too many object were retrieved. Query: [" + query + "]");

         return Coll[0];
      }


      /// <summary>
      /// Returns the unwrapped .NET value of the single result, for example the policy value for
      /// "Get-ExecutionPolicy". A null element gives null.
      /// </summary>
      public object InvokeScalar(string query)
      {
         var Coll = Invoke(query);
         if (Coll.Count == 0)
            throw new Exception("Unable to retrieve result. Query: [" + query + "]");
         else if (Coll.Count > 1)
            throw new Exception("Too many results were retrieved. Query: [" + query + "]");

         var obj = Coll[0];
         if (obj == null)
            return null;
         return Coll[0].BaseObject;
      }


      internal PSObject GetObject(Collection<PSObject> Coll)
      {
         if (Coll.Count != 1)
            throw new Exception("Object not found, or multiple objects returned");

         return Coll[0];
      }

   }

}
