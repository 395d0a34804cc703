namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// The Vbm server a task collects from and the account it signs in with; the password stays
/// encrypted (SelvoVio.Encryption) until the token request. The host name may carry a port
/// ("srv01:4443"), else the server's REST port is used.
/// </summary>
internal sealed record Endpoint(Guid HostId, string HostName, string UserName, string EncryptedPassword)
{
    public const int DefaultPort = 4443;

    public Uri BaseUri => new UriBuilder(Uri.UriSchemeHttps, HostName.Split(':')[0],
        HostName.Contains(':') ? int.Parse(HostName.Split(':')[1]) : DefaultPort).Uri;
}
