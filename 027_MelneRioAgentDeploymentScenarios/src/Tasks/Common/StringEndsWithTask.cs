/*
 * Tests whether one stored string ends with another, ignoring case, and stores the boolean result.
 */
using System;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Store;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Common
{
    internal class StringEndsWithTask : DeploymentTaskBase
    {
        private readonly string _sourceStringKey;
        private readonly string _endsWithStringKey;
        private readonly string _resultKey;

        public StringEndsWithTask(Guid guid, TaskExecutionContext.IContextAccessor ctxAccessor, 
            string sourceStringKey, string endsWithStringKey, string resultKey): base(guid, ctxAccessor)
        {
            _sourceStringKey = sourceStringKey;
            _endsWithStringKey = endsWithStringKey;
            _resultKey = resultKey;
        }

        protected override Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
        {
            var sourceString = (string) store.Get(_sourceStringKey);
            var endsWithString = (string) store.Get(_endsWithStringKey);
            // The comparison is ordinal, ignores case and does not use culture. "Setup.EXE" ending
            // with ".exe" gives true, and an empty suffix always gives true. A null source throws
            // NullReferenceException, and a null suffix throws ArgumentNullException.
            var result = sourceString.EndsWith(endsWithString, StringComparison.OrdinalIgnoreCase);

            store.Set(_resultKey, result);

            return Task.CompletedTask;
        }
    }
}
