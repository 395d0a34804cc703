/*
 * COM-visible, settable input for installing an agent: target id and host, one credential pair for
 * deployment and another for the agent's service account, an integer OS type and a certificate
 * thumbprint.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [Guid("6D1DD094-5B06-4D8F-8AA1-738891C4BF9D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgentDeploymentSpec
    {
        Guid AgentId { get; set; }
        string Host { get; set; }
        string DeploymentUsername { get; set; }
        string DeploymentPassword { get; set; }
        string AgentServiceUsername { get; set; }
        string AgentServicePassword { get; set; }
        int OsType { get; set; }
        string CertificateThumbprint { get; set; }
    }
}
