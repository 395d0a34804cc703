/*
 * Owns a native pointer to a credential structure. GetCredential copies that structure into a
 * CredentialDto, and ReleaseHandle returns the memory through CredFree when the handle is disposed
 * or finalized.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace MelneRio.Collector.Vcf.Proxy.Common.CredentialManager;

internal sealed class CredentialHandle : CriticalHandleZeroOrMinusOneIsInvalid
{
    internal CredentialHandle(nint preexistingHandle) => SetHandle(preexistingHandle);

    internal CredentialDto GetCredential()
    {
        if (IsInvalid)
            throw new InvalidOperationException("Invalid CriticalHandle");

        var cred = (InteropCredentials.Credential)Marshal.PtrToStructure(handle, typeof(InteropCredentials.Credential))!;
        // The blob size is counted in bytes and the secret is UTF-16 text, so halving gives the
        // character count; for example, a 20-byte blob yields a 10-character secret.
        return new CredentialDto(cred.UserName,
            cred.TargetName,
            Marshal.PtrToStringUni(cred.CredentialBlob, (int)cred.CredentialBlobSize / 2),
            (CredentialType)cred.Type,
            (PersistenceType)cred.Persist);
    }

    protected override bool ReleaseHandle()
    {
        if (IsInvalid)
        {
            return false;
        }

        InteropCredentials.CredFree(handle);
        SetHandleAsInvalid();
        return true;
    }
}
