// Stand-in for the native Windows event log loader: a session to a host's event log service, opened against the hosts of an event repository file (WINEVENT_STANDIN_REPOSITORY, else winevent-repository.json beside the program).
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;

namespace WinEventLoader
{
    /// <summary>
    /// A session to one host's event log service.
    /// </summary>
    public interface IEventLoader : IDisposable
    {
        void Connect(string i_Server, string i_User, string i_Password);
    }

    /// <summary>
    /// The repository lists the hosts whose event logs are reachable, each with the account that may read them:
    /// {"hosts":[{"name":"hv01.lab.test","user":"LAB\\admin","password":"..."}]}.
    /// </summary>
    public class EventLoaderClass : IEventLoader
    {
        private const int RpcServerUnavailable = unchecked((int)0x800706BA);
        private const int AccessDenied = unchecked((int)0x80070005);

        public string Server { get; private set; }

        public void Connect(string i_Server, string i_User, string i_Password)
        {
            JsonObject host = LoadHosts()?.OfType<JsonObject>()
                .FirstOrDefault(h => string.Equals((string)h["name"], i_Server, StringComparison.OrdinalIgnoreCase));
            if (host == null)
                throw new COMException("The RPC server is unavailable.", RpcServerUnavailable);
            if (!string.Equals((string)host["user"], i_User, StringComparison.OrdinalIgnoreCase) || (string)host["password"] != i_Password)
                throw new COMException("Access is denied.", AccessDenied);
            Server = i_Server;
        }

        private static JsonArray LoadHosts()
        {
            string path = Environment.GetEnvironmentVariable("WINEVENT_STANDIN_REPOSITORY")
                ?? Path.Combine(AppContext.BaseDirectory, "winevent-repository.json");
            return File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path))?["hosts"]?.AsArray() : null;
        }

        public void Dispose()
        {
            Server = null;
        }
    }
}
