/*
 * Holds a web client's IP address and user-agent string, both as text.
 */
namespace Cyleno.Reporter.Shared.Interfaces
{
    public class WebClientFingerprint
    {
        public string ClientIpAddress { get; set; }
        public string ClientUserAgent { get; set; }
    }
}
