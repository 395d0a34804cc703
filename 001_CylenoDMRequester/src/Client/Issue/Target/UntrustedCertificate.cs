/*
 * Carries the host, port, certificate and SslPolicyErrors flags of a failed certificate check, all
 * fixed at construction. Answers go through an inner Access: Accept and Ignore send those
 * solutions as the final reply to the request, and Resolve sends whichever Solution is passed.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Issues.Target;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class UntrustedCertificate : Issues.Target.UntrustedCertificate
{
    private readonly Access _access;

    public UntrustedCertificate(IRequest request, string message, string hostname, ushort port,
        X509Certificate certificate, SslPolicyErrors errors)
    {
        _access = new Access(request, message);
        Hostname = hostname;
        Port = port;
        Certificate = certificate;
        Errors = errors;
    }

    #region Override methods

    public override Task Resolve(Solution solution) => _access.Resolve(solution);
    public override Task Ignore() => _access.Ignore();
    public override Task Accept() => _access.Accept();
    public override string Message => _access.Message;
    public override string Hostname { get; }
    public override ushort Port { get; }
    public override X509Certificate Certificate { get; }
    /// <summary>
    /// Flags can combine, e.g. RemoteCertificateNameMismatch together with
    /// RemoteCertificateChainErrors.
    /// </summary>
    public override SslPolicyErrors Errors { get; }

    #endregion
}
