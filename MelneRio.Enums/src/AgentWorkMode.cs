namespace MelneRio.Enums
{
    /// <summary>
    /// Work mode the agent host gives an agent; the numbers are those of its gRPC contract
    /// (MelneRio.Proto.AgentWorkMode). Plain is the name the registration response uses for Normal.
    /// </summary>
    public enum AgentWorkMode
    {
        Unknown = 0,
        Normal = 1,
        Plain = Normal,
        OnHold = 2,
        // The agent runs as a component of another product's installation; the LogAnalyzer satellite (034) stops its
        // jobs in this mode. Not a value of the gRPC contract.
        Mydomain_OneComponent = 3,
        // The agent runs dedicated to another product; the shell's runtime service controller (044) leaves the
        // runtime service satellite alone in this mode. Its stored number is not known: the next free one.
        Dedicated = 4,
    }
}
