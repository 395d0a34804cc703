/*
 * Holds the agent's fixed names, identifiers, retry counts, event ids and message format strings,
 * plus a few values computed from the running assembly and platform. The format strings use
 * composite placeholders, so callers must pass at least as many arguments as the highest index
 * plus one, or string.Format throws FormatException.
 */
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Core;

#nullable enable

public static class OneAgentConstants
{
    /// <summary>
    /// Expression-bodied, so it returns the same literal on each read but, unlike the constants, is
    /// not compiled into calling assemblies.
    /// </summary>
    public static string CommunicationNodeName => "OneAgentNode";

    public const string CompanyName = "Cyleno";

    public const string ProductName = "AnalyticsService";

    public const string StorageFolderName = "Storage";

    public const string StorageFileName = "storage.db";

    public const string AgentServiceName = "MelneRioAgentSvc";

    public const string AgentServiceDisplayName = "Cyleno Analytics Service";

    public const string DeployPackageMsiName = @"AgentPackage\OneAgent.x64.msi";

    public const string DeployServiceFileName = "MelneRio.Agent.Deployment.Service.exe";

    public const string UpdaterFileName = @"MelneRio.Agent.Updater.exe";

    /// <summary>
    /// This and the two Msi values below match standard Windows Installer property names.
    /// </summary>
    public const string MsiUpgradeCode = @"UpgradeCode";

    public const string OneAgentUpgradeCode = "{15ED76C8-13EA-4680-9C7C-409BABC47599}";

    public const string MsiProductVersion = @"ProductVersion";

    public const string MsiProductCode = @"ProductCode";

    public const string OwnershipReceiverName = "OwnershipController";

    public const string DefaultOwnerHostName = "Undefined";

    public const int SetOwnershipTryCount = 3;

    public const int SetOwnershipTryDelay = 1000;

    public const int GetOwnershipTryDelay = 10000;

    public const int GetOwnershipTryCount = 10;

    public const int StartServiceEventId = 1001;

    public const int StopServiceEventId = 1002;

    public static Version ExecutingAssemblyFileVersion
    {
        get
        {
            string executablePath = Assembly.GetExecutingAssembly().Location;
            if (FileVersionInfo.GetVersionInfo(executablePath).FileVersion is not { } fileVersionString
                || !Version.TryParse(fileVersionString, out Version? fileVersion))
            {
                throw new InvalidOperationException("Failed to get executing assembly file version");
            }

            return fileVersion;
        }
    }

    /// <summary>
    /// Directory of the assembly containing this class; it equals the process folder only when both
    /// files sit in the same directory.
    /// </summary>
    public static string ProcessFolder => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;

    public const string DefaultMinimumSupportedAgentVersion = "0.0.0.0";

    public const string AgentInstallCmdAccountName = "VO_AGENT_SERVICE_ACCOUNT_NAME";

    /// <summary>
    /// A static field evaluated once when the class is initialised, not on each read.
    /// </summary>
    public static bool IsLinux = RuntimeInformation.IsOSPlatform(OSPlatform.Linux);

    #region Console log messages strings

    public const string ConsoleMessageOnStarted = "Started";
    public const string ConsoleMessageOnStarted2 = "Press CTRL+C to exit";
    public const string ConsoleMessageOnFinishing = "Shutting down...";
    public const string ConsoleMessageOnFinished = "Stopped";
    /// <summary>
    /// Takes two arguments: {0} the id and {1} the mode.
    /// </summary>
    public const string ConsoleMessageAgentId = "Cyleno Analytics service ID: \"{0}\", mode: {1}";
    public const string ConsoleMessageConfigFile = "Configuration file: \"{0}\"";
    public const string ConsoleMessageSatellitesHostPort = "Cyleno Analytics service satellite port:{0}";
    public const string ConsoleMessageOnAgentFailedToConnect = "Failed to connect to the Cyleno ONE server: \"{0}\"";
    public const string ConsoleMessageOnAgentConnected = "Cyleno Analytics service is connected to the Cyleno ONE server: \"{0}\"";
    public const string ConsoleMessageOnAgentDisconnected = "Cyleno Analytics service lost connection to the Cyleno ONE server";

    #endregion .. Console log messages strings

    public const string Start_method = "--&gt; {0}.{1}";
    public const string Finish_method = "&lt;-- {0}.{1}";
    /// <summary>
    /// Needs three arguments; each with-parameters form below takes one more, so the exception
    /// variant needs four ({0} to {3}).
    /// </summary>
    public const string Exception_method = "--&gt; {0}.{1} failed with exception: {2}";

    public const string Start_method_with_parameters = "--&gt; {0}.{1} with {2}";
    public const string Finish_method_with_parameters = "&lt;-- {0}.{1} with {2}";
    public const string Exception_method_with_parameters = "--&gt; {0}.{1} with {2} failed with exception: {3}";

    /// <summary>
    /// Takes three arguments, {0}.{1} followed by the id in {2}; RemoveAgent_failed takes only the
    /// id.
    /// </summary>
    public const string Agent_not_found = "{0}.{1} Agent with Id={2} not found";
    public const string RemoveAgent_failed = "Failed to remove agent definition with Id={0}";

    public const string AgentServiceInfo_This_agent_is_Master = "This service already acts as Cyleno Analytics service server.";

    public const string EndpointHandshake_This_receiver_owned = "Receiver {0} is connected to {1}";

    public const string Transmitter_Already_connected = "Transmitter is already connected {0}. Reconnection stopped.";

    public const string UpdateServicePortAction_Update_failed = "Failed to update Cyleno Analytics service port number";
    public const string UpdateServicePortAction_Restart_service_timed_out = "Restarting Cyleno Analytics service timed out";
    public const string ServiceDescription = "Cyleno Universal Agent  service";
    public const string ServiceDisplayName = "Cyleno Universal Agent";
    public const string ServiceName = "OneAgent";

}
