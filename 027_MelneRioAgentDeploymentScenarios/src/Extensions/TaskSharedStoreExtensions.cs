using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Store;
using MelneRio.Agent.Deployment.Distribution.Models;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Updater.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;

internal static class TaskSharedStoreExtensions
{
    /// <summary>
    /// Returns the same store so that the key-filling methods can chain.
    /// </summary>
    public static ITaskSharedStore Add(this ITaskSharedStore store, string key, object value)
    {
        store.Set(key, value);
        return store;
    }

    public static ITaskSharedStore SetLastExceptionMessage(this ITaskSharedStore store, Exception exception)
    {
        // Stores the exception's errors flattened into one line. The value is seeded as an empty
        // string by AddAgentDeploymentErrorKeys.
        store.Set(CommonKeys.LastExceptionMessage, exception.GetErrorsOneLine());
        return store;
    }

    /// <summary>
    ///     Adds a list of values to the shared store.
    /// </summary>
    /// <param name="store"> The shared store to add the list to.</param>
    /// <param name="key"> The key to store the list under.</param>
    /// <param name="value"> The list of values to be added to the store.</param>
    /// <returns> The updated shared store with the list added under the specified key.</returns>
    public static ITaskSharedStore AddList<T>(this ITaskSharedStore store, string key, IList<T> value)
    {
        // Lists go through StoreValueListWriter rather than a single Set, and must be read back
        // with GetList using the same key.
        var writer = new StoreValueListWriter(store);
        writer.Write(key, value);

        return store;
    }

    /// <summary>
    ///     Retrieves a value from the <see cref="ITaskSharedStore" /> with the specified key and casts it to the specified
    ///     type.
    /// </summary>
    /// <typeparam name="T">The type to cast the value to.</typeparam>
    /// <param name="store">The <see cref="ITaskSharedStore" /> instance.</param>
    /// <param name="key">The key of the value to retrieve.</param>
    /// <returns>The value associated with the specified key, cast to the specified type.</returns>
    public static T GetAs<T>(this ITaskSharedStore store, string key)
    {
        // A type mismatch throws InvalidCastException. A null stored value gives null for
        // reference types but throws NullReferenceException when T is a non-nullable value type.
        return (T)store.Get(key);
    }

    /// <summary>
    ///     Retrieves a value from the shared store by key, or returns a default value if the key is not found.
    /// </summary>
    /// <typeparam name="T"> The type of the value to retrieve.</typeparam>
    /// <param name="store"> The shared store instance.</param>
    /// <param name="key"> The key of the value to retrieve.</param>
    /// <param name="defaultValue"> The default value to return if the key is not found.</param>
    /// <returns> The value associated with the key, or the default value if the key is not found.</returns>
    public static T GetAsOrDefault<T>(this ITaskSharedStore store, string key, T defaultValue = default)
    {
        // The default is used only when the key is absent. A key that is present with a value of
        // another type still throws on the cast.
        if (store.TryGetValue(key, out var value))
        {
            return (T)value;
        }

        return defaultValue;
    }

    /// <summary>
    ///     Retrieves a list of values from the shared store.
    /// </summary>
    /// <typeparam name="T">The type of values in the list.</typeparam>
    /// <param name="store">The shared store instance.</param>
    /// <param name="key">The key to identify the list in the store.</param>
    /// <returns>A list of values of type T.</returns>
    public static IList<T> GetList<T>(this ITaskSharedStore store, string key)
    {
        var reader = new StoreValueListReader(store);
        return reader.Read<T>(key);
    }

    /// <summary>
    /// Adds specific keys required for the deployment service remote installation process to the shared store.
    /// </summary>
    /// <param name="store">
    /// The instance of the shared store interface <see cref="ITaskSharedStore"/>
    /// where the keys will be added.
    /// </param>
    /// <param name="spec">
    /// The deployment service specification detailing the required parameters.
    /// This includes information such as the service name, files, executable path,
    /// <paramref name="spec"/> target directory, and signature verification details.
    /// </param>
    /// <returns>
    /// Returns the same instance of the shared store interface with all relevant keys added.
    /// </returns>
    public static ITaskSharedStore AddDeploymentServiceRemoteInstallKeys(this ITaskSharedStore store,
        DeploymentServiceSpec spec)
    {
        var keySet = DeploymentServiceKeys.Instance;

        // Fills every key the deployment service install steps read from this key set, including
        // the signature settings, the error text and the start, completed and failed events.
        return store
            .Add(keySet.ServiceNameKey, spec.ServiceName)
            .AddList(keySet.FilesKey, spec.Files)
            .Add(keySet.ExecutableKey, spec.Executable)
            .Add(keySet.TargetDirectoryKey, spec.TargetDirectory)
            .AddSignatureVerificationKeys(
                keySet.TrustedThumbprintsKey,
                keySet.RevocationOfflineKey,
                spec.SignatureVerification)
            .Add(keySet.SignatureCheckFailedErrorKey, "Failed to check the signature of the Cyleno Analytics service deployment service")
            .AddDeploymentServiceErrors()
            .AddDeploymentServiceInstallationEvents();
    }

