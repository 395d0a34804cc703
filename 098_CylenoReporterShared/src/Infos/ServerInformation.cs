/*
 * Carries a server's name, version, machine and log path as plain data.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public class ServerInformation
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string Machine { get; set; }
        public string LogPath { get; set; }
    }
}
