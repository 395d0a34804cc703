namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// The root object of a Hyper-V task container (TaskContainerHyperV.RootType, an int column); the
    /// values are those the reporter's tasks tables store (014 HyperVRootType).
    /// </summary>
    public enum ContainerHyperVRootType
    {
        SCVMMServer = 0,
        FailOverCluster = 1,
        Host = 2
    }
}