    /// <summary>
    ///     Adds signature verification keys to the store.
    /// </summary>
    /// <param name="store"> The store to add the keys to.</param>
    /// <param name="trustedThumbprintsKey"> The key for the trusted fingerprints.</param>
    /// <param name="revocationOfflineKey"> The key for the revocation offline.</param>
    /// <param name="spec"> The signature verification specifications.</param>
    /// <returns> The store with the added signature verification keys.</returns>
    public static ITaskSharedStore AddSignatureVerificationKeys(this ITaskSharedStore store, string trustedThumbprintsKey, string revocationOfflineKey, FileSignatureVerificationSpec spec)
    {
        // Writes the thumbprint list and the revocation offline setting under the keys the caller
        // chooses, so each component keeps its own signature settings.
        return store
            .AddList(trustedThumbprintsKey, spec.TrustedThumbprints)
            .Add(revocationOfflineKey, spec.RevocationOffline);
    }

    /// <summary>
    ///     Adds manifest file key to the shared store.
    /// </summary>
    /// <param name="store">The shared store to add the keys to.</param>
    /// <param name="manifestFileKey">The key for the manifest file.</param>
    /// <param name="spec">The CylenoSentryManifestVerificationSpec object containing the path to the manifest.</param>
    /// <returns>The store with the added keys.</returns>
    public static ITaskSharedStore AddCylenoSentryManifestVerificationKeys(this ITaskSharedStore store,
        string manifestFileKey, CylenoSentryManifestVerificationSpec spec)
    {
        return store
            .Add(manifestFileKey, spec.PathToManifest);
    }

    private static ITaskSharedStore AddDeploymentServiceInstallationEvents(this ITaskSharedStore store)
    {
        return store
            .Add(LogKeys.Events.DeploymentServiceInstallationStarted, TaskLogEvents.DeploymentServiceInstallationStarted)
            .Add(LogKeys.Events.DeploymentServiceInstallationCompleted, TaskLogEvents.DeploymentServiceInstallationCompleted)
            .Add(LogKeys.Events.DeploymentServiceInstallationFailed, TaskLogEvents.DeploymentServiceInstallationFailed);
    }

    private static ITaskSharedStore AddDeploymentServiceErrors(this ITaskSharedStore store)
    {
        return store
            .Add(LogKeys.Errors.DeploymentServiceDeploymentFailed, "Failed to install the Cyleno Analytics service deployment service");
    }

    /// <summary>
    ///     Adds shared store keys for remote .NET Core installation.
    /// </summary>
    /// <param name="store">The task shared store to add keys to.</param>
    /// <param name="dotNetCoreKeys">The keys for .NET Core component installation.</param>
    /// <param name="dotNetCoreSpec">The specification for adding additional component installation.</param>
    /// <returns>The task shared store with added keys for .NET Core remote installation.</returns>
    public static ITaskSharedStore AddDotNetCoreRemoteInstallationKeys(this ITaskSharedStore store, DotNetKeys.DotNetComponentInstallationKeySet dotNetCoreKeys, AdditionalComponentInstallationSpec dotNetCoreSpec)
    {
        return store.AddDotNetComponentRemoteInstallationKeys(dotNetCoreKeys, dotNetCoreSpec)
            .AddDotNetCoreEventKeys(dotNetCoreKeys);
    }

    /// <summary>
    ///     Add local installation keys for .NET Core to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="dotNetCoreKeys">The .NET component installation key set containing the keys required for installation.</param>
    /// <param name="dotNetCoreSpec">The specifications for the additional component installation.</param>
    /// <returns>The modified task shared store.</returns>
    public static ITaskSharedStore AddDotNetCoreLocalInstallationKeys(this ITaskSharedStore store, DotNetKeys.DotNetComponentInstallationKeySet dotNetCoreKeys, AdditionalComponentInstallationSpec dotNetCoreSpec)
    {
        return store.AddDotNetComponentLocalInstallationKeys(dotNetCoreKeys, dotNetCoreSpec)
            .AddDotNetCoreEventKeys(dotNetCoreKeys);
    }

