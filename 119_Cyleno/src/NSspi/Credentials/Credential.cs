namespace NSspi.Credentials
{
    /// <summary>
    /// An SSPI credential (of NSspi, a Windows SSPI library that the package registry does not
    /// serve): the security package and the use it is for. A security context made from it
    /// acquires the handle.
    /// </summary>
    public abstract class Credential : System.IDisposable
    {
        protected Credential(string package, CredentialUse use)
        {
            SecurityPackage = package;
            Use = use;
        }

        public string SecurityPackage { get; }

        public CredentialUse Use { get; }

        /// <summary>
        /// The network credential that the context authenticates with: the current logon's unless a password
        /// credential names one.
        /// </summary>
        internal virtual System.Net.NetworkCredential NetworkCredential => System.Net.CredentialCache.DefaultNetworkCredentials;

        /// <summary>
        /// Nothing to release: the credential handle is acquired and released by the context that uses it.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The credential of the current logon, for outbound authentication.
    /// </summary>
    public class ClientCurrentCredential : Credential
    {
        public ClientCurrentCredential(string package)
            : base(package, CredentialUse.Outbound)
        {
        }
    }

    /// <summary>
    /// A credential given by domain, user name and password.
    /// </summary>
    public class PasswordCredential : Credential
    {
        public PasswordCredential(string domain, string username, string password, string package, CredentialUse use)
            : base(package, use)
        {
            Domain = domain;
            Username = username;
            Password = password;
        }

        public string Domain { get; }

        public string Username { get; }

        public string Password { get; }

        internal override System.Net.NetworkCredential NetworkCredential => new System.Net.NetworkCredential(Username, Password, Domain);
    }
}
