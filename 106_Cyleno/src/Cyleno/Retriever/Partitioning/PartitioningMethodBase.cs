/*
 * Groups tag assignments by the managed object reference they belong to. Each object's assignments
 * sit in an AssignmentCache, which ignores a second assignment with the same object key and tag
 * ID, compared ignoring case. AssignmentCacheByObjects keys its dictionary with MoRefComparer, so
 * references that differ only in letter case share one cache. Adding creates an object's cache on
 * first use and then hands the assignment to it. Reads return one object's assignments or all of
 * them, and the whole dictionary can be written to a JSON string and later replaced from one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Evteto.Calderex.Vim;
using System.Text.Json;
using VISoap.PSHelper;

namespace Cyleno.Retriever.Partitioning
{
    public class AssignmentCache
    {
        public ManagedObjectReference ObjectRef { get; set; }
        /// <summary>
        /// The setter builds a new list from the incoming sequence, so AddVmwTagAssignment never
        /// adds to the caller's collection.
        /// </summary>
        public IEnumerable<VmwTagAssignment> Assignments
        {
            get
            {
                return m_Assignments;
            }
            set
            {
                m_Assignments = new List<VmwTagAssignment>( value );
            }
        }

        private List<VmwTagAssignment> m_Assignments = new List<VmwTagAssignment>();

        /// <summary>
        /// Two assignments match when ObjectKey followed by TagID is equal ignoring case, e.g.
        /// "vm-5" + "tag-9" matches "VM-5" + "TAG-9".
        /// </summary>
        private class AssignmentComparer : IEqualityComparer<VmwTagAssignment>
        {
            public bool Equals( VmwTagAssignment x , VmwTagAssignment y )
            {
                string keyX = x.ObjectKey + x.TagID;
                string keyY = y.ObjectKey + y.TagID;
                return string.Equals( keyX , keyY , StringComparison.InvariantCultureIgnoreCase );
            }

            public int GetHashCode( VmwTagAssignment obj )
            {
                return ( obj.ObjectKey + obj.TagID ).GetHashCode();
            }
        }
        private AssignmentComparer m_Comparer = new AssignmentComparer();
        public AssignmentCache()
        {
            // we use empty constructor for json serialization
        }

        /// <summary>
        /// A reference is required here, because the cache is filed under ObjectRef.
        /// </summary>
        public AssignmentCache( ManagedObjectReference objRef )
        {
            if ( objRef == null )
            {
                throw new ArgumentNullException( nameof( objRef ) );
            }

            ObjectRef = objRef;
        }

        /// <summary>
        /// Each add scans the whole list, and a duplicate is dropped while the first copy stays.
        /// </summary>
        public void AddVmwTagAssignment( VmwTagAssignment tagAssignment )
        {
            if ( !m_Assignments.Contains( tagAssignment , m_Comparer ) )
            {
                m_Assignments.Add( tagAssignment );
            }
        }
    }

    public class AssignmentCacheByObjects
    {
        /// <summary>
        /// Both type and Value are compared ignoring case, and the hash lowercases "type_value", so
        /// type "VirtualMachine" with value "vm-12" lands on the same key as "virtualmachine" with
        /// "VM-12".
        /// </summary>
        public class MoRefComparer : IEqualityComparer<ManagedObjectReference>
        {
            public bool Equals( ManagedObjectReference x , ManagedObjectReference y )
            {
                bool typeEqualityFlag = string.Equals( x.type , y.type , StringComparison.InvariantCultureIgnoreCase );
                bool valueEqualityFlag = string.Equals( x.Value , y.Value , StringComparison.InvariantCultureIgnoreCase );
                return typeEqualityFlag && valueEqualityFlag;
            }

            public int GetHashCode( ManagedObjectReference obj )
            {
                return ( obj.type + '_' + obj.Value ).ToLowerInvariant().GetHashCode();
            }
        }

        /// <summary>
        /// TryGetValue leaves resultCache null on a miss, so the first assignment for an object
        /// creates and stores its cache before the duplicate check runs.
        /// </summary>
        public void AddVmwTagAssignment( VmwTagAssignment tagAssignment )
        {
            m_CacheDic.TryGetValue( tagAssignment.MoRef , out AssignmentCache resultCache );
            if ( resultCache == null )
            {
                resultCache = new AssignmentCache( tagAssignment.MoRef );
                m_CacheDic.Add( tagAssignment.MoRef , resultCache );
            }
            resultCache.AddVmwTagAssignment( tagAssignment );
        }

        /// <summary>
        /// A reference with no cache yields an empty array rather than null, so callers can
        /// enumerate the result directly.
        /// </summary>
        public IEnumerable<VmwTagAssignment> GetVmwTagAssignments( ManagedObjectReference objMoRef )
        {
            m_CacheDic.TryGetValue( objMoRef , out AssignmentCache resultList );
            if ( resultList != null )
            {
                return resultList.Assignments;
            }
            return new VmwTagAssignment[] { };
        }

        /// <summary>
        /// Flattens every object's assignments into one new list, in the dictionary's enumeration
        /// order.
        /// </summary>
        public IEnumerable<VmwTagAssignment> GetVmwTagAssignments()
        {
            var resultList = new List<VmwTagAssignment>();
            foreach ( var value in m_CacheDic.Values )
            {
                resultList.AddRange( value.Assignments );
            }
            return resultList;
        }

        private Dictionary<ManagedObjectReference, AssignmentCache> m_CacheDic = new Dictionary<ManagedObjectReference, AssignmentCache>( new MoRefComparer() );

        public void Clear()
        {
            m_CacheDic.Clear();
        }

        public string GetJsonString()
        {
            var options = TagsManager.GetJsonSerializerOptions();
            return JsonSerializer.Serialize( m_CacheDic , options );
        }

        /// <summary>
        /// A null or empty string leaves the current contents in place. Otherwise the whole
        /// dictionary is replaced by the deserialized one, and anything added before is discarded.
        /// </summary>
        public void SetJsonString( string jsonString )
        {
            if ( string.IsNullOrEmpty( jsonString ) )
            {
                return;
            }

            var options = TagsManager.GetJsonSerializerOptions();
            m_CacheDic = JsonSerializer.Deserialize<Dictionary<ManagedObjectReference , AssignmentCache>>(
                            jsonString , options );
        }
    }
}