    /// <summary>
    ///     Adds remote installation keys for ASP.NET Core component to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store to add the keys to.</param>
    /// <param name="aspNetCoreKeys">The ASP.NET Core component installation key set.</param>
    /// <param name="aspNetCoreSpec">The specification for the ASP.NET Core component installation.</param>
    /// <returns>The updated task shared store with added remote installation keys for ASP.NET Core component.</returns>
    public static ITaskSharedStore AddAspNetCoreRemoteInstallationKeys(this ITaskSharedStore store, DotNetKeys.DotNetComponentInstallationKeySet aspNetCoreKeys, AdditionalComponentInstallationSpec aspNetCoreSpec)
    {
        return store.AddDotNetComponentRemoteInstallationKeys(aspNetCoreKeys, aspNetCoreSpec)
            .AddAspNetCoreEvenKeys(aspNetCoreKeys);
    }

    /// <summary>
    ///     Adds local installation keys for ASP.NET Core component to the store.
    /// </summary>
    /// <param name="store">The task shared store instance.</param>
    /// <param name="aspNetCoreKeys">The set of keys for ASP.NET Core component installation.</param>
    /// <param name="aspNetCoreSpec">The specification for additional component installation.</param>
    /// <returns>The task shared store with the added local installation keys for ASP.NET Core component.</returns>
    public static ITaskSharedStore AddAspNetCoreLocalInstallationKeys(this ITaskSharedStore store, DotNetKeys.DotNetComponentInstallationKeySet aspNetCoreKeys, AdditionalComponentInstallationSpec aspNetCoreSpec)
    {
        return store.AddDotNetComponentLocalInstallationKeys(aspNetCoreKeys, aspNetCoreSpec)
            .AddAspNetCoreEvenKeys(aspNetCoreKeys);
    }

    /// <summary>
    ///     Adds the necessary keys for installing a .NET component remotely.
    /// </summary>
    /// <param name="store"> The ITaskSharedStore object.</param>
    /// <param name="keySet"> The .NET component installation key set.</param>
    /// <param name="spec"> The additional component installation spec.</param>
    /// <returns> The ITaskSharedStore object with the added keys.</returns>
    public static ITaskSharedStore AddDotNetComponentRemoteInstallationKeys(
        this ITaskSharedStore store,
        DotNetKeys.DotNetComponentInstallationKeySet keySet,
        AdditionalComponentInstallationSpec spec)
    {
        // The expression is stored as text built from the key names. For keys "X.Installed" and
        // "X.Min" it becomes "Get('X.Installed') < Get('X.Min')". Renaming a key changes the
        // expression along with it.
        const string propertyHandler = "Get";
        return store.Add(keySet.ComponentName, spec.ComponentName)
            .Add(keySet.MinimalVersion, spec.MinimalRequiredVersion.ToString())
            .Add(keySet.InstallationAttemptedFlag, false)
            .Add(keySet.InstalledVersionEvaluationExprResult, false)
            .Add(keySet.InstalledVersionEvaluationExpr,
                $"{propertyHandler}('{keySet.InstalledVersion}') < {propertyHandler}('{keySet.MinimalVersion}')")
            .Add(keySet.LocalPathToInstaller, spec.PathToInstaller)
            .Add(keySet.TargetDirectory, spec.TargetDirectory)
            .Add(keySet.InstallerArguments, spec.InstallerArguments)
            .AddSignatureVerificationKeys(
                keySet.TrustedThumbprints,
                keySet.RevocationOffline,
                spec.SignatureVerification);
    }

    /// <summary>
    ///     Adds the necessary keys for installing a local .NET component to the ITaskSharedStore.
    /// </summary>
    /// <param name="store">The ITaskSharedStore instance.</param>
    /// <param name="keySet">The .NET component installation key set.</param>
    /// <param name="spec">The additional component installation specification.</param>
    /// <returns>The ITaskSharedStore instance with the added keys.</returns>
    public static ITaskSharedStore AddDotNetComponentLocalInstallationKeys(this ITaskSharedStore store,
        DotNetKeys.DotNetComponentInstallationKeySet keySet, AdditionalComponentInstallationSpec spec)
    {
        // Same keys as the remote variant, except that no version evaluation expression is stored
        // here and the installer path goes under RemotePathToInstaller.
        return store.Add(keySet.ComponentName, spec.ComponentName)
            .Add(keySet.MinimalVersion, spec.MinimalRequiredVersion.ToString())
            .Add(keySet.InstallationAttemptedFlag, false)
            .Add(keySet.InstalledVersionEvaluationExprResult, false)
            .Add(keySet.RemotePathToInstaller, spec.PathToInstaller)
            .Add(keySet.TargetDirectory, spec.TargetDirectory)
            .Add(keySet.InstallerArguments, spec.InstallerArguments)
            .AddSignatureVerificationKeys(
                keySet.TrustedThumbprints,
                keySet.RevocationOffline,
                spec.SignatureVerification);
    }

