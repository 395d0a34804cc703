/*
 * Carries an inline username and password with host, port and type for a host test, plus a
 * ConnectionOnly flag.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class TestHostRequest
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public HostType Type { get; set; }

        public bool ConnectionOnly { get; set; }
    }
}
