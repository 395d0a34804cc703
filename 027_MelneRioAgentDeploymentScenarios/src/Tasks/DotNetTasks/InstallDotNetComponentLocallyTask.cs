/*
 * Runs a component installer through the deployment service executable and records the installer's
 * exit code in the shared store. The installer path and its extra arguments are read from the
 * store under the keys given to the constructor. The executable path comes from
 * DeploymentServiceKeys. The command goes over the context's transport with a fixed timeout, and
 * an error in the reply is thrown. The exit code is therefore stored only after a reply without an
 * error that actually carries one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Store;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.DotNetTasks;

internal class InstallDotNetComponentLocallyTask : DeploymentTaskBase
{
   private readonly string _pathToComponentInstallerKey;
   private readonly string _installerArgumentsKey;
   private readonly string _resultExitCodeKey;
   /// <summary>
   /// Passed to ExecuteCommand as the limit for the installer run; the version lookup task passes
   /// no timeout.
   /// </summary>
   private readonly TimeSpan _timeout = TimeSpan.FromMinutes(20);

   public InstallDotNetComponentLocallyTask(System.Guid guid, IContextAccessor ctxAccessor, string pathToComponentInstallerKey, string installerArgumentsKey, string resultExitCodeKey) : base(guid, ctxAccessor)
   {
      _pathToComponentInstallerKey = pathToComponentInstallerKey;
      _installerArgumentsKey = installerArgumentsKey;
      _resultExitCodeKey = resultExitCodeKey;
   }

   protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
   {
      var pathToDeploymentService = (string)store.Get(DeploymentServiceKeys.Instance.ExecutableLocalPathKey);
      var transport = ctx.GetDeploymentTransport<IDeploymentServiceTransport>();

      var result = await transport.ExecuteCommand(pathToDeploymentService, GetCommandArguments(store), _timeout);
      result.ThrowIfError();

      // When the reply has no "ExitCode" entry nothing is written, so the result key keeps any
      // earlier value or stays unset.
      if (result.TryGetValue<int>("ExitCode", out var exitCode))
      {
         store.Set(_resultExitCodeKey, exitCode);
      }
   }

   /// <summary>
   /// The order is fixed: command name, installer path, then each stored argument. For example,
   /// stored arguments ["/quiet", "/norestart"] yield four entries.
   /// </summary>
   private string[] GetCommandArguments(ITaskSharedStore store)
   {
      var pathToComponentInstaller = (string)store.Get(_pathToComponentInstallerKey);
      var installerArguments = new StoreValueListReader(store).Read<string>(_installerArgumentsKey).ToArray();

      var arguments = new List<string> { DeploymentServiceCommands.ExecuteInstaller.ToString(), pathToComponentInstaller };
      
      arguments.AddRange(installerArguments);

      return arguments.ToArray();
   }
}
