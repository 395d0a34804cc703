namespace MelneRio.Enums
{
    /// <summary>
    /// Kind of a Windows service; the numbers are those of its gRPC contract (MelneRio.Proto.HvServiceType).
    /// </summary>
    public enum HvServiceType
    {
        KernelDriver = 1,
        FileSystemDriver = 2,
        Adapter = 3,
        RecognizerDriver = 4,
        OwnProcess = 5,
        ShareProcess = 6,
        InteractiveProcess = 7,
    }
}
