/*
 * Gives Windows deployers the package specs they hand to deployment tasks: deployment service
 * files, the agent MSI and MSP packages, and the .NET runtime and ASP.NET Core installers. Every
 * path goes through the abstract GetFilePath, so each subclass decides how paths are expressed for
 * its target. Each spec also carries a signature or manifest verification spec selected by a
 * deployment constant.
 */
using System;
using System.IO;
using System.Linq;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using DeploymentConstants = MelneRio.Agent.Deployment.Common.CommonDeploymentConstants;

namespace MelneRio.Agent.Host.AgentManagement.Deployment
{
    internal abstract class WindowsAgentDeployer : AgentDeployerBase
    {
        private const string SentryDirectory = "%CommonProgramFiles%\\Cyleno\\Sentry";
        private const string DeploymentServiceInstanceId = "MelneRioDeploymentSvc";
        private const string DeploymentServiceExecutableName = "MelneRio.Agent.Deployment.Service.exe";

        private readonly IPathResolver _pathResolver;

        /// <summary>
        /// Combines path segments into the form the concrete deployer needs. It is called both with
        /// one full file name and with a directory plus a file name.
        /// </summary>
        protected abstract string GetFilePath(params string[] path);

        protected WindowsAgentDeployer(
            AgentId agentId,
            AgentInstanceId instanceId,
            string hostName,
            EAgentTaskType taskType,
            IAgentTaskManager agentTaskManager,
            IPathResolver pathResolver)
            : base(agentId, instanceId, hostName, taskType, agentTaskManager)
        {
            _pathResolver = pathResolver;
        }

        /// <summary>
        /// Collects top-level files from the resolved deployment service source directory and the
        /// expanded Sentry directory, maps each through GetFilePath, and merges the lists with
        /// Union. Union drops mapped paths that are equal as ordinal strings. EnumerateFiles throws
        /// if either directory does not exist.
        /// </summary>
        protected virtual DeploymentServiceSpec PrepareDeploymentServiceSpec(AgentDeploymentConfig deploymentConfig)
        {
            var srcDir = new DirectoryInfo(_pathResolver.GetAbsolute(deploymentConfig.DeploymentServiceSourceDir));
            var deploymentServiceFiles = srcDir.EnumerateFiles().Select(f => GetFilePath(f.FullName)).ToArray();

            var cylenoSentryDir = new DirectoryInfo(Environment.ExpandEnvironmentVariables(SentryDirectory));
            var cylenoSentryFiles = cylenoSentryDir.EnumerateFiles().Select(f => GetFilePath(f.FullName)).ToArray();

            var files = deploymentServiceFiles.Union(cylenoSentryFiles).ToArray();

            return new DeploymentServiceSpec(
                DeploymentServiceInstanceId,
                files,
                deploymentConfig.DeploymentServiceDeploymentDirectory,
                DeploymentServiceExecutableName,
                GetSignatureVerificationSpec(DeploymentConstants.DeploymentService));
        }

        /// <summary>
        /// Both the MSI and its manifest are expected in the agent package directory. The manifest
        /// path feeds the verification spec selected by the MSI constant.
        /// </summary>
        protected AgentMsiSpec PrepareAgentMsiSpec(AgentDeploymentConfig deploymentConfig)
        {
            string msiFilePath = GetFilePath(deploymentConfig.AgentPackageDirectory, deploymentConfig.AgentMsiPackageName);

            return new AgentMsiSpec(
                msiFilePath,
                GetCylenoSentryManifestVerificationSpec(
                    GetFilePath(
                        deploymentConfig.AgentPackageDirectory,
                        deploymentConfig.AgentMsiPackageManifest),
                    DeploymentConstants.AgentMsi));
        }

        /// <summary>
        /// Mirrors PrepareAgentMsiSpec for the patch package, using the MSP file, its own manifest
        /// and the MSP constant.
        /// </summary>
        protected AgentMspSpec PrepareAgentMspSpec(AgentDeploymentConfig deploymentConfig)
        {
            string mspFilePath = GetFilePath(deploymentConfig.AgentPackageDirectory, deploymentConfig.AgentMspPackageName);

            return new AgentMspSpec(
                mspFilePath,
                GetCylenoSentryManifestVerificationSpec(
                    GetFilePath(
                        deploymentConfig.AgentPackageDirectory,
                        deploymentConfig.AgentMspPackageManifest),
                    DeploymentConstants.AgentMsp));
        }

        /// <summary>
        /// Builds one component spec from the .NET Core descriptor and one from the ASP.NET Core
        /// descriptor.
        /// </summary>
        protected DotNetInstallationSpec PrepareDotNetInstallationSpec(AgentDeploymentConfig deploymentConfig)
        {
            AdditionalComponentInstallationSpec runtimeComponentSpec =
                GetComponentSpecFromDescriptor(deploymentConfig, DeploymentConstants.DotNetCore);

            AdditionalComponentInstallationSpec aspNetCoreComponentSpec =
                GetComponentSpecFromDescriptor(deploymentConfig, DeploymentConstants.AspNetCore);

            return new DotNetInstallationSpec(runtimeComponentSpec, aspNetCoreComponentSpec);
        }

        /// <summary>
        /// The installer path lies under the .NET components directory. The spec carries the
        /// descriptor's name, minimum version and installer arguments, the deployment directory,
        /// and a signature spec for that descriptor.
        /// </summary>
        private AdditionalComponentInstallationSpec GetComponentSpecFromDescriptor(
            AgentDeploymentConfig deploymentConfig,
            DeploymentConstants.RequiredSoftwareDescriptor descriptor)
        {
            return new AdditionalComponentInstallationSpec(
                descriptor.Name,
                descriptor.MinVersion,
                GetFilePath(deploymentConfig.DotNetComponentsDirectory, descriptor.Installer),
                deploymentConfig.DeploymentDirectory,
                descriptor.InstallerArguments,
                GetSignatureVerificationSpec(descriptor));
        }
    }
}
