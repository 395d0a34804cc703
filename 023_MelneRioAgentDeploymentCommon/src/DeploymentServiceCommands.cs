namespace MelneRio.Agent.Deployment.Common
{
    /// <summary>
    /// The commands of the deployment service, given by name as its second start argument. The deployment scenarios
    /// send some under other names (InstallMsi, InstallMsp, GetComponentVersion, ExecuteInstaller,
    /// CheckCylenoSentryFileSignature); those are the same commands.
    /// </summary>
    public enum DeploymentServiceCommands
    {
        Install = 1,
        Repair = 2,
        Uninstall = 3,
        Update = 4,
        Patch = 5,
        CheckFileSignature = 6,
        CheckCylenoSentrySignature = 7,
        CheckInstalledDotNetVersion = 8,
        InstallDotNet = 9,

        InstallMsi = Install,
        InstallMsp = Patch,
        GetComponentVersion = CheckInstalledDotNetVersion,
        ExecuteInstaller = InstallDotNet,
        CheckCylenoSentryFileSignature = CheckCylenoSentrySignature
    }
}