    /// <summary>
    ///     Adds DotNetCore exit code keys to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <returns>The task shared store with DotNetCore exit code keys added.</returns>
    public static ITaskSharedStore AddDotNetCoreExitCodeKeys(this ITaskSharedStore store)
    {
        // 0 is the success code and 3010 is the Windows Installer "success, reboot required" code,
        // so both count as installer exit codes to accept.
        return store
            .Add(DotNetKeys.ExitCodeKeys.Success, 0)
            .Add(DotNetKeys.ExitCodeKeys.RebootRequired, 3010);
    }

    /// <summary>
    /// Adds the remote agent MSI keys to the <see cref="ITaskSharedStore"/>.
    /// </summary>
    /// <param name="store">The instance of <see cref="ITaskSharedStore" /> to add the keys to.</param>
    /// <param name="msiKeys">The instance of <see cref="RemoteAgentMsiKeys" /> containing the keys to add.</param>
    /// <param name="msiSpec">The instance of <see cref="AgentMsiSpec" /> containing the specifications for the MSI.</param>
    /// <returns>The modified instance of <see cref="ITaskSharedStore" /> with the added keys.</returns>
    public static ITaskSharedStore AddRemoteAgentMsiKeys(this ITaskSharedStore store, RemoteAgentMsiKeys msiKeys, AgentMsiSpec msiSpec)
    {
        return store.Add(msiKeys.PathToOriginalAgentMsiPackageKey, msiSpec.PathToMsiPackage)
            .AddCylenoSentryManifestVerificationKeys(msiKeys.PathToAgentMsiManifestFileKey, msiSpec.SignatureVerification)
            .Add(msiKeys.SignatureCheckFailedError, "Failed to check the signature of the Cyleno Analytics service installation files")
            .Add(msiKeys.FailedToRemoveInjectedMsiFileError, "Failed to remove the file");
    }


    /// <summary>
    /// Adds the keys and values required for local agent MSI installation to the specified task shared store.
    /// </summary>
    /// <param name="store">The task shared store to which the keys and values will be added.</param>
    /// <param name="msiKeys">The set of keys used for the MSI installation keys.</param>
    /// <param name="msiSpec">The MSI specifications containing the path to the package and signature verification details.</param>
    /// <returns>The modified task shared store with the added keys and values.</returns>
    public static ITaskSharedStore AddLocalAgentMsiKeys(this ITaskSharedStore store, LocalAgentMsiKeys msiKeys, AgentMsiSpec msiSpec)
    {
        // Only the file name is kept; the directory part of the package path is dropped. The
        // target directory starts as an empty string.
        return store.Add(msiKeys.AgentMsiFileNameKey, Path.GetFileName(msiSpec.PathToMsiPackage))
            .Add(msiKeys.TargetDirectoryKey, string.Empty)
            .AddCylenoSentryManifestVerificationKeys(msiKeys.AgentMsiManifestFileNameKey, msiSpec.SignatureVerification)
            .Add(msiKeys.SignatureCheckFailedError, "Failed to check the signature of the Cyleno Analytics service installation files")
            .Add(msiKeys.FailedToRemoveMsiFileError, @"Failed to remove Cyleno Analytics service installation files");
    }

    /// <summary>
    ///     <para>
    ///         Adds keys for local agent MSP installation to the given TaskSharedStore.
    ///     </para>
    /// </summary>
    /// <param name="store">The TaskSharedStore to which the keys will be added.</param>
    /// <param name="mspKeys">The <see cref="LocalAgentMspKeys" /> object representing the keys to be added.</param>
    /// <param name="mspSpec">The <see cref="AgentMspSpec" /> object representing the MSP specification.</param>
    /// <returns>The TaskSharedStore with the added keys.</returns>
    public static ITaskSharedStore AddLocalAgentMspKeys(this ITaskSharedStore store, LocalAgentMspKeys mspKeys, AgentMspSpec mspSpec)
    {
        // The MSP path is stored exactly as given in the spec.
        return store.Add(mspKeys.AgentMspFileNameKey, mspSpec.PathToMspPackage)
            .Add(mspKeys.TargetDirectoryKey, string.Empty)
            .AddCylenoSentryManifestVerificationKeys(mspKeys.AgentMspManifestFileNameKey, mspSpec.SignatureVerification)
            .Add(mspKeys.SignatureCheckFailedError, "Failed to check the signature of the Cyleno Analytics service installation files")
            .Add(mspKeys.FailedToRemoveMspFileError, @"Failed to remove Cyleno Analytics service installation files")
            .Add(mspKeys.FailedToRemoveMspManifestFileError, @"Failed to remove Cyleno Analytics service installation files");
    }

