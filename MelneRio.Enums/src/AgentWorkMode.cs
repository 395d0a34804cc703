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
    }
}
