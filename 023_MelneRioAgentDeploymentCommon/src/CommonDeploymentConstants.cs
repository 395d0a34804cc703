/*
 * Defines the fixed names, file names and .NET runtime version the deployment uses, plus
 * descriptors for the software it requires: the agent MSI and MSP, the ASP.NET Core and .NET
 * runtimes, and the deployment service itself. The runtime descriptors are built through
 * DotnetInstallerDescriptor, whose constructor fills in the minimum version, quiet-install
 * arguments and offline revocation checking. Each object initializer then adds the name, the
 * trusted certificate subjects and the installer file name. Static initializers run in textual
 * order, so DotNetCoreVersion has to stay above AspNetCore and DotNetCore.
 */
using System;
using System.IO;

namespace MelneRio.Agent.Deployment.Common
{
    public static class CommonDeploymentConstants
    {
        // CRL verification is offline, meaning that the driver will not try to download and check the certificate's
        // revocation status. This may not work on some systems in limited networking configurations. Note that if
        // this is set and a CRL is not available, a certificate will fail the check.
        private const int RevocationOffline = 1;

        public const string DeployServiceTitle = "Cyleno Deployment Service";
        public const string DeployServiceFileName = "MelneRio.Agent.Deployment.Service.exe";
        public const string DeployServiceName = "MelneRioDeploymentSvc";

        public const string LinuxAgentPackageName = "cyleno-analytics.zip";
        public const string LinuxAgentPackageContentType = "application/zip";

        public class RequiredSoftwareDescriptor
        {
            public string Name { get; set; }
            public Version MinVersion { get; set; }
            public int RevocationOffline { get; set; }
            public string[] TrustedThumbprints { get; set; }
            public string Installer { get; set; }
            /// <summary>
            /// Defaults to an empty array, so a descriptor that sets no arguments still hands
            /// callers a non-null array.
            /// </summary>
            public string[] InstallerArguments { get; set; } = Array.Empty<string>();
        }

        public class DotnetInstallerDescriptor : RequiredSoftwareDescriptor
        {
            /// <summary>
            /// Runs before each instance's object initializer, so the Name, TrustedThumbprints and
            /// Installer set there are added on top of these defaults rather than replacing them.
            /// </summary>
            public DotnetInstallerDescriptor()
            {
                MinVersion = DotNetCoreVersion;
                InstallerArguments = new[] { "/install", "/quiet", "/norestart" };
                RevocationOffline = CommonDeploymentConstants.RevocationOffline;
            }
        }

        /// <summary>
        /// Only Name is set here: MinVersion, TrustedThumbprints and Installer stay null and
        /// RevocationOffline stays 0.
        /// </summary>
        public static RequiredSoftwareDescriptor AgentMsi { get; } = new RequiredSoftwareDescriptor
        {
            Name = "Cyleno Analytics Service MSI"
        };

        public static RequiredSoftwareDescriptor AgentMsp { get; } = new RequiredSoftwareDescriptor
        {
            Name = "Cyleno Analytics Service MSP"
        };

        /// <summary>
        /// AspNetCore and DotNetCore read this field in their constructors and installer names. If
        /// it were declared below them it would still be null, leaving MinVersion null and making
        /// ToString(3) throw during type initialization. ToString(3) gives "8.0.17".
        /// </summary>
        private static readonly Version DotNetCoreVersion = new Version(8, 0, 17);

        private static class KnownCertificates
        {
            internal const string MicrosoftAspNetCoreSubject = "CN=Microsoft Corporation, O=Microsoft Corporation, L=Redmond, S=Washington, C=US";
            internal const string MicrosoftDotNetSubject = "CN=.NET, O=Microsoft Corporation, L=Redmond, S=Washington, C=US";
            internal const string CylenoSubject1 = "CN=Cyleno Software Group GmbH, O=Cyleno Software Group GmbH, L=Sampletown, S=Samplestate, C=CH";
            internal const string CylenoSubject2 = "CN=Cyleno Software Group GmbH, SERIALNUMBER=CHE-449.611.046, OID.2.5.4.15=Private Organization, O=Cyleno Software Group GmbH, OID.1.3.6.1.4.1.311.60.2.1.3=CH, L=Sampletown, C=CH";

            /// <summary>
            /// Holds the subject distinguished names declared above; the descriptors below assign
            /// these arrays to TrustedThumbprints.
            /// </summary>
            internal static readonly string[] MicrosoftSubjectsAndThumbprints = new[]
            {
                MicrosoftAspNetCoreSubject,
                MicrosoftDotNetSubject
            };

            internal static readonly string[] CylenoSubjectsAndThumbprints = new[]
            {
                CylenoSubject1,
                CylenoSubject2
            };
        }

        /// <summary>
        /// Path.Combine with a single argument returns it unchanged, so Installer is a bare file
        /// name such as aspnetcore-runtime-8.0.17-win-x64.exe.
        /// </summary>
        public static RequiredSoftwareDescriptor AspNetCore { get; } = new DotnetInstallerDescriptor
        {
            Name = "Microsoft.AspNetCore.App",
            TrustedThumbprints = KnownCertificates.MicrosoftSubjectsAndThumbprints,
            Installer = Path.Combine("aspnetcore-runtime-" + DotNetCoreVersion.ToString(3) + "-win-x64.exe")
        };

        public static RequiredSoftwareDescriptor DotNetCore { get; } = new DotnetInstallerDescriptor
        {
            Name = "Microsoft.NETCore.App",
            TrustedThumbprints = KnownCertificates.MicrosoftSubjectsAndThumbprints,
            Installer = Path.Combine("dotnet-runtime-" + DotNetCoreVersion.ToString(3) + "-win-x64.exe")
        };

        /// <summary>
        /// Has no Installer and no MinVersion, and unlike the agent packages it gets offline
        /// revocation checking.
        /// </summary>
        public static RequiredSoftwareDescriptor DeploymentService { get; } = new RequiredSoftwareDescriptor
        {
            Name = DeployServiceTitle,
            TrustedThumbprints = KnownCertificates.CylenoSubjectsAndThumbprints,
            RevocationOffline = RevocationOffline
        };

        public static class DotNetInstallerExitCodes
        {
            /// <summary>0 - The install, repair, remove, and update operations complete successfully. </summary>
            public const int Success = 0;

            /// <summary>3010 - Restart requested. The setup completed successfully, but the computer must be restarted for the changes to take effect.</summary>
            public const int RebootRequired = 3010;
        }
    }
}