    /// <summary>
    /// Adds the shared folder keys to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store to add the keys to.</param>
    /// <param name="keys">The shared folder keys to add.</param>
    /// <param name="spec">The shared folder spec containing the values for the keys.</param>
    /// <returns>The updated task shared store.</returns>
    public static ITaskSharedStore AddSharedFolderKeys(this ITaskSharedStore store, SharedFolderKeys keys, SharedFolderSpec spec)
    {
        // The credential parts are copied out as separate plain values, and the password is stored
        // as is.
        return store.Add(keys.ShareNameKey, spec.ShareName)
            .Add(keys.SubDirectoryKey, spec.Subdirectory)
            .Add(keys.UserNameKey, spec.Credentials.NetworkCredential.UserName)
            .Add(keys.PasswordKey, spec.Credentials.NetworkCredential.Password)
            .Add(keys.DomainKey, spec.Credentials.NetworkCredential.Domain);
    }

    /// <summary>
    ///     Adds the attribute keys to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="keys">The agent attribute keys.</param>
    /// <param name="spec">The agent specification.</param>
    /// <returns>The modified task shared store with the attribute keys added.</returns>
    public static ITaskSharedStore AddAgentAttributeKeys(this ITaskSharedStore store, AgentAttributeKeys keys, AgentSpec spec)
    {
        // A missing package version is stored as an empty string, so the key always exists.
        return store.Add(keys.AgentIdKey, spec.Id.Value.ToString())
            .Add(keys.InstanceIdKey, spec.InstanceId.Value.ToString())
            .Add(keys.AgentTypeKey, spec.Type)
            .Add(keys.AgentHostKeys.NameKey, spec.Host.Name)
            .Add(keys.AgentHostKeys.PortKey, spec.Host.Port)
            .Add(keys.AgentHostKeys.CertificateThumbprintKey, spec.Host.CertificateThumbprint)
            .Add(keys.AgentPackageVersionKey, spec.AgentPackageVersion?.ToString() ?? string.Empty);
    }

    /// <summary>
    ///     Adds the agent service account credentials to the specified store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="keys">The agent attribute keys.</param>
    /// <param name="spec">The user password credentials spec.</param>
    /// <returns>The modified task shared store.</returns>
    /// <remarks>
    ///     If the specified <paramref name="spec" /> is null, the store is returned without adding the keys.
    /// </remarks>
    /// <seealso cref="ITaskSharedStore" />
    /// <seealso cref="AgentAttributeKeys" />
    /// <seealso cref="UserPasswordCredentialsSpec" />
    public static ITaskSharedStore AddAgentServiceAccountKeys(this ITaskSharedStore store, AgentAttributeKeys keys, UserPasswordCredentialsSpec spec)
    {
        // With a null spec the keys are not written at all, rather than being set to empty values.
        if (spec == null)
        {
            return store;
        }

        return store.Add(keys.AgentServiceAccountUserNameKey, spec.User)
            .Add(keys.AgentServiceAccountPasswordKey, spec.Password);
    }

    /// <summary>
    ///     Adds the deployment account keys to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="keys">The agent attribute keys.</param>
    /// <param name="spec">The user password credentials spec.</param>
    /// <returns>The modified task shared store.</returns>
    /// <remarks>
    ///     If the spec is null, the store will be returned unchanged.
    /// </remarks>
    /// <seealso cref="ITaskSharedStore" />
    /// <seealso cref="AgentAttributeKeys" />
    /// <seealso cref="UserPasswordCredentialsSpec" />
    public static ITaskSharedStore AddDeploymentAccountKeys(this ITaskSharedStore store, AgentAttributeKeys keys, UserPasswordCredentialsSpec spec)
    {
        // With a null spec the deployment credential keys are not written at all.
        if (spec == null)
        {
            return store;
        }

        return store.Add(keys.DeploymentUserNameKey, spec.User)
            .Add(keys.DeploymentPasswordKey, spec.Password);
    }

    /// <summary>
    /// Adds the handshake token keys to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="spec">The handshake token spec.</param>
    /// <returns>The updated task shared store with the handshake token keys added.</returns>
    public static ITaskSharedStore AddHandshakeTokenKeys(this ITaskSharedStore store, HandshakeTokenSpec spec)
    {
        // The lifetime key is a literal string rather than a member of a key set, so readers must
        // use the same literal.
        return store.Add("HandshakeTokenLifetimeHoursKey", spec.LifetimeHours)
            .Add(LogKeys.Events.HandshakeTokenGeneratingKey, TaskLogEvents.GeneratingHandshakeToken)
            .Add(LogKeys.Progress.HandshakeTokenGeneratedKey, TaskLogProgress.HandshakeTokenGenerated);
    }

    /// <summary>
    /// Adds common keys to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <returns>The task shared store with added keys.</returns>
    public static ITaskSharedStore AddCommonKeys(this ITaskSharedStore store)
    {
        // typeof(...).ToString() gives the full type names "System.Boolean" and "System.Int32".
        return store.Add("CommonKeys.Bool.Type", typeof(bool).ToString())
            .Add("CommonKeys.Bool.True", true)
            .Add("CommonKeys.Bool.False", false)
            .Add("CommonKeys.Int.Type", typeof(int).ToString())
            .Add("CommonKeys.Int.Zero", 0);
    }

