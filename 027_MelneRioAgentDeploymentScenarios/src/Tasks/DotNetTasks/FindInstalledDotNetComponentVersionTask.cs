/*
 * Asks the deployment service executable, over the context's transport, for the installed version
 * of a named component and stores the answer as a string under the result key. The component name
 * and the executable path both come from the shared store. Errors reported in the command's reply
 * are logged as warnings, not rethrown. In that case the stored value falls back to "0.0", the
 * same as when the component is not installed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.DotNetTasks;

internal class FindInstalledDotNetComponentVersionTask : DeploymentTaskBase
{
   private readonly ILogger _logger;
    
   private readonly string _componentNameKey;
   private readonly string _resultKey;

   public FindInstalledDotNetComponentVersionTask(Guid guid, IContextAccessor ctxAccessor, string componentNameKey, string resultKey,
      ILogger logger) : 
      base(guid, ctxAccessor)
   {
      _logger = logger;
        
      _componentNameKey = componentNameKey;
      _resultKey = resultKey;
   }

   protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
   {
      var transport = ctx.GetDeploymentTransport<IDeploymentServiceTransport>();
      var componentName = (string)store.Get(_componentNameKey);
      var pathToDeploymentService = (string)store.Get(DeploymentServiceKeys.Instance.ExecutableLocalPathKey);

      // This await sits outside the try, so an exception thrown by the call itself still
      // propagates. Only errors that surface through the returned result are caught below.
      var result = await transport.ExecuteCommand(pathToDeploymentService, GetCommandArguments(componentName));
      // A parameterless Version is 0.0, so "0.0" is stored whenever no usable version is read. A
      // later Version.Parse of it succeeds.
      var version = new Version().ToString();
      try
      {
         result.ThrowIfError();
            
         // A missing or empty "Version" entry is treated as not installed, not as an error, and
         // leaves the "0.0" default in place.
         if (result.TryGetValue<string>("Version", out var readVersion) && string.IsNullOrEmpty(readVersion) == false)
         {
            _logger.LogInformation("Installed {Name} version {Version}", componentName, readVersion);
            version = readVersion;
         }
         else
         {
            _logger.LogInformation("{Name} is not installed", componentName);
         }
      }
      catch (Exception ex)
      {
         _logger.LogWarning(ex, $"Failed to detect the version of {componentName}: {ex.Message}");
      }

      store.Set(_resultKey, version);
   }

   /// <summary>
   /// The command's string form comes first and the component name second, for example
   /// [GetComponentVersion, componentName].
   /// </summary>
   private string[] GetCommandArguments(string componentName) =>
      new[]
      {
         DeploymentServiceCommands.GetComponentVersion.ToString(),
         componentName
      };
}
