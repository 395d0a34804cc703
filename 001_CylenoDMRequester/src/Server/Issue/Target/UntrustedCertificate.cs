/*
 * Untrusted-certificate issue that records the host and port the certificate came from, the
 * certificate itself and the SSL policy errors. Solution handling and the message are forwarded to
 * a private Access target.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Target;

namespace Cyleno.DM.Requester.Server.Issue.Target;

internal class UntrustedCertificate: Issues.Target.UntrustedCertificate
{
	private readonly Access _Access;
	public UntrustedCertificate(string message, string hostname, ushort port, byte[] certificate, SslPolicyErrors errors)
	{
		_Access = new(message);
		Hostname = hostname;
		Port = port;
		// Parses the raw bytes into an X509Certificate here, so unreadable certificate data makes
		// the constructor throw a CryptographicException rather than failing later.
		Certificate = new X509Certificate(certificate);
		Errors = errors;
	}

	internal override Task<Solution> Solution()
	{
		return _Access.Solution();
	}

	public override Task Resolve(Solution solution)
	{
		return _Access.Resolve(solution);
	}

	public override Task Ignore()
	{
		return _Access.Ignore();
	}

	public override Task Accept()
	{
		return _Access.Accept();
	}

	public override string Message => _Access.Message;
	public override string Hostname { get; }
	/// <summary>
	/// Unsigned 16-bit, so any value from 0 to 65535 is stored as given, with no range check.
	/// </summary>
	public override ushort Port { get; }
	public override X509Certificate Certificate { get; }
	public override SslPolicyErrors Errors { get; }
}
