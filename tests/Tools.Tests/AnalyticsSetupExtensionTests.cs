using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Cyleno.Setup.Extensions.Host;
using Cyleno.Setup.Extensions.Types;
using Cyleno.Setup.Extensions.Types.Enums;
using MelneRio.Analytics.SetupExtension;
using MelneRio.Analytics.SetupExtension.Auxiliary.DeploymentTasks;
using MelneRio.Analytics.SetupExtension.SetupFunctions;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Tools.Tests
{
    /// <summary>
    /// 047, the analytics setup extension: a plug-in that the setup extensions host (111) loads from its own folder.
    /// Its check runs as a Windows account against SQL Server, the backup servers' IPC$ shares and their service
    /// managers, none of which these machines have, so the tests show where that stops and test its own rules.
    /// </summary>
    public class AnalyticsSetupExtensionTests
    {
        private const uint InstallerFatalError = 1603;

        [Fact]
        public void HostLoadsThePlugInFromItsFolder_AndRunsTheCheckWithTheInstallersCallback()
        {
            var folder = PlugInFolder();
            Assert.False(File.Exists(Path.Combine(folder, "Cyleno.Setup.Extensions.Helpers.dll")));
            var loader = new AssemblyLoader(Path.Combine(folder, "MelneRio.Analytics.SetupExtension.dll"));
            var plugIn = loader.LoadFromAssemblyName(new AssemblyName("MelneRio.Analytics.SetupExtension"));
            var type = plugIn.GetType("MelneRio.Analytics.SetupExtension.SetupFunctions.CheckAnalyticsServicesFunction");

            // The plug-in is apart from the test's copy, while the contract is the host's own.
            Assert.Same(loader, AssemblyLoadContext.GetLoadContext(plugIn));
            Assert.NotSame(typeof(CheckAnalyticsServicesFunction), type);
            var function = (ISetupFunction)Activator.CreateInstance(type);
            ISetupCallback callback = new Callback();
            ((ISetupClient)function).SetCallback(ref callback);

            // No service account is set, so the check runs as the current Windows identity and reads the database
            // settings; here it stops at that identity, elsewhere at the missing database address.
            Assert.Equal(InstallerFatalError, function.Execute(out var data));
            Assert.Equal(string.Empty, data);
            Assert.Equal(new[] { "VM_MN_SERVICEACCOUNT", "VM_MN_SERVICEPASSWORD" }, ((Callback)callback).Read.Take(2));
            var log = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Cyleno", "Setup", "Temp", "CheckAnalyticsServicesFunction.log"));
            Assert.Contains("[Error] CheckAnalyticsServicesFunction: Execute failed.", log);
            Assert.Contains(OperatingSystem.IsWindows() ? "Database address is not specified." : nameof(PlatformNotSupportedException), log);
        }

        [Fact]
        public void SecuredValueIsSplitIntoNumberedPropertiesOf64KiB_AndReadBackWhole()
        {
            var function = new ChunkRoundTrip { Value = new string('x', 70_000) + "end" };
            var callback = new Callback();
            ISetupCallback setupCallback = callback;
            function.SetCallback(ref setupCallback);

            Assert.Equal((uint)ExitCode.Success, function.Execute(out _));

            Assert.Equal(new[] { 32_768, 32_768, 4_467 }, callback.Secured.Values.Select(v => v.Length));
            Assert.Equal(new[] { "VM_ONE_ANALYTICS_DEPLOYMENT_TASKS_1", "VM_ONE_ANALYTICS_DEPLOYMENT_TASKS_2", "VM_ONE_ANALYTICS_DEPLOYMENT_TASKS_3" },
                callback.Secured.Keys);
            Assert.Equal(function.Value, function.ReadBack);
        }

        [Fact]
        public void RecheckChecksOnlyMarkedServers_AndAFailedCheckMarksTheIssueAsError()
        {
            var marked = new BackupServer { Id = 1, Name = "vbr1.invalid", UserName = "CORP\\svc", Password = "secret", ReCheck = true };
            var unmarked = new BackupServer { Id = 2, Name = "vbr2.invalid", UserName = "CORP\\svc" };
            var tasks = new DeploymentTasks
            {
                Issues = { new Issue { Title = "Ready to install", Severity = Severity.Success, BackupServers = { marked, unmarked } } }
            };

            var issue = new DeploymentTasksChecker(NullLogger.Instance).ReCheck(tasks).Issues.Single();

            // The IPC$ connection to the marked server fails; the flag is cleared all the same.
            Assert.Equal(Severity.Error, issue.Severity);
            Assert.NotEqual("Ready to install", issue.Title);
            Assert.False(marked.ReCheck);
            Assert.Equal(("secret", ""), (marked.Password, unmarked.Password));
        }

        private static string PlugInFolder()
        {
            var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(output.Parent!.Parent!.Parent!.Parent!.Parent!.FullName, "047_MelneRioAnalyticsSetupExtension",
                "bin", output.Parent.Name, output.Name);
        }

        /// <summary>The installer's side: properties by name, the secured ones kept apart.</summary>
        private sealed class Callback : ISetupCallback
        {
            public readonly List<string> Read = new();
            public readonly Dictionary<string, string> Secured = new();

            public string GetProperty(string name)
            {
                Read.Add(name);
                return Secured.GetValueOrDefault(name, string.Empty);
            }

            public void SetSecureProperty(string name, string value) => Secured[name] = value;

            public void SetProperty(string name, string value) => throw new NotSupportedException();
            public uint ShowMessage(INSTALLMESSAGE msgtype, string message, string caption = null) => throw new NotSupportedException();
            public void WriteLog(string text) => throw new NotSupportedException();
            public string GetComponentPath(string productCode, string componentId, out INSTALLSTATE iState) => throw new NotSupportedException();
            public uint GetComponentState(string componentName, out INSTALLSTATE iState, out INSTALLSTATE iAction) => throw new NotSupportedException();
        }

        /// <summary>A setup function that stores a value as the analytics deployment tasks are stored, and reads it back.</summary>
        private sealed class ChunkRoundTrip : SetupFunctionBase
        {
            private static readonly string[] Names = Enumerable.Range(1, 128).Select(i => $"VM_ONE_ANALYTICS_DEPLOYMENT_TASKS_{i}").ToArray();

            public string Value;
            public string ReadBack;

            protected override ExitCode Execute()
            {
                WriteSecuredChunkedCallbackProperty(Value, Names, 64 * 1024);
                ReadBack = ReadSecuredChunkedCallbackProperty(Names);
                return ExitCode.Success;
            }
        }
    }
}