    /// <summary>
    ///     Adds the agent deployment error keys to the specified task shared store.
    /// </summary>
    /// <param name="store">The task shared store to which the keys will be added.</param>
    /// <returns>The task shared store with the added keys.</returns>
    public static ITaskSharedStore AddAgentDeploymentErrorKeys(this ITaskSharedStore store)
    {
        // The {0} placeholders are meant to be filled by string formatting with the failure
        // detail.
        return store.Add(LogKeys.Errors.AgentDeploymentFailedKey, "Failed to deploy Cyleno Analytics service {0}")
            .Add(LogKeys.Errors.AgentCertificateDeploymentFailedKey, "Failed to install Cyleno Analytics service certificate. {0}")
            .Add(CommonKeys.LastExceptionMessage, string.Empty);
    }

    /// <summary>
    ///     This method adds the agent connection polling keys to the specified store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="keys">The agent connection polling keys.</param>
    /// <param name="spec">The agent connection polling spec.</param>
    /// <returns>The task shared store.</returns>
    public static ITaskSharedStore AddAgentConnectionPollingKeys(this ITaskSharedStore store, AgentConnectionPollingKeys keys, AgentConnectionPollingSpec spec)
    {
        // The units are part of the key names: seconds for the interval and minutes for the
        // timeout.
        return store.Add(keys.IntervalSecondsKey, spec.IntervalSeconds)
            .Add(keys.TimeoutMinutesKey, spec.TimeoutMinutes);
    }

    /// <summary>
    /// Adds the .NET Core event keys to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="dotNetCoreKeys">The .NET component installation key set.</param>
    /// <returns>The task shared store with the added .NET Core event keys.</returns>
    private static ITaskSharedStore AddDotNetCoreEventKeys(this ITaskSharedStore store,
        DotNetKeys.DotNetComponentInstallationKeySet dotNetCoreKeys)
    {
        return store.Add(dotNetCoreKeys.InstallationStartEvent, TaskLogEvents.DotNetCoreInstallationStarted)
            .Add(dotNetCoreKeys.InstallationCompletedEvent, TaskLogEvents.DotNetCoreInstallationCompleted)
            .Add(dotNetCoreKeys.InstallationFailedEvent, TaskLogEvents.DotNetCoreInstallationFailed)
            .Add(dotNetCoreKeys.InstallationFailedError, "Failed to install .NET Core")
            .Add(dotNetCoreKeys.SignatureCheckFailedError, "Failed to check the signature of .NET Core installation files");
    }

    /// <summary>
    ///     Adds the event keys for ASP.NET Core deployment and logging messages to the task shared store.
    /// </summary>
    /// <param name="store">The ITaskSharedStore instance.</param>
    /// <param name="aspNetCoreKeys">The DotNetComponentInstallationKeySet for ASP.NET Core keys.</param>
    /// <returns>The updated ITaskSharedStore instance.</returns>
    private static ITaskSharedStore AddAspNetCoreEvenKeys(this ITaskSharedStore store,
        DotNetKeys.DotNetComponentInstallationKeySet aspNetCoreKeys)
    {
        return store.Add(aspNetCoreKeys.InstallationStartEvent, TaskLogEvents.AspNetCoreInstallationStarted)
            .Add(aspNetCoreKeys.InstallationCompletedEvent, TaskLogEvents.AspNetCoreInstallationCompleted)
            .Add(aspNetCoreKeys.InstallationFailedEvent, TaskLogEvents.AspNetCoreInstallationFailed)
            .Add(aspNetCoreKeys.InstallationFailedError, "Failed to install ASP.NET Core")
            .Add(aspNetCoreKeys.SignatureCheckFailedError, "Failed to check the signature of ASP.NET Core installation files");
    }

    /// <summary>
    ///     Adds the remote identity service keys to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="keys">The identity service keys.</param>
    /// <param name="spec">The remote Cyleno identity service spec.</param>
    /// <returns>The task shared store.</returns>
    public static ITaskSharedStore AddRemoteIdentityServiceKeys(this ITaskSharedStore store, IdentityServiceKeys keys, RemoteCylenoIdentityServiceSpec spec)
    {
        // The remote variant also needs a thumbprint and credentials. The local variant stores
        // only the address.
        return store.Add(keys.Url, spec.Address)
            .Add(keys.CertificateThumbprint, spec.CertificateThumbprint)
            .Add(keys.UserName, spec.Credentials.User)
            .Add(keys.Password, spec.Credentials.Password);
    }

