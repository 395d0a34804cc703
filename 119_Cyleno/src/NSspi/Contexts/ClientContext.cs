using System;
using System.Net;
using System.Net.Security;
using NSspi.Credentials;

namespace NSspi.Contexts
{
    /// <summary>
    /// The client side of a security exchange with a server principal: each Init takes the server's last token
    /// (null at the start) and gives the next token to send. It runs on .NET's NegotiateAuthentication (SSPI on
    /// Windows, GSSAPI elsewhere).
    /// </summary>
    public class ClientContext : IDisposable
    {
        private readonly NegotiateAuthentication _auth;

        public ClientContext(Credential credential, string serverPrinc, ContextAttrib requestedAttribs)
        {
            _auth = new NegotiateAuthentication(new NegotiateAuthenticationClientOptions
            {
                Package = credential.SecurityPackage,
                Credential = credential.NetworkCredential,
                TargetName = serverPrinc,
                RequireMutualAuthentication = requestedAttribs.HasFlag(ContextAttrib.MutualAuth),
                RequiredProtectionLevel = requestedAttribs.HasFlag(ContextAttrib.Confidentiality) ? ProtectionLevel.EncryptAndSign
                    : requestedAttribs.HasFlag(ContextAttrib.Integrity) ? ProtectionLevel.Sign : ProtectionLevel.None,
            });
        }

        /// <summary>
        /// Throws when the exchange fails; the result tells whether more tokens are to be exchanged.
        /// </summary>
        public SecurityStatus Init(byte[] serverToken, out byte[] outToken)
        {
            outToken = _auth.GetOutgoingBlob(serverToken, out NegotiateAuthenticationStatusCode status) ?? Array.Empty<byte>();
            switch (status)
            {
                case NegotiateAuthenticationStatusCode.Completed:
                    return SecurityStatus.OK;
                case NegotiateAuthenticationStatusCode.ContinueNeeded:
                    return SecurityStatus.ContinueNeeded;
                default:
                    throw new InvalidOperationException($"The security exchange with {_auth.TargetName} failed: {status}");
            }
        }

        public void Dispose()
        {
            _auth.Dispose();
        }
    }

    /// <summary>
    /// The outcome of one step of a security exchange.
    /// </summary>
    public enum SecurityStatus
    {
        OK = 0,
        ContinueNeeded = 0x00090312,
    }
}
