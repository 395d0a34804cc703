/*
 * Collects the object additions and deletions handed over from the caller before a merge. The
 * lists are hidden from COM, so COM callers fill them through the methods and read back only the
 * counts.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.InteropServices;

namespace CalbeVex
{
    public class BvObjectsChanges : IBvObjectsChanges
    {
        [ComVisible(false)]
        public IList<IBvObject> ObjectsToAdd { get; set; } = new List<IBvObject>();
        [ComVisible(false)]
        public IList<long> ObjectsToDelete { get; set; } = new List<long>();
        /// <summary>
        /// The byte arguments are cast straight to the enums with no range check, so an unknown
        /// byte is stored as an unnamed enum value.
        /// </summary>
        public void AddNewObject(long objectId, long parentId, string objectName, string moref, byte objectType, byte infrastructure)
        {
            ObjectsToAdd.Add(new BvObject() { Id = objectId, ParentId = parentId, ObjectName = objectName, MoRef = moref, ObjectType = (VIObjectType)objectType, Infrastructure = (BvInfrastructureType)infrastructure });
        }
        public void MarkObjectToDelete(long objId)
        {
            // Repeated ids are appended again, and each one is counted by GetObjectsToDeleteCount.
            ObjectsToDelete.Add(objId);
        }
        public int GetObjectsToAddCount()
        {
            return ObjectsToAdd.Count;
        }
        public int GetObjectsToDeleteCount()
        {
            return ObjectsToDelete.Count;
        }
    }
}
