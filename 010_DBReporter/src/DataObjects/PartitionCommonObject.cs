/*
 * Concrete PartitionVIObject that passes the object ID, type and advanced type unchanged to the
 * base constructor and adds nothing else.
 */
using DataSets;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Common partition VI object.
    /// </summary>
    public class PartitionCommonObject : PartitionVIObject
    {
        public PartitionCommonObject(int objectId, VIObjectType objectType, VIObjectType advancedTypeID)
            : base(objectId, objectType, advancedTypeID)
        {
        }
    }
}
