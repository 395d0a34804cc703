namespace NSspi.Credentials
{
    /// <summary>
    /// How a credential is used: outbound to authenticate to a server, inbound to accept clients.
    /// </summary>
    public enum CredentialUse
    {
        Inbound = 1,
        Outbound = 2,
        Both = 3
    }
}
