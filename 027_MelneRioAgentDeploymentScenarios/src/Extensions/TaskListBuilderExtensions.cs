/*
 * Builds deployment workflows by appending steps to a task-list builder: each extension method
 * adds actions, log entries, conditionals, loops or guarded scopes, then returns the same builder
 * so calls can be chained. The methods build on one another; the .NET install flows, for example,
 * call DownloadFile or UploadFileToAdminShare, CheckFileSignature, InstallDotNetComponent and the
 * task-event helpers in a fixed order. Steps pass data only through named store keys: one step's
 * ResultKey is read by later ParamKeys, IfTrue/IfFalse or Switch steps. Most guarded chains put
 * their body between Scope and ErrorList, log the failure, and then call HandleGenericError so the
 * error still propagates. Some methods pass one GuidHolder both to a tagged step and to
 * ContinueLater, which links a deferral to that step.
 */
using System;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Tasks;
using Cyleno.Deployment.Implementation.TaskBuilders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Extensions
{
    /// <summary>
    /// Every method is generic over T, constrained to TaskListBuilderBase, and returns the builder
    /// it was given, so callers keep their concrete builder type through a chain. The string
    /// parameters are store keys, not values: they name entries that are read or written when the
    /// task list runs, not while it is built.
    /// </summary>
    internal static class TaskListBuilderExtensions
    {
        /// <summary>
        /// Ends most error branches in this class. Once a failure has been logged,
        /// ThrowLastException raises it again, so the enclosing scope or caller still sees the
        /// failure. Without this call the error branch would end after logging.
        /// </summary>
        public static T HandleGenericError<T>(this T builder)
            where T : TaskListBuilderBase
        {
            return builder
                .ThrowLastException();
        }

        /// <summary>
        /// Adds the closing log line, tagged with finishGuid when one is given, before the Finish
        /// step, so the line is recorded before the list ends.
        /// </summary>
        public static T FinishTask<T>(this T builder, GuidHolder? finishGuid = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Log("Finishing task", finishGuid)
                .Finish();
        }

        /// <summary>
        /// Adds one session-log event for taskEvent. With no parameter keys the message key is
        /// logged as it is; with one or more keys the message template is formatted first. For
        /// example, LogTaskStart(TaskTypes.UploadFile, new[]{ pathToFileKey }) reaches the
        /// formatting branch with a single key.
        /// </summary>
        public static T LogTaskEvent<T>(this T builder, TaskEventDescriptor taskEvent,
            string[]? eventMessageParamsKeys = null, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            // The null-conditional makes a null array compare as false, so both null and an empty
            // array take the plain LogEvent path below.
            if (eventMessageParamsKeys?.Length > 0)
            {
                // A fresh GUID string names the store entry that receives the formatted text.
                // LogEvent then reads that entry in place of the message key, and a new value per
                // call keeps repeated events in one list from sharing an entry.
                var timestamp = Guid.NewGuid().ToString();

                // Formatting runs in its own scope. If the template cannot be formatted, the error
                // branch logs the template key and does not rethrow, so the task continues without
                // this event.
                return builder
                    .Scope()
                    .FormatString(taskEvent.EventMessageKey, timestamp, eventMessageParamsKeys)
                    .LogEvent(taskEvent.EventKey, timestamp, guidHolder)
                    .ErrorList()
                    .Log($"Failed to format event message template {taskEvent.EventMessageKey}")
                    .BuildScope();
            }

            return builder
                .LogEvent(taskEvent.EventKey, taskEvent.EventMessageKey, guidHolder);
        }

        /// <summary>
        /// Adds the start event for taskType only when its descriptor has LogToSessionLog set;
        /// otherwise no step is added and the builder comes back unchanged. The TaskDescriptors
        /// lookup runs now, while the list is being built, not when the step executes.
        /// </summary>
        public static T LogTaskStart<T>(this T builder, Guid taskType, string[]? eventMessageParamsKeys = null, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            TaskDescriptor taskDescriptor = TaskDescriptors.Get(taskType);

            if (taskDescriptor.LogToSessionLog)
            {
                LogTaskEvent(builder, taskDescriptor.Start, eventMessageParamsKeys, guidHolder);
            }

            return builder;
        }

        /// <summary>
        /// Works like LogTaskStart but uses the descriptor's Completion event. In the scoped chains
        /// below it sits inside the scope body, so it is logged only when the action before it did
        /// not fail.
        /// </summary>
        public static T LogTaskCompletion<T>(this T builder, Guid taskType, string[]? eventMessageParamsKeys = null, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            TaskDescriptor taskDescriptor = TaskDescriptors.Get(taskType);

            if (taskDescriptor.LogToSessionLog)
            {
                LogTaskEvent(builder, taskDescriptor.Completion, eventMessageParamsKeys, guidHolder);
            }

            return builder;
        }

        /// <summary>
        /// Adds the failure event for taskType when the descriptor logs to the session log. Unlike
        /// start and completion, this event is recorded through a LogTaskFailure action step, not
        /// LogEvent, with the event key and the message key as its two positional parameters.
        /// </summary>
        public static T LogTaskFailure<T>(this T builder, Guid taskType, string[]? eventMessageParamsKeys = null, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            TaskDescriptor taskDescriptor = TaskDescriptors.Get(taskType);

            if (taskDescriptor.LogToSessionLog)
            {
                TaskEventDescriptor failureEventDescriptor = taskDescriptor.Failure;

                // The same rule as in LogTaskEvent applies: null or empty parameter keys skip
                // formatting. The PrepareAndUploadUpdaterBundle methods pass
                // CommonKeys.LastExceptionMessage here as their single parameter key.
                if (eventMessageParamsKeys?.Length > 0)
                {
                    var timestamp = Guid.NewGuid().ToString();

                    // The formatted message is stored under the GUID key and handed to the
                    // LogTaskFailure action in place of the message key. A formatting failure is
                    // only logged, so the steps the caller chains after this, usually
                    // HandleGenericError, still run.
                    return builder
                        .Scope()
                        .FormatString(failureEventDescriptor.EventMessageKey, timestamp, eventMessageParamsKeys)
                        .Action(TaskTypes.LogTaskFailure)
                        .ParamKeys(failureEventDescriptor.EventKey, timestamp)
                        .BuildAction(guidHolder)
                        .ErrorList()
                        .Log($"Failed to format event message template {failureEventDescriptor.EventMessageKey}")
                        .BuildScope();
                }

                // With no parameters, the raw message key goes to the action unformatted.
                return builder
                    .Action(TaskTypes.LogTaskFailure)
                    .ParamKeys(failureEventDescriptor.EventKey, failureEventDescriptor.EventMessageKey)
                    .BuildAction(guidHolder);
            }

            return builder;
        }

        /// <summary>
        /// Adds a token-generation action that reads its four inputs from the given keys in this
        /// order and writes the token to handshakeTokenKey. Start and completion events surround it
        /// and a progress entry follows. There is no scope here, so a failure goes straight to
        /// whatever scope encloses the caller's chain.
        /// </summary>
        public static T GenerateHandshakeToken<T>(this T builder,
            string hostNameKey, string portKey, string serverCertificateThumbprintKey, string tokenLifetimeHoursKey,
            string handshakeTokenKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.GenerateHandshakeToken)
                .Action(TaskTypes.GenerateHandshakeToken)
                .ParamKeys(hostNameKey, portKey, serverCertificateThumbprintKey, tokenLifetimeHoursKey)
                .ResultKey(handshakeTokenKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.GenerateHandshakeToken)
                .LogProgress(LogKeys.Progress.HandshakeTokenGeneratedKey);
        }

        /// <summary>
        /// Builds the setup config from the agent id, instance id, role and handshake token.
        /// handshakeTokenKey must already hold a token when this step runs, for example one written
        /// by GenerateHandshakeToken under the same key.
        /// </summary>
        public static T GenerateAgentSetupConfig<T>(this T builder,
            string agentIdKey, string instanceIdKey, string agentRoleKey, string handshakeTokenKey, string agentSetupConfigKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Log($"Creating agent setup config")
                .LogTaskStart(TaskTypes.GenerateAgentSetupConfig)
                .Action(TaskTypes.GenerateAgentSetupConfig)
                .ParamKeys(agentIdKey, instanceIdKey, agentRoleKey, handshakeTokenKey)
                .ResultKey(agentSetupConfigKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.GenerateAgentSetupConfig)
                .Log($"Agent setup config generated");
        }

        /// <summary>
        /// Deletes the file named by pathToFileKey inside a scope whose error branch only logs
        /// errorKey. A failed delete therefore skips the "has been removed" line but does not stop
        /// the rest of the list.
        /// </summary>
        public static T DeleteFileSafe<T>(this T builder, string pathToFileKey, string errorKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            // The $-strings use doubled braces, so the text keeps a literal {0}, which the Log
            // step fills from pathToFileKey at run time.
            return builder
                .Scope()
                .Log($"Removing file {{0}}", pathToFileKey)
                .DeleteFile(pathToFileKey, guidHolder)
                .Log($"File {{0}} has been removed", pathToFileKey)
                .ErrorList()
                .LogError(errorKey)
                .BuildScope();
        }

        /// <summary>
        /// Checks the file's signature against the thumbprints read from trustedThumbprintsKey and
        /// stores a boolean in signatureCheckResultKey. A false result logs and throws errorKey, so
        /// the "is valid" line is reached only for a file that passes. revocationOfflineKey is
        /// passed through to CheckFileSignature unchanged.
        /// </summary>
        public static T VerifySignature<T>(this T builder, string trustedThumbprintsKey, string pathToFileKey, string revocationOfflineKey, string signatureCheckResultKey, string errorKey)
            where T : TaskListBuilderBase
        {
            return builder
                .Log("Checking {0} installer file signature", pathToFileKey)
                .CheckFileSignature(trustedThumbprintsKey, pathToFileKey, revocationOfflineKey, signatureCheckResultKey)
                .IfFalse(signatureCheckResultKey)
                    .Log("The signature of {0} is NOT valid", pathToFileKey)
                    .Throw(errorKey)
                .BuildIf()
                .Log("The signature of {0} is valid", pathToFileKey);
        }
        
        /// <summary>
        /// Runs the manifest check as an action on the transport the caller chooses and turns a
        /// false result into a thrown errorKey, the same way VerifySignature does. pathToManifest
        /// goes into ParamKeys, so it is a store key like the other string parameters.
        /// </summary>
        public static T VerifyCylenoSentrySignatureRemotely<T>(this T builder,
            Guid transportType, string pathToFileKey, string pathToManifest, string signatureCheckResultKey, string errorKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Log("Checking {0} Cyleno Sentry manifest", pathToFileKey)
                .Action(TaskTypes.CheckCylenoSentrySignatureRemotely)
                .ParamKeys(pathToFileKey, pathToManifest)
                .ExecutionTransport(transportType)
                .ResultKey(signatureCheckResultKey)
                .BuildAction()
                .IfFalse(signatureCheckResultKey)
                    .Log("The manifest of {0} is NOT valid", pathToFileKey)
                    .Throw(errorKey)
                .BuildIf()
                .Log("The manifest of {0} is valid", pathToFileKey);
        }
        
        /// <summary>
        /// Local counterpart of the method above. It has the same action shape with
        /// CheckCylenoSentrySignatureLocally but no ExecutionTransport call, so no transport is set
        /// for this action here.
        /// </summary>
        public static T VerifyCylenoSentrySignatureLocally<T>(this T builder,
            string pathToFileKey, string pathToManifest, string signatureCheckResultKey, string errorKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Log("Checking {0} Cyleno Sentry manifest", pathToFileKey)
                .Action(TaskTypes.CheckCylenoSentrySignatureLocally)
                .ParamKeys(pathToFileKey, pathToManifest)
                .ResultKey(signatureCheckResultKey)
                .BuildAction()
                .IfFalse(signatureCheckResultKey)
                .Log("The manifest of {0} is NOT valid", pathToFileKey)
                .Throw(errorKey)
                .BuildIf()
                .Log("The manifest of {0} is valid", pathToFileKey);
        }
        
        /// <summary>
        /// Uploads a local file through RemoteDeploymentTransportForServer and stores the uploaded
        /// file's path in localPathToUploadedFileKey. The start event is added before Scope, so it
        /// is logged even when the upload fails; completion is inside the scope, and failure is in
        /// the error branch, which then rethrows. Passing pathToFileKey as a parameter key formats
        /// the file path into all three event messages.
        /// </summary>
        public static T UploadFileToAdminShare<T>(this T builder, string pathToFileKey, string remoteDirectoryKey, string localPathToUploadedFileKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.UploadFile, new []{ pathToFileKey })
                .Scope()
                .Action(TaskTypes.UploadFile)
                .ParamKeys(pathToFileKey, remoteDirectoryKey)
                .ResultKey(localPathToUploadedFileKey)
                .ExecutionTransport(RemoteDeploymentTransportForServer.Type)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.UploadFile, new []{ pathToFileKey })
                .ErrorList()
                .LogTaskFailure(TaskTypes.UploadFile, new []{ pathToFileKey })
                .HandleGenericError()
                .BuildScope();
        }
        
        /// <summary>
        /// Same layout as UploadFileToAdminShare, but on a transport the caller chooses.
        /// localPathToDownloadedFileKey is both the third parameter and the result key, so the
        /// action reads that entry and then overwrites it with its result.
        /// </summary>
        public static T DownloadFile<T>(this T builder, Guid transportType, string pathToFileKey, string localDirectoryKey, string localPathToDownloadedFileKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.DownloadFile, new []{ pathToFileKey })
                .Scope()
                .Action(TaskTypes.DownloadFile)
                .ParamKeys(pathToFileKey, localDirectoryKey, localPathToDownloadedFileKey)
                .ResultKey(localPathToDownloadedFileKey)
                .ExecutionTransport(transportType)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.DownloadFile, new []{ pathToFileKey })
                .ErrorList()
                .LogTaskFailure(TaskTypes.DownloadFile, new []{ pathToFileKey })
                .HandleGenericError()
                .BuildScope();
        }

        /// <summary>
        /// Copies the service files into the shared directory with no transport set and writes the
        /// result to localPathToCopiedExecutableLocalPathKey. The parameterless overload further
        /// down wraps this one in a scope that uses DeploymentServiceKeys.
        /// </summary>
        public static T CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory<T>(this T builder,
            string serviceExecutableKey, string targetSubDirectoryKey, string localPathToCopiedExecutableLocalPathKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory)
                .Action(TaskTypes.CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory)
                .ParamKeys(serviceExecutableKey, targetSubDirectoryKey)
                .ResultKey(localPathToCopiedExecutableLocalPathKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory);
        }
        
        /// <summary>
        /// Uploads the service files to remoteDirectoryKey through the server transport.
        /// serviceExecutableKey goes in as the third parameter, and the action's result is stored
        /// in localPathToUploadedExecutableKey.
        /// </summary>
        public static T UploadDeploymentServiceFiles<T>(this T builder,
            string serviceFilesKey, string remoteDirectoryKey, string serviceExecutableKey,
            string localPathToUploadedExecutableKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.UploadDeploymentServiceFiles)
                .Action(TaskTypes.UploadDeploymentServiceFiles)
                .ParamKeys(serviceFilesKey, remoteDirectoryKey, serviceExecutableKey)
                .ResultKey(localPathToUploadedExecutableKey)
                .ExecutionTransport(RemoteDeploymentTransportForServer.Type)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.UploadDeploymentServiceFiles);
        }
        
        /// <summary>
        /// Takes no parameter keys and stores no result; only transportType and the task events are
        /// configured.
        /// </summary>
        public static T DeleteDeploymentServiceIfExists<T>(this T builder,
            Guid transportType,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.DeleteDeploymentServiceIfExists)
                .Action(TaskTypes.DeleteDeploymentServiceIfExists)
                .ExecutionTransport(transportType)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.DeleteDeploymentServiceIfExists);
        }
        
        /// <summary>
        /// Downloads each value listed under keys.FilesKey through the Windows agent transport,
        /// binding it to keys.CurrentFileKey on each pass. Each downloaded path is checked against
        /// keys.ExecutableKey with StringEndsWith; on a match the file's signature is verified and
        /// its path copied to keys.ExecutableLocalPathKey, so if several files match, the last one
        /// wins. A failed download or signature check leaves the loop for the error branch, which
        /// logs the installation event and error and then rethrows.
        /// </summary>
        public static T DownloadDeploymentServiceFiles<T>(this T builder,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            // All keys come from the shared DeploymentServiceKeys instance, so this method and the
            // parameterless copy overload read and write the same store entries, such as
            // ExecutableLocalPathKey.
            DeploymentServiceKeys keys = DeploymentServiceKeys.Instance;
            
            return builder
                .Log($"Downloading deployment service files to {{0}}", keys.TargetDirectoryKey)
                .Scope()
                .ForEachValue(keys.FilesKey, keys.CurrentFileKey)
                .DownloadFile(RemoteDeploymentTransportForWindowsAgent.Type, keys.CurrentFileKey, keys.TargetDirectoryKey, keys.LocalPathToDownloadedFileKey)
                .StringEndsWith(keys.LocalPathToDownloadedFileKey, keys.ExecutableKey, keys.IsExecutableFileResultKey)
                .IfTrue(keys.IsExecutableFileResultKey)
                    .VerifySignature(keys.TrustedThumbprintsKey, keys.LocalPathToDownloadedFileKey, keys.RevocationOfflineKey, keys.SignatureCheckResultKey, keys.SignatureCheckFailedErrorKey)
                    .CopyStoreValue(keys.LocalPathToDownloadedFileKey, keys.ExecutableLocalPathKey)
                .BuildIf()
                .BuildForEach()
                .Log($"Deployment service has been downloaded to {{0}}", keys.TargetDirectoryKey)
                .ErrorList()
                .LogError(LogKeys.Events.DeploymentServiceInstallationFailed, LogKeys.Errors.DeploymentServiceDeploymentFailed)
                .HandleGenericError()
                .BuildScope();
        }
        
        /// <summary>
        /// Parameterless overload: it calls the keyed overload above with DeploymentServiceKeys
        /// entries and adds the same failure logging and rethrow that
        /// DownloadDeploymentServiceFiles uses. Overload resolution picks the keyed version because
        /// four arguments are passed.
        /// </summary>
        public static T CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory<T>(this T builder,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            DeploymentServiceKeys keys = DeploymentServiceKeys.Instance;
            
            return builder
                .Log($"Copying deployment service files from agent's folder to shared folder.")
                .Scope()
                .CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory(keys.ExecutableKey, keys.TargetDirectoryKey, keys.ExecutableLocalPathKey, guidHolder)
                .Log($"Deployment service files has been copied from agent's folder to shared folder.")
                .ErrorList()
                .LogError(LogKeys.Events.DeploymentServiceInstallationFailed, LogKeys.Errors.DeploymentServiceDeploymentFailed)
                .HandleGenericError()
                .BuildScope();
        }
        
        /// <summary>
        /// Adds a wait action whose inputs are read from store keys at run time in the order
        /// instance id, polling interval in seconds, timeout in minutes. No result key is set, so
        /// nothing is written back.
        /// </summary>
        public static T WaitForAgentToConnect<T>(this T builder,
            string agentInstanceIdKey, string pollingIntervalSecondsKey, string timeoutMinutesKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.WaitForAgentToConnect)
                .Action(TaskTypes.WaitForAgentToConnect)
                .ParamKeys(agentInstanceIdKey, pollingIntervalSecondsKey, timeoutMinutesKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.WaitForAgentToConnect);
        }
        
        /// <summary>
        /// Creates the agent certificate from the agent id, the instance id and agentHostName, and
        /// stores it in certificateKey. agentHostName goes into ParamKeys, so it is a store key
        /// like the others, not a literal host name.
        /// </summary>
        public static T PrepareAgentCertificate<T>(this T builder,
            string agentIdKey, string agentInstanceIdKey, string agentHostName,
            string certificateKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.PrepareAgentCertificate)
                .Action(TaskTypes.PrepareAgentCertificate)
                .ParamKeys(agentIdKey, agentInstanceIdKey, agentHostName)
                .ResultKey(certificateKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.PrepareAgentCertificate);
        }
        
        /// <summary>
        /// Sends the certificate held in certificateKey for the given agent instance. That key must
        /// already be filled, for example by PrepareAgentCertificate writing to the same key.
        /// </summary>
        public static T UploadAgentCertificate<T>(this T builder,
            string agentInstanceIdKey, string certificateKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.UploadAgentCertificate)
                .Action(TaskTypes.UploadAgentCertificate)
                .ParamKeys(agentInstanceIdKey, certificateKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.UploadAgentCertificate);
        }
        
        /// <summary>
        /// A single-parameter action surrounded by start and completion events; no result is
        /// stored.
        /// </summary>
        public static T ReconnectAgent<T>(this T builder,
            string agentInstanceIdKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.ReconnectAgent)
                .Action(TaskTypes.ReconnectAgent)
                .ParamKeys(agentInstanceIdKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.ReconnectAgent);
        }

        /// <summary>
        /// Compares the two versions and writes the outcome to resultKey. The .NET install flows
        /// enter their install branch when this result is true, so there true means an install or
        /// update is needed.
        /// </summary>
        public static T EvaluateRequiredAndInstalledVersions<T>(this T builder,
            string requiredVersionKey, string installedVersionKey,
            string resultKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Action(TaskTypes.EvaluateRequiredAndInstalledVersions)
                .ParamKeys(requiredVersionKey, installedVersionKey)
                .ResultKey(resultKey)
                .BuildAction(guidHolder); 
        }
        
        /// <summary>
        /// General-purpose counterpart: the action receives an expression key and a type key and
        /// stores its outcome in resultKey. No task events are logged.
        /// </summary>
        public static T EvaluateExpression<T>(this T builder,
            string expressionKey, string typeKey,
            string resultKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Action(TaskTypes.EvaluateExpression)
                .ParamKeys(expressionKey, typeKey)
                .ResultKey(resultKey)
                .BuildAction(guidHolder); 
        }
        
        /// <summary>
        /// With allowAutoReboot, the list checks whether a reboot is pending and, if so, adds
        /// RebootAndWait followed by a branch for a reboot that did not finish, which logs
        /// RebootFailed and calls WaitRebootIfRequiredImpl with setWaitRebootGuid false. Without
        /// allowAutoReboot, the method goes straight to WaitRebootIfRequiredImpl with
        /// setWaitRebootGuid true.
        /// </summary>
        public static T WaitRebootIfRequired<T>(this T builder, bool allowAutoReboot, string taskLogEventKey, GuidHolder? waitRebootGuid = null)
            where T : TaskListBuilderBase
        {
            // A holder is created when none is given, so one instance both tags GetRebootRequired
            // and is passed on to WaitRebootIfRequiredImpl.
            waitRebootGuid ??= new GuidHolder();

            if (allowAutoReboot)
            {
                // The literal keys "CommonKeys.RebootRequired" and "CommonKeys.RebootFinished" are
                // matched by exact text. The .NET install switches write the same
                // "CommonKeys.RebootRequired" literal, so changing the text on one side alone
                // breaks the link.
                return builder
                    .GetRebootRequired("CommonKeys.RebootRequired", waitRebootGuid)
                    .IfTrue("CommonKeys.RebootRequired")
                        .RebootAndWait()
                        .IfFalse("CommonKeys.RebootFinished")
                            .LogEvent(LogKeys.Errors.RebootFailed, $"Failed to reboot")
                            .WaitRebootIfRequiredImpl(taskLogEventKey, waitRebootGuid, false)
                        .BuildIf()
                    .BuildIf();
            }

            return builder
                .WaitRebootIfRequiredImpl(taskLogEventKey, waitRebootGuid, true);
        }
        
        public static T RebootAndWait<T>(this T builder)
            where T : TaskListBuilderBase
        {
            return builder;
        }
        
        /// <summary>
        /// Stores the pending-reboot flag in resultKey; WaitRebootIfRequired passes the literal
        /// "CommonKeys.RebootRequired" here.
        /// </summary>
        public static T GetRebootRequired<T>(this T builder, string resultKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Action(TaskTypes.GetRebootRequired)
                .ResultKey(resultKey)
                .BuildAction(guidHolder);
        }

        private static T WaitRebootIfRequiredImpl<T>(this T builder, string taskLogEventKey, GuidHolder waitRebootGuid, bool setWaitRebootGuid)
            where T : TaskListBuilderBase
        {
            return builder;
        }

        /// <summary>
        /// Runs the .NET runtime check and install first, then the ASP.NET Core runtime, inside one
        /// scope. A failure in either logs DotNetInstallationFailed and rethrows, after the
        /// component's own error branch has already logged its event and rethrown.
        /// </summary>
        public static T InstallDotNetLocallyIfNeeded<T>(this T builder)
            where T : TaskListBuilderBase
        {
            // Each component gets its own holder, so a deferral during one component's install is
            // linked to that component's opening log step and not to the other's.
            var dotnetRuntimeCheckVersionGuid = new GuidHolder();
            var aspNetCoreRuntimeCheckVersionGuid = new GuidHolder();

            return builder
                .Scope()
                .InstallDotNetRuntimeLocallyIfNeeded(dotnetRuntimeCheckVersionGuid)
                .InstallAspnetCoreRuntimeLocallyIfNeeded(aspNetCoreRuntimeCheckVersionGuid)
                .ErrorList()
                .LogError(LogKeys.Errors.DotNetInstallationFailed)
                .HandleGenericError()
                .BuildScope();
        }

        /// <summary>
        /// Binds the .NET runtime key set to the local install flow; the ASP.NET Core helper below
        /// does the same with its own key set.
        /// </summary>
        private static T InstallDotNetRuntimeLocallyIfNeeded<T>(this T builder, GuidHolder checkVersionGuid)
            where T : TaskListBuilderBase
        {
            return builder
                .InstallDotNetComponentLocally(DotNetKeys.DotNetCoreRuntimeKeys, checkVersionGuid);
        }

        private static T InstallAspnetCoreRuntimeLocallyIfNeeded<T>(this T builder, GuidHolder checkVersionGuid)
            where T : TaskListBuilderBase
        {
            return builder
                .InstallDotNetComponentLocally(DotNetKeys.AspNetCoreRuntimeKeys, checkVersionGuid);
        }

        /// <summary>
        /// Remote counterpart of InstallDotNetLocallyIfNeeded: the same order and error handling,
        /// but each component goes through InstallDotNetComponentRemotely.
        /// </summary>
        public static T InstallDotNetRemotelyIfNeeded<T>(this T builder)
            where T : TaskListBuilderBase
        {
            var dotnetRuntimeCheckVersionGuid = new GuidHolder();
            var aspNetCoreRuntimeCheckVersionGuid = new GuidHolder();

            return builder
                .Scope()
                .InstallDotNetRuntimeRemotelyIfNeeded(dotnetRuntimeCheckVersionGuid)
                .InstallAspnetCoreRuntimeRemotelyIfNeeded(aspNetCoreRuntimeCheckVersionGuid)
                .ErrorList()
                .LogError(LogKeys.Errors.DotNetInstallationFailed)
                .HandleGenericError()
                .BuildScope();
        }

        /// <summary>
        /// Binds the .NET runtime key set to the remote install flow; the ASP.NET Core helper below
        /// does the same with its own key set.
        /// </summary>
        private static T InstallDotNetRuntimeRemotelyIfNeeded<T>(this T builder, GuidHolder checkVersionGuid)
            where T : TaskListBuilderBase
        {
            return builder
                .InstallDotNetComponentRemotely(DotNetKeys.DotNetCoreRuntimeKeys, checkVersionGuid);
        }

        private static T InstallAspnetCoreRuntimeRemotelyIfNeeded<T>(this T builder, GuidHolder checkVersionGuid)
            where T : TaskListBuilderBase
        {
            return builder
                .InstallDotNetComponentRemotely(DotNetKeys.AspNetCoreRuntimeKeys, checkVersionGuid);
        }

        /// <summary>
        /// Installs one .NET component on the server. The installed version is read remotely and
        /// compared with the minimum. When an install is needed, the local installer's signature is
        /// checked, the file is uploaded to the admin share, the uploaded copy's signature is
        /// checked again, and the installer runs through the server transport. The exit code
        /// decides the outcome: Success logs, RebootRequired sets the reboot and attempted flags
        /// and defers, and any other code throws InstallationFailedError.
        /// </summary>
        private static T InstallDotNetComponentRemotely<T>(this T builder,
            DotNetKeys.DotNetComponentInstallationKeySet keys,
            GuidHolder checkVersionGuid)
            where T : TaskListBuilderBase
        {
            // checkVersionGuid tags the opening log step and is also passed to ContinueLater in
            // the RebootRequired case, linking the deferral to the start of this check. On a later
            // pass InstallationAttemptedFlag is already true, so if the version is still too low
            // the inner IfTrue throws and nothing is installed again. Example: the first pass
            // installs, the exit code is RebootRequired and the flag becomes true; when the list
            // continues, the comparison still yields true, so InstallationFailedError is thrown.
            return builder
                .Scope()
                .Log("Getting {0} version. Min required version: {1}", checkVersionGuid, keys.ComponentName, keys.MinimalVersion)
                .FindLatestInstalledDotNetComponentVersionRemotely(keys.ComponentName, keys.InstalledVersion)
                .Log("{0} version: {1}", keys.ComponentName, keys.InstalledVersion)
                .EvaluateRequiredAndInstalledVersions(keys.MinimalVersion, keys.InstalledVersion, keys.InstalledVersionEvaluationExprResult)
                .Log("InstalledVersionEvaluationExprResult = {0}", keys.InstalledVersionEvaluationExprResult)
                .IfTrue(keys.InstalledVersionEvaluationExprResult)
                    .Log("InstallationAttemptedFlag = {0}", keys.InstallationAttemptedFlag)
                    .IfTrue(keys.InstallationAttemptedFlag)
                        .Throw(keys.InstallationFailedError)
                    .BuildIf()
                    .Log("{0} will be updated", keys.ComponentName)
                    .Log("Checking {0} installer file signature", keys.ComponentName)
                    .CheckFileSignature(keys.TrustedThumbprints, keys.LocalPathToInstaller, keys.RevocationOffline, keys.LocalSignatureCheckResult)
                    .IfFalse(keys.LocalSignatureCheckResult)
                        .Log("The signature of {0} is NOT valid", keys.LocalPathToInstaller)
                        .Throw(keys.SignatureCheckFailedError)
                    .BuildIf()
                    .Log("The signature of {0} is valid", keys.LocalPathToInstaller)
                    .Log("Uploading {0} installer to shared folder", keys.ComponentName)
                    .UploadFileToAdminShare(keys.LocalPathToInstaller, keys.TargetDirectory, keys.RemotePathToInstaller)
                    .Log("Uploaded {0} installer to {1}", keys.ComponentName, keys.RemotePathToInstaller)
                    .Log("Checking uploaded {0} installer file signature", keys.ComponentName)
                    .CheckRemoteFileSignature(keys.RemotePathToInstaller, keys.TrustedThumbprints, keys.RevocationOffline, keys.RemoteSignatureCheckResult)
                    .IfFalse(keys.RemoteSignatureCheckResult)
                        .Log("The signature of {0} is NOT valid", keys.RemotePathToInstaller)
                        .Throw(keys.SignatureCheckFailedError)
                    .BuildIf()
                    .Log("Starting {0} installation", keys.ComponentName)
                    .InstallDotNetComponent(RemoteDeploymentTransportForServer.Type, keys.RemotePathToInstaller, keys.InstallerArguments, keys.ComponentName, keys.InstallerExitCode)
                    .Log("{0} installer exited with code {1}", keys.ComponentName, keys.InstallerExitCode)
                    .Switch(keys.InstallerExitCode)
                        .Case(DotNetKeys.ExitCodeKeys.Success)
                            .Log("{0} installation completed successfully", keys.ComponentName)
                        .Case(DotNetKeys.ExitCodeKeys.RebootRequired)
                            .Log("Reboot is required after {0} installation", keys.ComponentName)
                            .CopyStoreValue("CommonKeys.Bool.True", "CommonKeys.RebootRequired")
                            .LogEvent(LogKeys.Events.AgentInstallationDeferred, $"A reboot is required to continue the installation")
                            .CopyStoreValue("CommonKeys.Bool.True", keys.InstallationAttemptedFlag)
                            .ContinueLater(checkVersionGuid)
                        .Default()
                            .Throw(keys.InstallationFailedError)
                    .BuildSwitch()
                .BuildIf()
                .ErrorList()
                .LogError(keys.InstallationFailedEvent)
                .HandleGenericError()
                .BuildScope();
        }

        /// <summary>
        /// Checks the signature of a file already on the server through the server transport and
        /// stores a boolean in signatureCheckResult. The argument order differs from
        /// CheckFileSignature, which takes the thumbprint key before the path.
        /// </summary>
        public static T CheckRemoteFileSignature<T>(this T builder, string pathToRemoteFileKey, string trustedThumbprintsKey, string revocationOfflineKey, string signatureCheckResult)
            where T : TaskListBuilderBase
        {
            return builder
                .Log($"Checking signature of {{0}}", pathToRemoteFileKey)
                .Action(TaskTypes.CheckRemoteFileSignature)
                .ParamKeys(pathToRemoteFileKey, trustedThumbprintsKey, revocationOfflineKey)
                .ResultKey(signatureCheckResult)
                .ExecutionTransport(RemoteDeploymentTransportForServer.Type)
                .BuildAction();
        }


        /// <summary>
        /// Reads the newest installed version of a component on the server into resultKey; unlike
        /// the local variant, it adds no task start or completion events.
        /// </summary>
        private static T FindLatestInstalledDotNetComponentVersionRemotely<T>(this T builder, string componentNameKey, string resultKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Action(TaskTypes.FindInstalledDotNetComponentVersion)
                .ParamKeys(componentNameKey)
                .ResultKey(resultKey)
                .ExecutionTransport(RemoteDeploymentTransportForServer.Type)
                .BuildAction(guidHolder);
        }

        /// <summary>
        /// InstallDotNetComponentLocally calls this with
        /// RemoteDeploymentTransportForWindowsAgent.Type. Start and completion events surround the
        /// action, which the remote variant leaves out.
        /// </summary>
        private static T FindLatestInstalledDotNetComponentVersionLocally<T>(this T builder, Guid transportType, string componentNameKey, string resultKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.FindInstalledDotNetComponentVersion)
                .Action(TaskTypes.FindInstalledDotNetComponentVersion)
                .ParamKeys(componentNameKey)
                .ResultKey(resultKey)
                .ExecutionTransport(transportType)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.FindInstalledDotNetComponentVersion);
        }

        /// <summary>
        /// Local flow for one component. The version check, the attempted-flag guard, the exit-code
        /// switch and the deferral match the remote flow. Here, however, the installer is
        /// downloaded through the Windows agent transport from keys.RemotePathToInstaller into
        /// keys.LocalPathToInstaller, its signature is checked once, and it runs on that same
        /// transport. In the remote flow the two path keys swap roles: LocalPathToInstaller is the
        /// source and RemotePathToInstaller receives the upload.
        /// </summary>
        private static T InstallDotNetComponentLocally<T>(this T builder,
            DotNetKeys.DotNetComponentInstallationKeySet keys,
            GuidHolder checkVersionGuid)
            where T : TaskListBuilderBase
        {
            return builder
                .Scope()
                .Log("Getting {0} version. Min required version: {1}", checkVersionGuid, keys.ComponentName, keys.MinimalVersion)
                .FindLatestInstalledDotNetComponentVersionLocally(RemoteDeploymentTransportForWindowsAgent.Type, keys.ComponentName, keys.InstalledVersion)
                .Log("{0} version: {1}", keys.ComponentName, keys.InstalledVersion)
                .EvaluateRequiredAndInstalledVersions(keys.MinimalVersion, keys.InstalledVersion, keys.InstalledVersionEvaluationExprResult)
                .Log("InstalledVersionEvaluationExprResult = {0}", keys.InstalledVersionEvaluationExprResult)
                .IfTrue(keys.InstalledVersionEvaluationExprResult)
                    .Log("InstallationAttemptedFlag = {0}", keys.InstallationAttemptedFlag)
                    .IfTrue(keys.InstallationAttemptedFlag)
                        .Throw(keys.InstallationFailedError)
                    .BuildIf()
                    .Log("{0} will be updated", keys.ComponentName)
                    .Log("Downloading {0} installer", keys.ComponentName)
                    .DownloadFile(RemoteDeploymentTransportForWindowsAgent.Type, keys.RemotePathToInstaller, keys.TargetDirectory, keys.LocalPathToInstaller)
                    .Log($"Downloaded {{0}} installer to {{1}}", keys.ComponentName, keys.LocalPathToInstaller)
                    .Log("Checking {0} installer file signature", keys.ComponentName)
                    .CheckFileSignature(keys.TrustedThumbprints, keys.LocalPathToInstaller, keys.RevocationOffline, keys.LocalSignatureCheckResult)
                    .IfFalse(keys.LocalSignatureCheckResult)
                        .Log("The signature of {0} is NOT valid", keys.LocalPathToInstaller)
                        .Throw(keys.SignatureCheckFailedError)
                    .BuildIf()
                    .Log("The signature of {0} is valid", keys.LocalPathToInstaller)
                    .Log("Starting {0} installation", keys.ComponentName)
                    .InstallDotNetComponent(RemoteDeploymentTransportForWindowsAgent.Type, keys.LocalPathToInstaller, keys.InstallerArguments, keys.ComponentName, keys.InstallerExitCode)
                    .Log("{0} installer exited with code {1}", keys.ComponentName, keys.InstallerExitCode)
                    .Switch(keys.InstallerExitCode)
                        .Case(DotNetKeys.ExitCodeKeys.Success)
                            .Log("{0} installation completed successfully", keys.ComponentName)
                        .Case(DotNetKeys.ExitCodeKeys.RebootRequired)
                            .Log("Reboot is required after {0} installation", keys.ComponentName)
                            .CopyStoreValue("CommonKeys.Bool.True", "CommonKeys.RebootRequired")
                            .LogEvent(LogKeys.Events.AgentInstallationDeferred, $"A reboot is required to continue the installation")
                            .CopyStoreValue("CommonKeys.Bool.True", keys.InstallationAttemptedFlag)
                            .ContinueLater(checkVersionGuid)
                        .Default()
                            .Throw(keys.InstallationFailedError)
                    .BuildSwitch()
                .BuildIf()
                .ErrorList()
                .LogError(keys.InstallationFailedEvent)
                .HandleGenericError()
                .BuildScope();
        }
        
        /// <summary>
        /// Runs one installer with its arguments key on the given transport and stores the outcome
        /// in resultKey, which the callers' Switch reads as the exit code. The component name only
        /// formats the task events. An error is logged as a task failure and rethrown, so the
        /// caller's own error branch runs as well.
        /// </summary>
        private static T InstallDotNetComponent<T>(this T builder,
            Guid transportType,
            string localPathToComponentInstallerKey, string installerArgumentsKey, string componentNameKey,
            string resultKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .LogTaskStart(TaskTypes.InstallDotNetComponent, new[] { componentNameKey })
                .Scope()
                .Action(TaskTypes.InstallDotNetComponent)
                .ParamKeys(localPathToComponentInstallerKey, installerArgumentsKey)
                .ResultKey(resultKey)
                .ExecutionTransport(transportType)
                .BuildAction()
                .LogTaskCompletion(TaskTypes.InstallDotNetComponent, new[] { componentNameKey })
                .ErrorList()
                .LogTaskFailure(TaskTypes.InstallDotNetComponent, new[] { componentNameKey })
                .HandleGenericError()
                .BuildScope();
        }

        /// <summary>
        /// ParamKeys order here is original package path, injected package path, token, agent id,
        /// which differs from the method's parameter order; keep them aligned with the action when
        /// editing. No result key is set.
        /// </summary>
        public static T InjectHandshakeTokenInMsiPackage<T>(this T builder, string pathToOriginalMsiPackageKey, string handshakeTokenKey, string pathToInjectedMsiPackageKey, string agentIdKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Action(TaskTypes.InjectHandshakeTokenInMsiPackage)
                .ParamKeys(pathToOriginalMsiPackageKey, pathToInjectedMsiPackageKey, handshakeTokenKey, agentIdKey)
                .BuildAction(guidHolder);
        }
        
        /// <summary>
        /// Downloads the agent package named by msiNameKey through the Windows agent transport into
        /// targetDirectoryKey and stores the downloaded path in pathToDownloadedMsiKey, which the
        /// closing log line prints.
        /// </summary>
        public static T DownloadAgentMsiFromServer<T>(this T builder,
            string msiNameKey, string targetDirectoryKey, string pathToDownloadedMsiKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Log($"Downloading {{0}} to {{1}}", msiNameKey, targetDirectoryKey)
                .LogTaskStart(TaskTypes.DownloadAgentMsiFromServer)
                .Action(TaskTypes.DownloadAgentMsiFromServer)
                .ParamKeys(msiNameKey, targetDirectoryKey)
                .ResultKey(pathToDownloadedMsiKey)
                .ExecutionTransport(RemoteDeploymentTransportForWindowsAgent.Type)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.DownloadAgentMsiFromServer)
                .Log($"Downloaded {{0}} to {{1}}", msiNameKey, pathToDownloadedMsiKey);
        }
        
        /// <summary>
        /// Installs the agent from the package on the chosen transport. Of the three installer
        /// methods, only this one passes the service account user and password keys, as positions
        /// four and five of its seven inputs.
        /// </summary>
        public static T InstallAgentFromMsi<T>(this T builder,
            Guid transportType,
            string pathToMsiKey, string agentIdKey, string agentInstanceIdKey, string serviceAccountUserKey, string serviceAccountPasswordKey, string hostNameKey, string hostPortKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Log($"Installing {{0}}", pathToMsiKey)
                .LogTaskStart(TaskTypes.InstallAgentFromMsi)
                .Action(TaskTypes.InstallAgentFromMsi)
                .ParamKeys(pathToMsiKey, agentIdKey, agentInstanceIdKey, serviceAccountUserKey, serviceAccountPasswordKey, hostNameKey, hostPortKey)
                .ExecutionTransport(transportType)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.InstallAgentFromMsi);
        }
        
        /// <summary>
        /// Same shape as InstallAgentFromMsi but without the service account keys, so host name and
        /// port move to positions four and five; the opening log line also reads "Installing".
        /// </summary>
        public static T UpdateAgentFromMsi<T>(this T builder,
            Guid transportType,
            string pathToMsiKey, string agentIdKey, string agentInstanceIdKey, string hostNameKey, string hostPortKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Log($"Installing {{0}}", pathToMsiKey)
                .LogTaskStart(TaskTypes.UpdateAgentFromMsi)
                .Action(TaskTypes.UpdateAgentFromMsi)
                .ParamKeys(pathToMsiKey, agentIdKey, agentInstanceIdKey, hostNameKey, hostPortKey)
                .ExecutionTransport(transportType)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.UpdateAgentFromMsi);
        }
        
        /// <summary>
        /// Applies a patch package with the same five keys as UpdateAgentFromMsi, in the same
        /// positions, under the PatchAgentFromMsp task type.
        /// </summary>
        public static T PatchAgentFromMsp<T>(this T builder,
            Guid transportType,
            string pathToMspKey, string agentIdKey, string agentInstanceIdKey, string hostNameKey, string hostPortKey,
            GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Log($"Patching {{0}}", pathToMspKey)
                .LogTaskStart(TaskTypes.PatchAgentFromMsp)
                .Action(TaskTypes.PatchAgentFromMsp)
                .ParamKeys(pathToMspKey, agentIdKey, agentInstanceIdKey, hostNameKey, hostPortKey)
                .ExecutionTransport(transportType)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.PatchAgentFromMsp);
        }


        /// <summary>
        /// Writes to resultKey whether the string under sourceStringKey ends with the one under
        /// endsWithKey. DownloadDeploymentServiceFiles uses it to find the executable among the
        /// downloaded files.
        /// </summary>
        public static T StringEndsWith<T>(this T builder, string sourceStringKey, string endsWithKey, string resultKey, GuidHolder? guidHolder = null)
            where T : TaskListBuilderBase
        {
            return builder
                .Action(TaskTypes.StringEndWith)
                .ParamKeys(sourceStringKey, endsWithKey)
                .ResultKey(resultKey)
                .BuildAction(guidHolder);
        }

        /// <summary>
        /// Prepares and uploads an updater bundle on the Linux agent transport from eight
        /// positional inputs and stores the action's result in packageIdKey. The start event sits
        /// outside the scope; the failure event, formatted with CommonKeys.LastExceptionMessage,
        /// sits in the error branch before the rethrow.
        /// </summary>
        public static TBuilder PrepareAndUploadUpdaterBundleForAgent<TBuilder>(this TBuilder builder,
            string identityServiceUrlKey, string identityServiceCertificateThumbprintKey,
            string updaterServiceUrlKey, string updaterServiceCertificateThumbprintKey,
            string userNameKey, string passwordKey, string setupConfigKey, string bundleSpecKey,
            string packageIdKey, GuidHolder? guidHolder = null)
            where TBuilder : TaskListBuilderBase
        {
            return builder
                .Log("Preparing deployment bundle")
                .LogTaskStart(TaskTypes.PrepareAndUploadUpdaterBundleForAgent)
                .Scope()
                .Action(TaskTypes.PrepareAndUploadUpdaterBundleForAgent)
                .ParamKeys(identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey,
                    userNameKey, passwordKey, setupConfigKey, bundleSpecKey)
                .ResultKey(packageIdKey)
                .ExecutionTransport(RemoteDeploymentTransportForLinuxAgent.Type)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.PrepareAndUploadUpdaterBundleForAgent)
                .ErrorList()
                .LogTaskFailure(TaskTypes.PrepareAndUploadUpdaterBundleForAgent, new[] { CommonKeys.LastExceptionMessage })
                .HandleGenericError()
                .BuildScope();
        }
        
        /// <summary>
        /// Server variant of the bundle preparation: the same keys and logging, but with no
        /// ExecutionTransport call, so no transport is set for the action here.
        /// </summary>
        public static TBuilder PrepareAndUploadUpdaterBundleForServer<TBuilder>(this TBuilder builder,
            string identityServiceUrlKey, string identityServiceCertificateThumbprintKey,
            string updaterServiceUrlKey, string updaterServiceCertificateThumbprintKey,
            string userNameKey, string passwordKey, string setupConfigKey, string bundleSpecKey,
            string packageIdKey, GuidHolder? guidHolder = null)
            where TBuilder : TaskListBuilderBase
        {
            return builder
                .Log("Preparing deployment bundle")
                .LogTaskStart(TaskTypes.PrepareAndUploadUpdaterBundleForServer)
                .Scope()
                .Action(TaskTypes.PrepareAndUploadUpdaterBundleForServer)
                .ParamKeys(identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey,
                    userNameKey, passwordKey, setupConfigKey, bundleSpecKey)
                .ResultKey(packageIdKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.PrepareAndUploadUpdaterBundleForServer)
                .ErrorList()
                .LogTaskFailure(TaskTypes.PrepareAndUploadUpdaterBundleForServer, new[] { CommonKeys.LastExceptionMessage })
                .HandleGenericError()
                .BuildScope();
        }

        /// <summary>
        /// Installs the bundle identified by packageIdKey and stores the action's result in
        /// sessionIdKey. The failure event is logged without parameter keys, unlike in the bundle
        /// preparation methods.
        /// </summary>
        public static TBuilder InstallUpdaterBundle<TBuilder>(this TBuilder builder,
            string identityServiceUrlKey, string identityServiceCertificateThumbprintKey,
            string updaterServiceUrlKey, string updaterServiceCertificateThumbprintKey,
            string userNameKey, string passwordKey, string packageIdKey, string sessionIdKey, GuidHolder? guidHolder = null)
            where TBuilder : TaskListBuilderBase
        {
            return builder
                .Log("Installing deployment bundle")
                .LogTaskStart(TaskTypes.InstallUpdaterBundle)
                .Scope()
                .Action(TaskTypes.InstallUpdaterBundle)
                .ParamKeys(identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey,
                    userNameKey, passwordKey, packageIdKey)
                .ResultKey(sessionIdKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.InstallUpdaterBundle)
                .ErrorList()
                .LogTaskFailure(TaskTypes.InstallUpdaterBundle)
                .HandleGenericError()
                .BuildScope();
        }
        
        /// <summary>
        /// Sends the package and agent package version keys along with the service connection keys,
        /// and stores the action's outcome in currentVersionInstalledKey; failures are logged and
        /// rethrown like the other updater steps.
        /// </summary>
        public static TBuilder ValidateCurrentVersionInstalled<TBuilder>(this TBuilder builder,
            string identityServiceUrlKey, string identityServiceCertificateThumbprintKey,
            string updaterServiceUrlKey, string updaterServiceCertificateThumbprintKey,
            string userNameKey, string passwordKey, string packageIdKey, string agentPackageVersionKey, string currentVersionInstalledKey, GuidHolder? guidHolder = null)
            where TBuilder : TaskListBuilderBase
        {
            return builder
                .Log("Validate current bundle version installed")
                .LogTaskStart(TaskTypes.ValidateCurrentVersionInstalled)
                .Scope()
                .Action(TaskTypes.ValidateCurrentVersionInstalled)
                .ParamKeys(identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey,
                    userNameKey, passwordKey, packageIdKey, agentPackageVersionKey)
                .ResultKey(currentVersionInstalledKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.ValidateCurrentVersionInstalled)
                .ErrorList()
                .LogTaskFailure(TaskTypes.ValidateCurrentVersionInstalled)
                .HandleGenericError()
                .BuildScope();
        }
        
        /// <summary>
        /// Removal counterpart of InstallUpdaterBundle, with the same seven inputs and a session id
        /// result.
        /// </summary>
        public static TBuilder UninstallUpdaterBundle<TBuilder>(this TBuilder builder,
            string identityServiceUrlKey, string identityServiceCertificateThumbprintKey,
            string updaterServiceUrlKey, string updaterServiceCertificateThumbprintKey,
            string userNameKey, string passwordKey, string packageIdKey, string sessionIdKey, GuidHolder? guidHolder = null)
            where TBuilder : TaskListBuilderBase
        {
            return builder
                .Log("Uninstalling deployment bundle")
                .LogTaskStart(TaskTypes.UninstallUpdaterBundle)
                .Scope()
                .Action(TaskTypes.UninstallUpdaterBundle)
                .ParamKeys(identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey,
                    userNameKey, passwordKey, packageIdKey)
                .ResultKey(sessionIdKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.UninstallUpdaterBundle)
                .ErrorList()
                .LogTaskFailure(TaskTypes.UninstallUpdaterBundle)
                .HandleGenericError()
                .BuildScope();
        }
        
        /// <summary>
        /// ParamKeys ends with session id, last record id, then the logs key, which is not the
        /// order of the method's parameters; the action's result goes to sessionResultKey. Failures
        /// are logged as task failures and rethrown.
        /// </summary>
        public static TBuilder PollUpdaterSession<TBuilder>(this TBuilder builder,
            string identityServiceUrlKey, string identityServiceCertificateThumbprintKey,
            string updaterServiceUrlKey, string updaterServiceCertificateThumbprintKey,
            string userNameKey, string passwordKey,
            string sessionIdKey, string sessionLogsKey, string sessionLastRecordIdKey, string sessionResultKey, GuidHolder? guidHolder = null)
            where TBuilder : TaskListBuilderBase
        {
            return builder
                .Log("Requesting session logs from updater...")
                .LogTaskStart(TaskTypes.PollUpdaterSession)
                .Scope()
                .Action(TaskTypes.PollUpdaterSession)
                .ParamKeys(identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey,
                    userNameKey, passwordKey,
                    sessionIdKey, sessionLastRecordIdKey, sessionLogsKey)
                .ResultKey(sessionResultKey)
                .BuildAction(guidHolder)
                .LogTaskCompletion(TaskTypes.PollUpdaterSession)
                .ErrorList()
                .LogTaskFailure(TaskTypes.PollUpdaterSession)
                .HandleGenericError()
                .BuildScope();
        }
        
        /// <summary>
        /// Passes the stored session logs to the logging action and writes its result back under
        /// the same key, replacing the previous value in the store.
        /// </summary>
        public static TBuilder LogUpdaterSessionLogs<TBuilder>(this TBuilder builder, string sessionLogsKey, GuidHolder? guidHolder = null)
            where TBuilder : TaskListBuilderBase
        {
            return builder
                .Action(TaskTypes.LogUpdaterSessionLogs)
                .ParamKeys(sessionLogsKey)
                .ResultKey(sessionLogsKey)
                .BuildAction(guidHolder);
        }
    }
}