    /// <summary>
    ///     This method adds the local identity service keys to the task shared store.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="keys">The identity service keys.</param>
    /// <param name="spec">The local Cyleno identity service spec.</param>
    /// <returns>The task shared store with the added keys.</returns>
    public static ITaskSharedStore AddLocalIdentityServiceKeys(this ITaskSharedStore store, IdentityServiceKeys keys, LocalCylenoIdentityServiceSpec spec)
    {
        return store.Add(keys.Url, spec.Address);
    }

    /// <summary>
    ///     Adds local updater service keys to the ITaskSharedStore.
    /// </summary>
    /// <param name="store">The task shared store.</param>
    /// <param name="keys">The updater service keys.</param>
    /// <param name="spec">The Cyleno updater service spec.</param>
    /// <returns>The updated task shared store.</returns>
    public static ITaskSharedStore AddLocalUpdaterServiceKeys(this ITaskSharedStore store, UpdaterServiceKeys keys,
        CylenoUpdaterServiceSpec spec)
    {
        const string propertyHandler = "Get";
        // Both session expressions compare a result against SessionEmptyResult, which is seeded as
        // 0. Because the results also start at 0, each expression starts out unequal-false until a
        // result other than 0 is stored. The order of the Add calls doesn't matter, because the
        // expressions are plain strings.
        return store.Add(keys.Url, spec.Address)
            .Add(keys.SessionLogPollInterval, spec.SessionPollingInterval)
            .Add(keys.SessionResultEvaluationExpression,
                $"{propertyHandler}('{keys.SessionResult}') != {propertyHandler}('{keys.SessionEmptyResult}')")
            .Add(keys.SessionEmptyResult, 0)
            .Add(keys.SessionResult, 0)
            .Add(keys.SessionLastLogRecordId, Guid.Empty.ToString())
            .Add(keys.UninstallSessionResultEvaluationExpression,
                $"{propertyHandler}('{keys.UninstallSessionResult}') != {propertyHandler}('{keys.SessionEmptyResult}')")
            .Add(keys.UninstallSessionResult, 0)
            .Add(keys.UninstallSessionLastLogRecordId, Guid.Empty.ToString());
    }

    /// <summary>
    ///     Adds local updater service keys to the store for remote services.
    /// </summary>
    /// <param name="store">The TaskSharedStore instance.</param>
    /// <param name="keys">The UpdaterServiceKeys instance.</param>
    /// <param name="spec">The CylenoUpdaterServiceSpec instance.</param>
    /// <returns>The updated TaskSharedStore instance.</returns>
    public static ITaskSharedStore AddRemoteUpdaterServiceKeys(this ITaskSharedStore store, UpdaterServiceKeys keys,
        CylenoUpdaterServiceSpec spec)
    {
        // The local keys are written before the thumbprint check, so a null thumbprint throws
        // after the store has already been partly filled. Only null is rejected; an empty string
        // is stored as is.
        return store.AddLocalUpdaterServiceKeys(keys, spec)
            .Add(keys.CertificateThumbprint, spec.CertificateThumbprint ?? throw new Exception("Failed to retrieve the certificate thumbprint. The certificate thumbprint is empty."));
    }

    public static ITaskSharedStore AddLinuxAgentPackageKeys(this ITaskSharedStore store,
        LinuxAgentBundleKeys keys, CylenoUpdaterBundleSpec spec)
    {
        // The whole spec object is stored under one key, not split into separate values.
        return store.Add(keys.BundleSpec, spec);
    }

