namespace NSspi.Credentials
{
    /// <summary>
    /// An SSPI credential (of NSspi, a Windows SSPI library that the package registry does not
    /// serve): the security package and the use it is for. A security context made from it
    /// acquires the handle.
    /// </summary>
    public abstract class Credential
    {
        protected Credential(string package, CredentialUse use)
        {
            SecurityPackage = package;
            Use = use;
        }

        public string SecurityPackage { get; }

        public CredentialUse Use { get; }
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
    }
}
