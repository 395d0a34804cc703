/*
 * Holds small helpers: a nullable minimum and maximum that treat null as missing, and a runner
 * that executes PowerShell text on a remote host over WinRM while forwarding each stream to a
 * Serilog logger.
 */
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Serilog;

namespace MelneRio.Collector.Vbm.Util;

internal static class Utils {
    /// <summary>
    /// Returns the other value when one is null, and null when both are; on a tie it returns y. For
    /// example, Min(4, null) is 4 and Min(2, 5) is 2.
    /// </summary>
    public static T? Min<T>(T? x, T? y) where T : struct, IComparable<T> {
        if (!x.HasValue) return y;
        if (!y.HasValue) return x;
        if (x.Value.CompareTo(y.Value) >= 0) return y;
        return x;
    }

    /// <summary>
    /// Mirrors Min: nulls are skipped and a tie returns y, so Max(2, 5) is 5.
    /// </summary>
    public static T? Max<T>(T? x, T? y) where T : struct, IComparable<T> {
        if (!x.HasValue) return y;
        if (!y.HasValue) return x;
        if (x.Value.CompareTo(y.Value) <= 0) return y;
        return x;
    }

    /// <summary>
    /// Run a PowerShell script or command.
    /// </summary>
    /// <param name="hostname">Address of the remote host.</param>
    /// <param name="username">Username for WinRM.</param>
    /// <param name="password">Password for WinRM.</param>
    /// <param name="script">PowerShell script or command text to invoke.</param>
    /// <param name="log">Logger to write information to.</param>
    public static void RunPowerShellScript(string hostname, string username, string password, string script,
        ILogger log) {
        try {
            // PSCredential takes a SecureString, so the plain password is copied into one
            // character by character.
            var passwordSecure = new System.Security.SecureString();
            foreach (var c in password) {
                passwordSecure.AppendChar(c);
            }

            var wsManConnectionInfo = new WSManConnectionInfo {
                AuthenticationMechanism = AuthenticationMechanism.Negotiate,
                ComputerName = hostname,
                Credential = new PSCredential(username, passwordSecure)
            };

            // The runspace connects to the given computer with Negotiate authentication and runs
            // the script remotely; it and the PowerShell instance are disposed when the method
            // exits.
            using var runspace = RunspaceFactory.CreateRunspace(wsManConnectionInfo);
            runspace.Open();
            using var powershell = PowerShell.Create();

            powershell.Runspace = runspace;
            // Debug, verbose, warning and error records are all logged at Information level as
            // they arrive, each read from its collection at the index the event reports.
            powershell.Streams.Debug.DataAdded += (sender, args) => {
                if (sender is not PSDataCollection<DebugRecord> c) return;
                var db = c[args.Index];
                log.Information("PowerShell[DEBUG]: {0}", db.Message);
            };
            powershell.Streams.Verbose.DataAdded += (sender, args) => {
                if (sender is not PSDataCollection<VerboseRecord> c) return;
                var db = c[args.Index];
                log.Information("PowerShell[VERBOSE]: {0}", db.Message);
            };
            powershell.Streams.Warning.DataAdded += (sender, args) => {
                if (sender is not PSDataCollection<WarningRecord> c) return;
                var db = c[args.Index];
                log.Information("PowerShell[WARN]: {0}", db.Message);
            };
            powershell.Streams.Error.DataAdded += (sender, args) => {
                if (sender is not PSDataCollection<ErrorRecord> c) return;
                var db = c[args.Index];
                log.Information("PowerShell[ERROR]: {0}", db.Exception);
                log.Information("PowerShell[ERROR]: {0}", db.ScriptStackTrace);
            };

            // Passing this collection to Invoke makes each output object get logged as it is
            // produced.
            var outputCollection = new PSDataCollection<PSObject>();
            outputCollection.DataAdded += (sender, args) => {
                if (sender is not PSDataCollection<PSObject> c) return;
                var db = c[args.Index];
                log.Information("PowerShell[OUTPUT]: {0}", db);
            };

            powershell.AddScript(script);
            powershell.Invoke(null, outputCollection);
        }
        catch (Exception e) {
            // For remote failures, the server-side stack trace and script position are read
            // dynamically from the serialized objects. Any failure while doing so is ignored, so
            // the original exception is still rethrown with its stack intact.
            if (e is RemoteException re) {
                try {
                    log.Error(
                        $"Remote stacktrace:\n{((dynamic)re.SerializedRemoteException).StackTrace}");
                    log.Error(
                        $"Remote script stacktrace:\n{((dynamic)re.SerializedRemoteInvocationInfo).PositionMessage}");
                }
                catch {
                    // ignored
                }
            }

            throw;
        }
    }
}
