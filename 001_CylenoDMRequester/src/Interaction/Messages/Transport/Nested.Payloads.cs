using N = Cyleno.DM.Requester.Interaction;
using Logic = Cyleno.DM.Requester.Interaction.Messages.Logic;

// The payloads of the envelope (messages.proto): each converts into the logic message it carries,
// keeping the reply mark of the envelope.
namespace Cyleno.DM.Requester.Interaction.Messages.Transport
{
    /// <summary>
    /// Without a Reply in the envelope, the logic message is returned unmarked. With one, On, Part
    /// and Total are passed through unchanged to mark it.
    /// </summary>
    internal static class Answer
    {
        /// <summary>
        /// The logic message marked as the reply that the envelope says it is, if it is one.
        /// </summary>
        public static N::Message To(N::Message logic, Message message) =>
            message.Reply is { } reply ? Logic.MessageExtension.Reply(logic, reply.On, reply.Part, reply.Total) : logic;
    }

    public sealed partial class Hello : Nested
    {
        /// <summary>
        /// The Question flag picks the form: a question carries no version, and a reply carries
        /// Version.
        /// </summary>
        internal override N::Message Convert(Message message) =>
            Answer.To(message.Question ? Logic.Hello.Question() : Logic.Hello.Reply(Version), message);
    }

    public sealed partial class Bye : Nested
    {
        internal override N::Message Convert(Message message) => Answer.To(new Logic.Bye(), message);
    }

    public sealed partial class Post : Nested
    {
        internal override N::Message Convert(Message message) => Answer.To(new Logic.Post(Node.Convert()), message);
    }

    public sealed partial class Response : Nested
    {
        internal override N::Message Convert(Message message) => Answer.To(new Logic.Response(Id), message);
    }

    public sealed partial class Read : Nested
    {
        internal override N::Message Convert(Message message) => Answer.To(new Logic.Read(Id), message);
    }

    public sealed partial class Block : Nested
    {
        /// <summary>
        /// An Issue block is not wrapped here, because the issue converters call Answer.To on their
        /// own paths. An unset or unknown case, None included, throws SwitchExpressionException
        /// with that case.
        /// </summary>
        internal override N::Message Convert(Message message) => TypeCase switch
        {
            TypeOneofCase.Portion => Answer.To(new Logic.Portion(Portion.Convert()), message),
            TypeOneofCase.Issue => Issue.Convert(message),
            TypeOneofCase.Empty => Answer.To(new Logic.Empty(), message),
            _ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(TypeCase)
        };
    }

    public sealed partial class Solution : Nested
    {
        /// <summary>
        /// Answer.To wraps the whole switch, so every solution keeps the reply mark of its
        /// envelope. An unset case throws.
        /// </summary>
        internal override N::Message Convert(Message message) => Answer.To(TypeCase switch
        {
            TypeOneofCase.Abort => new Logic.Solutions.Abort(),
            TypeOneofCase.Accept => new Logic.Solutions.Accept(),
            TypeOneofCase.Ignore => new Logic.Solutions.Ignore(),
            TypeOneofCase.Retry => new Logic.Solutions.Retry { Count = Retry.Count, Span = Retry.Span?.ToTimeSpan() ?? TimeSpan.Zero },
            _ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(TypeCase)
        }, message);
    }
}

// The issue families (issue*.proto): each builds the logic issue with the text of the issue.
namespace Cyleno.DM.Requester.Interaction.Messages.Transport.Issue
{
    public sealed partial class Issue : Nested
    {
        /// <summary>
        /// Undefined and Report take their text from this Issue. The nested families read the same
        /// text again through message.Block.Issue.
        /// </summary>
        internal override N::Message Convert(Transport.Message message) => TypeCase switch
        {
            TypeOneofCase.Undefined => Answer.To(new Logic.Issue.Undefined(Message), message),
            TypeOneofCase.Break => Break.Convert(message),
            TypeOneofCase.MessageIssue => MessageIssue.Convert(message),
            TypeOneofCase.Target => Target.Convert(message),
            TypeOneofCase.Consistency => Consistency.Convert(message),
            TypeOneofCase.Report => Answer.To(new Logic.Issue.Report(Report.UsedTarget, Message), message),
            _ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(TypeCase)
        };
    }
}

