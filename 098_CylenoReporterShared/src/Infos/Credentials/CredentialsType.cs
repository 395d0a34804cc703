/*
 * Credential kinds; Invalid is 0, so an unset field reads as Invalid.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
    public enum CredentialsType
    {
        Invalid = 0,
        Password = 1,
        SshKey = 2
    }
}
