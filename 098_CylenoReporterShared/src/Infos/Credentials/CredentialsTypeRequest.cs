/*
 * Takes CredentialsType's numbers, so casts keep meaning and None equals Invalid at 0.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
    public enum CredentialsTypeRequest
    {
        None = CredentialsType.Invalid,
        Password = CredentialsType.Password,
        SshKey = CredentialsType.SshKey
    }
}
