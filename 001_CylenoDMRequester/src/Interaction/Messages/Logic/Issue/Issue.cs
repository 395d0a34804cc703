using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;
using Issues = Cyleno.DM.Requester.Issues;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic.Issue;

/// <summary>
/// An issue on its way between the server, where it arose, and the client, which answers it with a
/// solution. It is a question: the answer comes back as a reply to it.
/// </summary>
public abstract class Issue : Block, Logic.Message.IQuestion
{
    protected readonly string _Message;

    private readonly TaskCompletionSource<Solution> _Solution = new();

    protected Issue(string message) => _Message = message ?? string.Empty;

    public string Message => _Message;

    public virtual Task<Solution> Solution() => _Solution.Task;

    /// <summary>
    /// Throws if the issue is resolved a second time.
    /// </summary>
    public virtual Task Resolve(Solution solution)
    {
        _Solution.SetResult(solution);
        return Task.CompletedTask;
    }

    /// <summary>
    /// The wire form of an issue of the given family, sent as a question.
    /// </summary>
    protected Transport.Message Question(Transport.Issue.Issue issue)
    {
        issue.Message = _Message;
        return new Transport.Message { Question = true, Block = new Transport.Block { Issue = issue } };
    }

    /// <summary>
    /// The issue as it travels to the client: the same kind and text as the one the request met.
    /// </summary>
    internal static Issue Create(Cyleno.DM.Requester.Issue issue) => issue switch
    {
        Issues.Break.Cancellation => new Break.Cancellation(issue.Message),
        Issues.Break.Termination => new Break.Termination(issue.Message),
        Issues.Break.Abortion => new Break.Abortion(issue.Message),
        Issues.Break.UntrustedResponse => new Break.UntrustedResponse(issue.Message),
        Issues.Message.Unsupported => new Message.Unsupported(issue.Message),
        Issues.Message.NotFound.Class => new Message.NotFound.Class(issue.Message),
        Issues.Message.NotFound.Instance => new Message.NotFound.Instance(issue.Message),
        Issues.Message.NotFound.Method => new Message.NotFound.Method(issue.Message),
        Issues.Target.Unsupported => new Target.Unsupported(issue.Message),
        Issues.Target.Unavailable => new Target.Unavailable(issue.Message),
        Issues.Target.Denied => new Target.Denied(issue.Message),
        Issues.Target.UntrustedCertificate certificate => new Target.UntrustedCertificate(issue.Message,
            certificate.Hostname, certificate.Port, certificate.Certificate, certificate.Errors),
        Issues.Target.InvalidTransport => new Target.InvalidTransport(issue.Message),
        Issues.Target.Management management => new Target.Management(issue.Message, management.ErrorCode),
        Issues.Target.Discontinuance => new Target.Discontinuance(issue.Message),
        Issues.Consistency.RequestLoss => new Consistency.RequestLoss(issue.Message),
        Issues.Consistency.ResponseLoss => new Consistency.ResponseLoss(issue.Message),
        Issues.Report report => new Report(report.UsedTarget, issue.Message),
        _ => new Undefined(issue.Message)
    };
}

public class Undefined(string message = null) : Issue(message)
{
    public override Interaction.Message Convert() => Question(new Transport.Issue.Issue { Undefined = new Transport.Issue.Undefined() });
}

/// <summary>
/// Tells which of the request's targets served it (zero-based).
/// </summary>
public class Report(uint usedTarget, string message = null) : Issue(message)
{
    public uint UsedTarget { get; } = usedTarget;

    public override Interaction.Message Convert() =>
        Question(new Transport.Issue.Issue { Report = new Transport.Issue.Report { UsedTarget = UsedTarget } });
}
