/*
 * Uses a retrying updater client from UpdaterClientTaskBase. It refreshes the installed-package
 * list, takes the first package that matches the pattern, and compares its version data with the
 * expected version string read from the store. The outcome is written as a bool, not a string. A
 * missing package gives false for any non-null expected version rather than throwing, unlike the
 * uninstall task.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater
{
    /// <summary>
    /// Sets a bool in the store saying whether the installed "cyleno-analytics*" package matches
    /// the expected agent version.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class ValidateCurrentVersionInstalledTask : UpdaterClientTaskBase
    {
        private readonly string _packageIdKey;

        private readonly string _agentPackageVersionKey;

        private readonly string _currentVersionInstalledKey;
        public ValidateCurrentVersionInstalledTask(Guid guid,
                                                   IContextAccessor ctxAccessor,
                                                   string identityServiceUrlKey,
                                                   string identityServiceCertificateThumbprintKey,
                                                   string updaterServiceUrlKey,
                                                   string updaterServiceCertificateThumbprintKey,
                                                   string userNameKey,
                                                   string passwordKey,
                                                   string packageIdKey,
                                                   string agentPackageVersionKey,
                                                   string currentVersionInstalledKey)
            : base(guid, ctxAccessor, identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey, userNameKey, passwordKey)
        {
            _packageIdKey = packageIdKey;
            _agentPackageVersionKey = agentPackageVersionKey;
            _currentVersionInstalledKey = currentVersionInstalledKey;
        }

        protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
        {
            // Passing true turns on client-level retry.
            var client = await GetUpdaterClient(store, ctx, true, cancellationToken);

            await client.CollectInstalledPackages(cancellationToken);
            var installedPackages = await client.GetInstalledPackages("cyleno-analytics*", cancellationToken);

            // FirstOrDefault returns null when nothing matches, and the null-conditional reads
            // below then yield null.
            var installedAgentPackage = installedPackages.FirstOrDefault();

            var expectedPackageVersion = store.GetAs<string>(_agentPackageVersionKey);

            // Either representation can match: with an expected value of "2.1.0", equality with
            // Version.Version or with Version.Value gives true. With no package, null is unequal
            // to any non-null expected string, so the result is false.
            var currentVersionInstalled = installedAgentPackage?.Version.Version == expectedPackageVersion ||
                                          installedAgentPackage?.Version.Value == expectedPackageVersion;

            store.Set(_currentVersionInstalledKey, currentVersionInstalled);
        }
    }
}
