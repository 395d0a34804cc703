namespace Utilities
{
    /// <summary>
    /// The values are given explicitly, so the numbers stay stable if they are stored.
    /// </summary>
    public enum BackupRootType : byte
    {
        EnterpriseManager = 0,
        BackupServer = 1,
        Vbm = 2,
        /// <summary>
        /// The backup servers for the two hypervisors, which the retriever (106) names and no member
        /// above is: their stored numbers are unknown, so they take the next free ones.
        /// </summary>
        Calderex = 3,
        Hyperv = 4,
    }

    public enum HyperVRootType : byte
    {
        SCVMMServer = 0,
        FailOverCluster = 1,
        Host = 2,
        /// <summary>
        /// StandaloneHost, which the retrievers (106, 107) name, has no member above; its stored
        /// number is unknown and it takes the next free one.
        /// </summary>
        StandaloneHost = 3,
    }
}
