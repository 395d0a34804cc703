/*
 * Locates the deployment service executable next to the running assembly and builds the key=value
 * parameter list passed to the agent installer. GetCommandLine adds the optional service account
 * first, then the fixed worker type and the agent and instance ids. CommandLine renders the list
 * either in full for execution or with secure values masked for display.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic;

namespace MelneRio.Agent.Deployment.Common
{
    public static class DeployUtils
    {
        private const string DeployServiceName = "OneAgentDeploySvc";
        private const string DeployServiceDisplayName = "OneAgentDeploySvc";
        private const string DeployFolder = "OneAgent";
        
        private static string ResolvePath(string name)
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), name);
        }

        /// <summary>
        /// Resolved once from the executing assembly's directory; the public setter lets callers
        /// point it elsewhere.
        /// </summary>
        public static string DeployServiceFileName { get; set; } = ResolvePath(CommonDeploymentConstants.DeployServiceFileName);
        
        private const string AgentInstallCmdAccountName = "VO_AGENT_SERVICE_ACCOUNT_NAME";
        private const string AgentInstallCmdAccountPassword = "VO_AGENT_SERVICE_ACCOUNT_PASSWORD";
        private const string AgentInstallCmdType = "VO_AGENT_TYPE";
        private const string AgentInstallCmdId = "VO_AGENT_ID";
        private const string AgentInstallCmdInstanceId = "VO_AGENT_INSTANCE_ID";
        private const string AgentInstallCmdPort = "VO_AGENT_SERVICE_PORT";
        private const string AgentTypeWorker = "0";
        private const string AgentTypeMaster = "1";

        /// <summary>
        /// A null user or password is left out entirely. For example, GetCommandLine("a1", "i1",
        /// null, null).GetCommandLineStr() gives "VO_AGENT_TYPE=0 VO_AGENT_ID=a1
        /// VO_AGENT_INSTANCE_ID=i1".
        /// </summary>
        public static CommandLine GetCommandLine(string agentId, string agentInstanceId, string agentServiceAccountUser, string agentServiceAccountPwd)
        {
            var result = new CommandLine();

            if (agentServiceAccountUser != null)
                result = result.AddParameter(AgentInstallCmdAccountName, agentServiceAccountUser);
            if (agentServiceAccountPwd != null)
                result = result.AddParameter(AgentInstallCmdAccountPassword, agentServiceAccountPwd, true);

            return result.AddParameter(AgentInstallCmdType, AgentTypeWorker)
                .AddParameter(AgentInstallCmdId, agentId)
                .AddParameter(AgentInstallCmdInstanceId, agentInstanceId);
        }

        public sealed class CommandLine
        {
            private readonly List<Parameter> m_cmd = new List<Parameter>();
            
            private struct Parameter
            {
                public string Name;
                public string Value;
                public bool Secure;

                public override string ToString()
                {
                    return Name + "=" + (Secure ? "****" : Value);
                }
            }

            /// <summary>
            /// Mutates this instance and returns it for chaining; duplicate names are kept in
            /// insertion order.
            /// </summary>
            public CommandLine AddParameter(string name, string value, bool secure = false)
            {
                m_cmd.Add(new Parameter { Name = name, Value = value, Secure = secure });
                return this;
            }

            /// <summary>
            /// Calls ToString on the value, so a null value throws; string arguments bind to the
            /// non-generic overload instead.
            /// </summary>
            public CommandLine AddParameter<T>(string name, T value, bool secure = false)
            {
                m_cmd.Add(new Parameter { Name = name, Value = value.ToString(), Secure = secure });
                return this;
            }

            /// <summary>
            /// Writes the real values, secure ones included, separated by single spaces with no
            /// quoting or escaping. The index is advanced inside the condition so that no space
            /// trails the last entry.
            /// </summary>
            public string GetCommandLineStr()
            {
                var builder = new StringBuilder(20 * m_cmd.Count);
                for (int i = 0; i < m_cmd.Count;)
                {
                    builder.Append(m_cmd[i].Name).Append('=').Append(m_cmd[i].Value);
                    if (++i < m_cmd.Count)
                        builder.Append(' ');
                }
                return builder.ToString();
            }

            /// <summary>
            /// Goes through Parameter.ToString, which shows secure values as ****, so this is the
            /// form suited to logs.
            /// </summary>
            public override string ToString()
            {
                return string.Join(" ", m_cmd);
            }
        }
    }
}
