/*
 * Assigns a fixed GUID to each kind of deployment task. These values identify task types and act
 * as the keys TaskDescriptors uses to find a type's description and log events. They also prefix
 * the generic event and message keys that TaskDescriptor builds. Every value must be distinct,
 * because TaskDescriptors puts them into a dictionary and a repeated GUID would fail its type
 * initialization.
 */
using System;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

/// <summary>
/// Every field is initialized once by its initializer when the class is first used.
/// </summary>
static class TaskTypes
{
    /// <summary>
    /// TaskDescriptors.Get falls back to this type's descriptor for any GUID it does not know.
    /// </summary>
    public static Guid GenericTask = new("E84F7101-8859-498E-AF46-AD1BABCC7A69");
    public static Guid AgentDeployment = new("82435D05-5AF1-4855-9270-3D2B92D6F861");
    /// <summary>
    /// This field and EvaluateExpression, EvaluateRequiredAndInstalledVersions, GetRebootRequired,
    /// PollUpdaterSession, LogUpdaterSessionLogs and LogTaskFailure have no TaskDescriptors entry.
    /// Lookups for them return the generic descriptor.
    /// </summary>
    public static Guid StringEndWith = new("4AD8B84E-6B32-4FD0-BE83-E1125180819F");
    public static Guid EvaluateExpression = new("4BF8BE33-C752-4A86-A3C2-7CE336D465FA");
    public static Guid GenerateHandshakeToken = new("4715E247-F816-4661-BDCB-3A8CEF8C3833");
    public static Guid InjectHandshakeTokenInMsiPackage = new("5E14ED5A-09EB-4257-B60E-CA03AECE0453");
    public static Guid UploadFile = new("2ECC2037-E25D-4C5D-B00B-419A9048C4A0");
    public static Guid UploadDeploymentServiceFiles = new("318B68D5-8CFC-4FCC-A262-EC8B273DC6B8");
    public static Guid CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory = new("A1F29A85-2C32-4785-886D-D95A98AC9678");
    public static Guid DeleteDeploymentServiceIfExists = new("B737A7AA-B44B-4EE0-841A-02935AB9DCFF");
    public static Guid DownloadAgentMsiFromServer = new("09D2A4E3-D5D5-4DB4-AAE4-0A83610D9AE8");
    public static Guid InstallAgentFromMsi = new("1CE39E57-FCA7-4AEC-8DD2-18277A8F39CB");
    public static Guid UpdateAgentFromMsi = new("8C00341F-19AD-44F4-B123-A62552EB8892");
    public static Guid PatchAgentFromMsp = new("A3D7DD5C-CEFB-47B8-9AD9-B6131AC031D6");
    public static Guid WaitForAgentToConnect = new("C85DE380-EAAB-41AE-A9A9-D2EFDFB0724A");
    public static Guid FindInstalledDotNetComponentVersion = new("30D75862-5BD5-455B-8A7B-87BB320C8621");
    public static Guid EvaluateRequiredAndInstalledVersions = new("E7A60F0E-DEC3-4F25-9E1E-6EE94215EEDA");
    public static Guid InstallDotNetComponent = new("7F4F23B3-0C4E-4210-86A2-9ED2A6046CAE");
    public static Guid CheckRemoteFileSignature = new("79554833-0041-4059-B145-F7EE71A221D3");
    public static Guid CheckCylenoSentrySignatureRemotely = new("B54140D3-B7D3-4DE9-BD95-448373C94296");
    public static Guid CheckCylenoSentrySignatureLocally = new("B3EACCB8-A86A-4B3D-BA67-1AD00BC99991");
    public static Guid DownloadFile = new("DE001E2D-351E-4EC4-80B8-F762F47694DF");
    public static Guid GetRebootRequired = new("D31CF5B2-ED8B-4A14-996F-74F2F3DB8F1D");
    public static Guid GenerateAgentSetupConfig = new("0511BC76-3B39-4FEA-A333-3F324CAC9C76");
    /// <summary>
    /// The agent and server variants below are separate GUIDs, but their TaskDescriptors entries
    /// share the same events and description.
    /// </summary>
    public static Guid PrepareAndUploadUpdaterBundleForAgent = new("46C7E203-5FE6-45EE-9A35-4F769BA3D5F4");
    public static Guid PrepareAndUploadUpdaterBundleForServer = new("AC1B0231-FD56-480D-AEE6-53C938B22032");
    public static Guid InstallUpdaterBundle = new("BBCA8BD3-B9FB-412B-9B28-E1A59510D9DB");
    public static Guid PollUpdaterSession = new("1ABC1536-80EB-4F6E-9132-3B086436DC73");
    public static Guid LogUpdaterSessionLogs = new("5F9A9CA4-53F7-4CDA-B4A6-8C52748F1CFF");
    public static Guid DeployAgentCertificate = new("486ADAD8-0BAB-4079-95DC-70B17F10EAE8");
    public static Guid PrepareAgentCertificate = new("E670ADF6-0C09-4FAC-ABFD-861681E705ED");
    public static Guid UploadAgentCertificate = new("EE3F0F61-AC5A-45EF-A74E-C44753379404");
    public static Guid ReconnectAgent = new("DA0BF194-A9D5-4D83-8647-2C81CBAA9B95");
    public static Guid LogTaskFailure = new("5FAD36E3-CFC9-4D45-A2AC-D243B2FEE616");
    /// <summary>
    /// Guid parsing ignores case, so these lowercase strings give the same values as uppercase
    /// ones, and formatting prints them in lowercase like the rest.
    /// </summary>
    public static Guid ValidateCurrentVersionInstalled = new("40625a3d-110c-42af-957a-22140ce96c3f");
    public static Guid UninstallUpdaterBundle = new("7a7ed700-316e-46c8-9938-a114459c95fc");
}
