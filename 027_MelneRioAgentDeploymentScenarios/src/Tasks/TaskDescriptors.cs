/*
 * Keeps the fixed catalogue of task descriptors and looks them up by task type GUID. A static list
 * holds every descriptor, and a dictionary built from it serves lookups. Any GUID not in the list,
 * including TaskTypes fields that have no entry, resolves to the generic descriptor. Some entries
 * override the constructor's generic events with shared, type-independent keys and messages that
 * carry a {0} placeholder. The others keep the per-type generic events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

/// <summary>
/// Static field initializers run in textual order. GenericTask must come before Tasks, and Tasks
/// before TaskEvents, or the later ones would read null during type initialization.
/// </summary>
static class TaskDescriptors
{
    /// <summary>
    /// Acts as both a catalogue entry and the fallback for Get. LogToSessionLog is false here, so
    /// tasks resolved to it are not marked for the session log.
    /// </summary>
    static readonly TaskDescriptor GenericTask = new(TaskTypes.GenericTask, "Generic task") { LogToSessionLog = false };

    /// <summary>
    /// Entries with initializers replace all three events with fixed keys from LogKeys. Their
    /// messages use {0} placeholders, for example "Uploading file {0}", which are meant to be
    /// filled with a format argument. Entries without initializers keep keys prefixed by their own
    /// type GUID. The two updater bundle entries share the same description and identical event
    /// descriptors, so their log entries carry the same keys. Seven TaskTypes fields have no entry
    /// here: StringEndWith, EvaluateExpression, EvaluateRequiredAndInstalledVersions,
    /// GetRebootRequired, PollUpdaterSession, LogUpdaterSessionLogs and LogTaskFailure.
    /// </summary>
    static readonly List<TaskDescriptor> Tasks = new()
    {
        GenericTask,
        new(TaskTypes.AgentDeployment, "Install Cyleno Analytics service")
        {
            Start = new TaskEventDescriptor(LogKeys.Events.AgentDeploymentStartedKey, TaskLogEvents.AgentDeploymentStarted, LogKeys.Messages.AgentDeploymentStarted, "Installing Cyleno Analytics service"),
            Completion = new TaskEventDescriptor(LogKeys.Events.AgentDeploymentCompletedKey, TaskLogEvents.AgentDeploymentCompleted, LogKeys.Messages.AgentDeploymentCompletedKey, "Cyleno Analytics service has been installed"),
            Failure = new TaskEventDescriptor(LogKeys.Events.AgentDeploymentFailedKey, TaskLogEvents.AgentDeploymentFailed, LogKeys.Messages.AgentDeploymentFailedKey, "Failed to install Cyleno Analytics service. {0}")
        },

        new(TaskTypes.UploadFile, "Upload file")
        {
            Start = new TaskEventDescriptor(LogKeys.Events.FileUploadStarted, TaskLogEvents.FileUploadStarted, LogKeys.Messages.FileUploadStarted, "Uploading file {0}"),
            Completion = new TaskEventDescriptor(LogKeys.Events.FileUploadCompleted, TaskLogEvents.FileUploadCompleted, LogKeys.Messages.FileUploadCompleted, "File {0} has been uploaded"),
            Failure = new TaskEventDescriptor(LogKeys.Events.FileUploadFailed, TaskLogEvents.FileUploadFailed, LogKeys.Messages.FileUploadFailed, "Failed to upload file {0}.")
        },

        new(TaskTypes.PrepareAndUploadUpdaterBundleForAgent, "Prepare Cyleno Analytics service bundle")
        {
            Start = new TaskEventDescriptor(LogKeys.Events.UploadUpdaterBundleStarted, TaskLogEvents.UploadUpdaterBundleStarted, LogKeys.Messages.UploadUpdaterBundleStarted, "Uploading Cyleno Analytics service bundle to the backup server"),
            Completion = new TaskEventDescriptor(LogKeys.Events.UploadUpdaterBundleCompleted, TaskLogEvents.UploadUpdaterBundleCompleted, LogKeys.Messages.UploadUpdaterBundleCompleted, "Cyleno Analytics service bundle has been uploaded to the backup server"),
            Failure = new TaskEventDescriptor(LogKeys.Events.UploadUpdaterBundleFailed, TaskLogEvents.UploadUpdaterBundleFailed, LogKeys.Messages.UploadUpdaterBundleFailed, "Failed to upload Cyleno Analytics service bundle to the backup server. {0}")
        },

        new(TaskTypes.PrepareAndUploadUpdaterBundleForServer, "Prepare Cyleno Analytics service bundle")
        {
            Start = new TaskEventDescriptor(LogKeys.Events.UploadUpdaterBundleStarted, TaskLogEvents.UploadUpdaterBundleStarted, LogKeys.Messages.UploadUpdaterBundleStarted, "Uploading Cyleno Analytics service bundle to the backup server"),
            Completion = new TaskEventDescriptor(LogKeys.Events.UploadUpdaterBundleCompleted, TaskLogEvents.UploadUpdaterBundleCompleted, LogKeys.Messages.UploadUpdaterBundleCompleted, "Cyleno Analytics service bundle has been uploaded to the backup server"),
            Failure = new TaskEventDescriptor(LogKeys.Events.UploadUpdaterBundleFailed, TaskLogEvents.UploadUpdaterBundleFailed, LogKeys.Messages.UploadUpdaterBundleFailed, "Failed to upload Cyleno Analytics service bundle to the backup server. {0}")
        },

        new(TaskTypes.CheckRemoteFileSignature, "Check file signature"),
        new(TaskTypes.CheckCylenoSentrySignatureRemotely, "Check file signature"),
        new(TaskTypes.CheckCylenoSentrySignatureLocally, "Check file signature"),

        new(TaskTypes.CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory, "Copy Cyleno Analytics service deployment service files"),
        new(TaskTypes.DeleteDeploymentServiceIfExists, "Remove Cyleno Analytics service deployment service files"),

        new(TaskTypes.DownloadAgentMsiFromServer, "Download Cyleno Analytics service installation files"),

        new(TaskTypes.DownloadFile, "Download file")
        {
            Start = new TaskEventDescriptor(LogKeys.Events.FileDownloadStarted, TaskLogEvents.FileDownloadStarted, LogKeys.Messages.FileDownloadStarted, "Downloading file {0}"),
            Completion = new TaskEventDescriptor(LogKeys.Events.FileDownloadCompleted, TaskLogEvents.FileDownloadCompleted, LogKeys.Messages.FileDownloadCompleted, "File {0} has been downloaded"),
            Failure = new TaskEventDescriptor(LogKeys.Events.FileDownloadFailed, TaskLogEvents.FileDownloadFailed, LogKeys.Messages.FileDownloadFailed, "Failed to download file {0}.")
        },

        new(TaskTypes.FindInstalledDotNetComponentVersion, "Check installed version of .NET components"),

        new(TaskTypes.GenerateAgentSetupConfig, "Check Cyleno Analytics service configuration"),
        new(TaskTypes.GenerateHandshakeToken, "Check Cyleno Analytics service connection"),
        new(TaskTypes.InjectHandshakeTokenInMsiPackage, "Check Cyleno Analytics service installation files"),
        new(TaskTypes.InstallAgentFromMsi, "Install Cyleno Analytics service"),

        new(TaskTypes.InstallDotNetComponent, "Install .NET components")
        {
            Start = new TaskEventDescriptor(LogKeys.Events.DotNetComponentInstallStarted, TaskLogEvents.DotNetComponentInstallStarted, LogKeys.Messages.DotNetComponentInstallStarted, "Installing {0}"),
            Completion = new TaskEventDescriptor(LogKeys.Events.DotNetComponentInstallCompleted, TaskLogEvents.DotNetComponentInstallCompleted, LogKeys.Messages.DotNetComponentInstallCompleted, "{0} has been installed"),
            Failure = new TaskEventDescriptor(LogKeys.Events.DotNetComponentInstallFailed, TaskLogEvents.DotNetComponentInstallFailed, LogKeys.Messages.DotNetComponentInstallFailed, "Failed to install {0}.")
        },

        new(TaskTypes.InstallUpdaterBundle, "Install Cyleno Updater component"),

        new(TaskTypes.PrepareAgentCertificate, "Check Cyleno Analytics service certificate"),
        new(TaskTypes.ReconnectAgent, "Reconnect to the Cyleno Analytics service"),
        new(TaskTypes.UpdateAgentFromMsi, "Update Cyleno Analytics service"),
        new(TaskTypes.PatchAgentFromMsp, "Patch Cyleno Analytics service"),

        new(TaskTypes.DeployAgentCertificate, "Install Cyleno Analytics service certificate")
        {
            Start = new TaskEventDescriptor(LogKeys.Events.AgentCertificateDeploymentStarted, TaskLogEvents.AgentCertificateDeploymentStarted, LogKeys.Messages.AgentCertificateDeploymentStarted, "Installing Cyleno Analytics service certificate"),
            Completion = new TaskEventDescriptor(LogKeys.Events.AgentCertificateDeploymentCompleted, TaskLogEvents.AgentCertificateDeploymentCompleted, LogKeys.Messages.AgentCertificateDeploymentCompleted, "Cyleno Analytics service certificate has been installed"),
            Failure = new TaskEventDescriptor(LogKeys.Events.AgentCertificateDeploymentFailed, TaskLogEvents.AgentCertificateDeploymentFailed, LogKeys.Messages.AgentCertificateDeploymentFailed, "Failed to install Cyleno Analytics service certificate {0}")
        },

        new(TaskTypes.UploadAgentCertificate, "Upload Cyleno Analytics service certificate"),
        new(TaskTypes.UploadDeploymentServiceFiles, "Upload Cyleno Analytics service deployment service files"),
        new(TaskTypes.WaitForAgentToConnect, "Connect to the Cyleno Analytics service"),
        new(TaskTypes.ValidateCurrentVersionInstalled, "Check the currently installed version of the Cyleno Analytics service"),
        new(TaskTypes.UninstallUpdaterBundle, "Uninstall the Cyleno Analytics service")
    };

    /// <summary>
    /// ToDictionary throws on a repeated key, so every Type in the list must be distinct. A
    /// duplicate entry would make type initialization fail, and every later use of TaskDescriptors
    /// would then throw.
    /// </summary>
    static readonly Dictionary<Guid, TaskDescriptor> TaskEvents = Tasks.ToDictionary(t => t.Type, t => t);

    /// <summary>
    /// A lookup miss returns GenericTask rather than null. For example,
    /// Get(TaskTypes.PollUpdaterSession) returns the generic descriptor. Its event keys are
    /// prefixed with the GenericTask GUID, not the requested one, and LogToSessionLog is false.
    /// </summary>
    public static TaskDescriptor Get(Guid taskType) => TaskEvents.GetValueOrDefault(taskType, GenericTask);

    /// <summary>
    /// Yields the descriptors in declaration order, with GenericTask first.
    /// </summary>
    public static IEnumerable<TaskDescriptor> GetAll() => Tasks;
}
