/*
 * COM-visible, settable record of an agent's id and host name, with the username and password
 * supplied for it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [Guid("ED05B304-B935-45F7-9D57-9937F40B992C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgentDefinition
    {
        Guid Id { get; set; }
        string HostName { get; set; }
        string Username { get; set; }
        string Password { get; set; }
    }
}
