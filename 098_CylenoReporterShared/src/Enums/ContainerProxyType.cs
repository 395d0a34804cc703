namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// The proxy of a vSphere task container (TaskContainerEvteTo.ProxyType, a tinyint column); the
    /// values are those of the connection's proxy setting (014 ProxyType).
    /// </summary>
    public enum ContainerProxyType : byte
    {
        NoProxy = 0,
        Auto = 1,
        Manual = 2
    }
}