namespace Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Break
{
    public sealed partial class Break : Nested
    {
        internal override N::Message Convert(Transport.Message message)
        {
            // Reads the text through the envelope, so this converter expects the issue to have
            // arrived as message.Block.Issue.
            var text = message.Block.Issue.Message;
            return Answer.To(TypeCase switch
            {
                TypeOneofCase.Cancellation => new Logic.Issue.Break.Cancellation(text),
                TypeOneofCase.Termination => new Logic.Issue.Break.Termination(text),
                TypeOneofCase.Abortion => new Logic.Issue.Break.Abortion(text),
                TypeOneofCase.UntrustedResponse => new Logic.Issue.Break.UntrustedResponse(text),
                _ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(TypeCase)
            }, message);
        }
    }
}

namespace Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Message
{
    public sealed partial class Message : Nested
    {
        /// <summary>
        /// Only Unsupported is built here. NotFound converts and reads the text on its own.
        /// </summary>
        internal override N::Message Convert(Transport.Message message) => TypeCase switch
        {
            TypeOneofCase.Unsupported => Answer.To(new Logic.Issue.Message.Unsupported(message.Block.Issue.Message), message),
            TypeOneofCase.NotFound => NotFound.Convert(message),
            _ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(TypeCase)
        };
    }
}

namespace Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Target
{
    public sealed partial class Target : Nested
    {
    }

    public sealed partial class Unsupported : Nested
    {
    }

    public sealed partial class Unavailable : Nested
    {
    }

    public sealed partial class Access : Nested
    {
        internal override N::Message Convert(Transport.Message message)
        {
            var text = message.Block.Issue.Message;
            // Unavailable goes to its own converter, and the other cases are wrapped here. The
            // port is narrowed with a ushort cast, which keeps the low 16 bits. LoadCertificate
            // throws on bytes that are not a certificate, which fails the whole conversion.
            return TypeCase switch
            {
                TypeOneofCase.Unavailable => Unavailable.Convert(message),
                TypeOneofCase.Denied => Answer.To(new Logic.Issue.Target.Denied(text), message),
                TypeOneofCase.UntrustedCertificate => Answer.To(new Logic.Issue.Target.UntrustedCertificate(text,
                    UntrustedCertificate.Hostname, (ushort)UntrustedCertificate.Port,
                    System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate(UntrustedCertificate.Certificate.ToByteArray()),
                    (System.Net.Security.SslPolicyErrors)UntrustedCertificate.Errors), message),
                TypeOneofCase.InvalidTransport => Answer.To(new Logic.Issue.Target.InvalidTransport(text), message),
                _ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(TypeCase)
            };
        }
    }

    public sealed partial class Failure : Nested
    {
        internal override N::Message Convert(Transport.Message message)
        {
            var text = message.Block.Issue.Message;
            // The wire code is cast straight to ManagementStatus, so an unknown number still
            // yields a Management issue.
            return Answer.To(TypeCase switch
            {
                TypeOneofCase.Management => new Logic.Issue.Target.Management(text, (System.Management.ManagementStatus)Management.ErrorCode),
                TypeOneofCase.Discontinuance => new Logic.Issue.Target.Discontinuance(text),
                _ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(TypeCase)
            }, message);
        }
    }
}

// Target.cs, Unavailable.cs and Unsupported.cs import this namespace; the access and failure
// families are declared with the other target issues, so it holds no type.
namespace Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Target.Components
{
}

namespace Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Consistency
{
    public sealed partial class Consistency : Nested
    {
        internal override N::Message Convert(Transport.Message message)
        {
            var text = message.Block.Issue.Message;
            // Both cases share the text read above. An unset case throws.
            return Answer.To(TypeCase switch
            {
                TypeOneofCase.RequestLoss => new Logic.Issue.Consistency.RequestLoss(text),
                TypeOneofCase.ResponseLoss => new Logic.Issue.Consistency.ResponseLoss(text),
                _ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(TypeCase)
            }, message);
        }
    }
}
