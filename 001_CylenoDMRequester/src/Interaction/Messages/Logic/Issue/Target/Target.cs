using System.Management;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Target;

/// <summary>
/// Issues about the target: not supported, not accessible, or failing.
/// </summary>
public abstract class Target(string message) : Issue(message)
{
    /// <summary>
    /// Every target issue ends up in the Target case of the Issue oneof through this helper.
    /// </summary>
    protected Interaction.Message Question(Transport.Issue.Target.Target target) =>
        Question(new Transport.Issue.Issue { Target = target });
}

public class Unsupported(string message = null) : Target(message)
{
    public override Interaction.Message Convert() =>
        Question(new Transport.Issue.Target.Target { Unsupported = new Transport.Issue.Target.Unsupported() });
}

public abstract class Access(string message) : Target(message)
{
    /// <summary>
    /// Access issues sit one level deeper: the Access case inside Target, inside Issue.
    /// </summary>
    protected Interaction.Message Question(Transport.Issue.Target.Access access) =>
        Question(new Transport.Issue.Target.Target { Access = access });
}

public class Unavailable(string message = null) : Access(message)
{
    public override Interaction.Message Convert() =>
        Question(new Transport.Issue.Target.Access { Unavailable = new Transport.Issue.Target.Unavailable() });
}

public class Denied(string message = null) : Access(message)
{
    public override Interaction.Message Convert() =>
        Question(new Transport.Issue.Target.Access { Denied = new Transport.Issue.Target.Denied() });
}

/// <summary>
/// Carries what the client needs to decide whether to trust the certificate.
/// </summary>
public class UntrustedCertificate(string message, string hostname, ushort port, X509Certificate certificate, SslPolicyErrors errors)
    : Access(message)
{
    public string Hostname { get; } = hostname;
    /// <summary>
    /// The port is 0–65535 here. The wire value is narrowed back to ushort when received.
    /// </summary>
    public ushort Port { get; } = port;
    public X509Certificate Certificate { get; } = certificate;
    public SslPolicyErrors Errors { get; } = errors;

    /// <summary>
    /// Exports as Cert, which holds the public certificate without a private key. Errors keeps all
    /// combined flags as one int, e.g. NameMismatch | ChainErrors is 2 | 4 = 6.
    /// </summary>
    public override Interaction.Message Convert() => Question(new Transport.Issue.Target.Access
    {
        UntrustedCertificate = new Transport.Issue.Target.UntrustedCertificate
        {
            Hostname = Hostname,
            Port = Port,
            Certificate = Google.Protobuf.ByteString.CopyFrom(Certificate.Export(X509ContentType.Cert)),
            Errors = (int)Errors
        }
    });
}

public class InvalidTransport(string message = null) : Access(message)
{
    public override Interaction.Message Convert() =>
        Question(new Transport.Issue.Target.Access { InvalidTransport = new Transport.Issue.Target.InvalidTransport() });
}

public abstract class Failure(string message) : Target(message)
{
    protected Interaction.Message Question(Transport.Issue.Target.Failure failure) =>
        Question(new Transport.Issue.Target.Target { Failure = failure });
}

public class Management(string message, ManagementStatus errorCode) : Failure(message)
{
    public ManagementStatus ErrorCode { get; } = errorCode;

    /// <summary>
    /// The status goes out as its number and is cast back on receipt, so codes outside the enum
    /// still round-trip.
    /// </summary>
    public override Interaction.Message Convert() => Question(new Transport.Issue.Target.Failure
    {
        Management = new Transport.Issue.Target.Management { ErrorCode = (int)ErrorCode }
    });
}

public class Discontinuance(string message = null) : Failure(message)
{
    public override Interaction.Message Convert() =>
        Question(new Transport.Issue.Target.Failure { Discontinuance = new Transport.Issue.Target.Discontinuance() });
}
