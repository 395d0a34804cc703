/*
 * A COM-visible description of an agent host and its credentials. A COM caller can fill it through
 * the parameterless constructor, or it can be copied from the interface model.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [System.Runtime.InteropServices.Guid("00B4CDA8-BAE8-40D5-BE70-D0A5E703F591")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgentDefinition : IAgentDefinition
    {
        public Guid Id { get; set; }
        public string HostName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public AgentDefinition() { }

        public AgentDefinition(Interface.Models.AgentDefinition other)
        {
            Id = other.AgentId.Value;
            HostName = other.HostName;
            // If the source has no credential, both user name and password stay null instead of
            // throwing.
            Username = other.Credential?.UserName;
            Password = other.Credential?.Password;
        }
    }
}
