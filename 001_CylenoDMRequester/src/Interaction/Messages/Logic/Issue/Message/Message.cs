using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Message;

/// <summary>
/// Issues about the request message: what it asks for is not supported or not found.
/// </summary>
public abstract class Message(string message) : Issue(message)
{
    /// <summary>
    /// Puts the case into the MessageIssue field of the Issue oneof. Every issue in this family
    /// passes through here.
    /// </summary>
    protected Interaction.Message Question(Transport.Issue.Message.Message issue) =>
        Question(new Transport.Issue.Issue { MessageIssue = issue });
}

public class Unsupported(string message = null) : Message(message)
{
    public override Interaction.Message Convert() =>
        Question(new Transport.Issue.Message.Message { Unsupported = new Transport.Issue.Message.Unsupported() });
}

public abstract class NotFound(string message) : Message(message)
{
    /// <summary>
    /// Overloads Question by parameter type. A NotFound case goes through this level, then the
    /// Message level, then the Issue level, three oneofs deep.
    /// </summary>
    protected Interaction.Message Question(Transport.Issue.Message.NotFound notFound) =>
        Question(new Transport.Issue.Message.Message { NotFound = notFound });

    /// <summary>
    /// The class of the request is not served by the target.
    /// </summary>
    public class Class(string message = null) : NotFound(message)
    {
        /// <summary>
        /// Types.Class is how protobuf's C# code names a message declared inside NotFound. It is
        /// not the logic class of the same name.
        /// </summary>
        public override Interaction.Message Convert() =>
            Question(new Transport.Issue.Message.NotFound { Class = new Transport.Issue.Message.NotFound.Types.Class() });
    }

    public class Instance(string message = null) : NotFound(message)
    {
        public override Interaction.Message Convert() =>
            Question(new Transport.Issue.Message.NotFound { Instance = new Transport.Issue.Message.NotFound.Types.Instance() });
    }

    public class Method(string message = null) : NotFound(message)
    {
        public override Interaction.Message Convert() =>
            Question(new Transport.Issue.Message.NotFound { Method = new Transport.Issue.Message.NotFound.Types.Method() });
    }
}
