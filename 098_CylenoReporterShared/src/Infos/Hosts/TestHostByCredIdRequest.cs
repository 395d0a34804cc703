/*
 * Requests a host test by stored credential id instead of an inline username and password.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class TestHostByCredIdRequest
    {
        public long CredId { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public HostType Type { get; set; }

        public bool ConnectionOnly { get; set; }
    }
}
