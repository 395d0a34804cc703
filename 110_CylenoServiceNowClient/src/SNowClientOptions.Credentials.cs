/*
 * Two credential holders: a login with a SecureString password, and a numeric stored-credential
 * id.
 */
namespace Cyleno.ServiceNow.Client;

using System.Security;

public class SNowBasicCredentials
{
    public string? Login { get; set; }
    public SecureString? Password { get; set; }
}

public class SNowStoredCredentialsId
{
    public long CredentialId { get; set; }
}
