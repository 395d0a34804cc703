/*
 * A COM-visible set of the host, OS, certificate and account values used to deploy an agent. A COM
 * caller fills it through the parameterless constructor.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [System.Runtime.InteropServices.Guid("C2C015A3-86DB-4AC3-B93D-59E8D40EC9CC")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgentDeploymentSpec : IAgentDeploymentSpec
    {
        public Guid AgentId { get; set; }

        /// <summary>
        /// This explicit interface member exposes OsType to COM as an int. Both directions cast
        /// with no range check, so an int that matches no enum member is stored unchanged.
        /// </summary>
        int IAgentDeploymentSpec.OsType
        {
            get => (int)OsType;
            set => OsType = (OsTypeEnum)value;
        }

        public string Host { get; set; }
        public OsTypeEnum OsType { get; set; }
        public string DeploymentUsername { get; set; }
        public string DeploymentPassword { get; set; }
        public string AgentServiceUsername { get; set; }
        public string AgentServicePassword { get; set; }
        public string CertificateThumbprint { get; set; }

        public AgentDeploymentSpec() { }
    }
}