    /// <summary>
    /// Writes the updater session log to the shared store.
    /// </summary>
    /// <param name="store">The shared store to write the log to.</param>
    /// <param name="key">The key to use for the log in the shared store.</param>
    /// <param name="sessionInfo">The session information to write to the shared store.</param>
    /// <param name="sessionLog">The session log to write to the shared store.</param>
    public static void WriteUpdaterSessionLog(this ITaskSharedStore store, string key, SessionInfo sessionInfo, List<SessionLogRecord> sessionLog)
    {
        // Every session field lives under a sub-path of key. The same CreateSubPath scheme is used
        // in ReadUpdaterSessionLog, so the names given here must match the names read there.
        string GetPath(string name) => store.CreateSubPath(key, name);
        void SetValue(object value, string name) => store.Set(GetPath(name), value);

        SetValue(sessionInfo.CreatedAtUtc.ToBinary(), nameof(SessionInfo.CreatedAtUtc));
        // A missing FinishedAtUtc is stored as long.MinValue rather than null, so the key always
        // exists and always holds a long. ReadUpdaterSessionLog treats only values above
        // long.MinValue as real dates, so both sides must use the same sentinel.
        SetValue(sessionInfo.FinishedAtUtc?.ToBinary() ?? long.MinValue, nameof(SessionInfo.FinishedAtUtc));
        SetValue((int)sessionInfo.Result, nameof(SessionInfo.Result));

        var logKey = GetPath("Log");

        // Clears everything under the old log path first. Without this, writing a 3-record log
        // over an earlier 5-record log could leave records 4 and 5 in the store for the reader to
        // pick up.
        store.DeletePath(logKey);

        // Each record becomes a flat dictionary of store-friendly values. The Id is stored as a
        // string, the enums as ints, and the dates as ToBinary longs, which keep DateTimeKind. A
        // missing record FinishedAtUtc is stored as a boxed null, not a sentinel, and the reader
        // checks for this with "is long".
        var log = sessionLog
            .Select(x => new Dictionary<string, object>
            {
                { nameof(SessionLogRecord.Id), x.Id.ToString() },
                { nameof(SessionLogRecord.Message), x.Message },
                { nameof(SessionLogRecord.Severity), (int)x.Severity },
                { nameof(SessionLogRecord.State), (int)x.State },
                { nameof(SessionLogRecord.CreatedAtUtc), x.CreatedAtUtc.ToBinary() },
                { nameof(SessionLogRecord.FinishedAtUtc), x.FinishedAtUtc?.ToBinary() }
            });

        var objectListWriter = new StoreObjectListWriter(store);
        // The projection yields Dictionary<string, object>, so it is cast to IDictionary<string,
        // object> to fit the writer. ToList runs the Select once, at this point.
        objectListWriter.Write(logKey, log.Cast<IDictionary<string, object>>().ToList());
    }

    public static (SessionInfo SessionInfo, List<SessionLogRecord> Log) ReadUpdaterSessionLog(this ITaskSharedStore store, string key)
    {
        object Get(string name) => store.Get(store.CreateSubPath(key, name));

        // The unboxing casts need the exact types the writer stored: long for dates and int for
        // Result. A boxed int read as long throws InvalidCastException, and a missing key fails
        // here before any record is read.
        var finishedAt = (long)Get(nameof(SessionInfo.FinishedAtUtc));
        var sessionInfo = new SessionInfo
        {
            CreatedAtUtc = DateTime.FromBinary((long)Get(nameof(SessionInfo.CreatedAtUtc))),
            FinishedAtUtc = finishedAt > long.MinValue ? DateTime.FromBinary(finishedAt) : null,
            Result = (ESessionResult)(int)Get(nameof(SessionInfo.Result))
        };

        var sessionLog = new List<SessionLogRecord>();
        var logListPath = store.CreateSubPath(key, "Log");

        // Log records are found by key prefix. If no key starts with the log path, the list reader
        // is not called and the session comes back with an empty log instead of failing.
        var hasLogRecords = store.Any(x => x.Key.StartsWith(logListPath));
        if (hasLogRecords)
        {
            var objectListReader = new StoreObjectListReader(store);
            var log = objectListReader.Read(logListPath);

            sessionLog.AddRange(log
                .Select(x => new SessionLogRecord
                {
                    Id = Guid.Parse((string)x[nameof(SessionLogRecord.Id)]),
                    Message = (string)x[nameof(SessionLogRecord.Message)],
                    Severity = (ESessionMessageSeverity)x[nameof(SessionLogRecord.Severity)],
                    State = (ESessionMessageState)x[nameof(SessionLogRecord.State)],
                    CreatedAtUtc = DateTime.FromBinary((long)x[nameof(SessionLogRecord.CreatedAtUtc)]),
                    FinishedAtUtc = x[nameof(SessionLogRecord.FinishedAtUtc)] is long finishedAtUtc
                        ? DateTime.FromBinary(finishedAtUtc)
                        : null
                }));
        }

        return (sessionInfo, sessionLog);
    }

    public static ITaskSharedStore AddAgentDeploymentEventKeys(this ITaskSharedStore store)
    {
        // Registers the start, completion and failure events for every task descriptor, three keys
        // per descriptor.
        foreach (var descriptor in TaskDescriptors.GetAll())
        {
            store.Add(descriptor.Start.EventKey, descriptor.Start.Event);
            store.Add(descriptor.Completion.EventKey, descriptor.Completion.Event);
            store.Add(descriptor.Failure.EventKey, descriptor.Failure.Event);
        }

        return store;
    }

    public static ITaskSharedStore AddAgentDeploymentEventMessageKeys(this ITaskSharedStore store)
    {
        // Registers the message texts under the message keys, matching the events added in
        // AddAgentDeploymentEventKeys.
        foreach (var descriptor in TaskDescriptors.GetAll())
        {
            store.Add(descriptor.Start.EventMessageKey, descriptor.Start.Message);
            store.Add(descriptor.Completion.EventMessageKey, descriptor.Completion.Message);
            store.Add(descriptor.Failure.EventMessageKey, descriptor.Failure.Message);
        }

        return store;
    }
}
