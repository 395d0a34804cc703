namespace MelneRio.Enums
{
    /// <summary>
    /// Health state of a host's hardware sensor or triggered sensor group; the numbers are those of its gRPC contract
    /// (MelneRio.Proto.VwSensorState: Unknown, Green, Yellow, Red; its Empty is 4). The vSphere provider names the
    /// same states with a Vw prefix as well, and has VwOther for a state text it does not know.
    /// </summary>
    public enum VwSensorState
    {
        Unknown = 0,
        Green = 1,
        Yellow = 2,
        Red = 3,
        VwOther = 5,

        VwUnknown = Unknown,
        VwGreen = Green,
        VwYellow = Yellow,
        VwRed = Red,
    }
}
