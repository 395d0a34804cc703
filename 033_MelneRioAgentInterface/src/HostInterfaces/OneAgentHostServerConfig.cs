using System;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces
{
    public class OneAgentHostServerConfig
    {
        public int Port { get; set; }
        public string? CertificateThumbprint { get; set; }

        public DbConfig? DbConfig { get; set; }

        /// <summary>
        /// Initialized so Heartbeat is never null when config omits it.
        /// </summary>
        public AgentHostHeartbeatConfig Heartbeat { get; set; } = new ();
    }

    public class AgentHostHeartbeatConfig
    {
        /// <summary>
        /// Time after which agent considered dead, if no heartbeat received from it within this period
        /// </summary>
        public TimeSpan AgentMaxInactivity { get; set; } = TimeSpan.FromMinutes(4);
    }
}
