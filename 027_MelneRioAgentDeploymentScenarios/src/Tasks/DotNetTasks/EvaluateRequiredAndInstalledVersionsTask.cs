/*
 * Reads two version strings from the shared store, parses them with System.Version and stores true
 * under the result key when the installed version is lower than the required one.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.DotNetTasks;

internal class EvaluateRequiredAndInstalledVersionsTask : DeploymentTaskBase
{
   private readonly string _requiredVerKey;
   private readonly string _installedVerKey;
   private readonly string _resultKey;

   public EvaluateRequiredAndInstalledVersionsTask(Guid guid, IContextAccessor ctxAccessor,
      string requiredVersionKey, string installedVersionKey, string resultKey) : 
      base(guid, ctxAccessor)
   {
      _requiredVerKey = requiredVersionKey;
      _installedVerKey = installedVersionKey;
      _resultKey = resultKey;
   }

   protected override Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
   {
      // Version.Parse throws on null or malformed text, so both keys must already hold parseable
      // strings. Missing components count as lower than zero: installed "6.0" against required
      // "6.0.0" gives true. An installed "0.0" is below any required version that has a non-zero
      // part.
      var installedVer = Version.Parse((string)store.Get(_installedVerKey));
      var requiredVer = Version.Parse((string)store.Get(_requiredVerKey));
      
      store.Set(_resultKey, installedVer < requiredVer);
      
      return Task.CompletedTask;
   }
}
