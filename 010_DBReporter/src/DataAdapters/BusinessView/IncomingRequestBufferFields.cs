/*
 * Four name strings, each equal to its identifier; const values are compiled into callers, so
 * changing one needs dependent assemblies rebuilt.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class IncomingRequestBufferFields
    {
        public const string Object = "Object";
        public const string PolicyItemPartitionMember = "PolicyItemPartitionMember";
        public const string Partition = "Partition";
        public const string RequestStatus = "RequestStatus";

    }
}
