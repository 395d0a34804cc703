namespace Cyleno.Reporter.Entities.Bv
{
    /// <summary>
    /// Category codes used as stored values. The first four take implicit values 0 to 3, and the
    /// rest are fixed explicitly.
    /// </summary>
    public enum BvCategoryObjectType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Object of <see cref="Datastore"/> type.
        /// </summary>
        Datastore,

        /// <summary>
        /// Object of <see cref="Host"/> type.
        /// </summary>
        Host,

        /// <summary>
        /// Object of <see cref="VirtualMachine"/> type.
        /// </summary>
        VirtualMachine,

        /// <summary>
        /// Object of <see cref="Network"/> type.
        /// </summary>
        Network = 9,

        /// <summary>
        /// Object of <see cref="Cluster"/> type.
        /// </summary>
        Cluster = 15,

        /// <summary>
        /// Object of DistributedVirtualPortGroup type.
        /// </summary>
        DistributedVirtualPortGroup = 62,

        /// <summary>
        /// Object of <see cref="DatastoreCluster"/> type.
        /// </summary>
        DatastoreCluster = 92,

        /// <summary>
        /// Object of <see cref="Computer"/> type.
        /// </summary>
        Computer = 145,

        /// <summary>
        /// Object of <see cref="EnterpriseApplication"/> type.
        /// </summary>
        EnterpriseApplication = 167
    }
}
