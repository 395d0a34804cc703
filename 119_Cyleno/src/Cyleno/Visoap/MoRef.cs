/*
 * MoRef is the base identity for server objects: it holds a ManagedObjectReference (a type plus a
 * value string), an optional parent reference, and the base property paths that subclasses merge
 * into their own request lists. Equality and hashing use only the type and value strings, through
 * MoRefEqualityComparer. As a result, references built separately for the same server object
 * compare equal and can serve as dictionary keys.
 */
using System;
using System.Collections.Generic;

using _PerfHelperAPI;

using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
    public class MoRef: IMoRef
    {
        internal const string prop_name = "name";
        internal const string prop_parent = "parent";
        internal const string prop_customValue = "customValue";
        internal const string prop_configIssue = "configIssue";
        internal const string prop_permission = "permission";

        protected ManagedObjectReference m_VimObject;
        protected IMoRef m_Parent;

        /// <summary>
        /// Reads the parent as a bare reference and wraps it with the reference-only constructor,
        /// so the parent chain stops after one level; when the content has no parent, Parent stays
        /// null.
        /// </summary>
        internal MoRef(ObjectContentAccessor i_Content)
        {
            m_VimObject = i_Content.VimObject;

            ManagedObjectReference parent = i_Content.Find<ManagedObjectReference>(prop_parent);

            if (parent != null)
            {
                m_Parent = new MoRef(parent);
            }
        }

        internal MoRef( ManagedObjectReference vimObject )
        {
            m_VimObject = vimObject;
        }

        /// <summary>
        /// CreateVimMoRef builds a new ManagedObjectReference from the source's type and value, so
        /// this instance does not hold the source's own reference object.
        /// </summary>
        internal MoRef( IMoRef i_Src )
        {
            m_VimObject = MoRef.CreateVimMoRef( i_Src );
        }

        /// <summary>
        /// Paths that every object type requests; subclasses merge this list with their own.
        /// VIPropertyNames hands out this same array instance.
        /// </summary>
        protected static string[] UniquePropertyNames = new string[]{ prop_name, prop_parent, prop_customValue, prop_configIssue, prop_permission };

        /// <summary>
        /// The version is ignored; the base paths are the same for every version.
        /// </summary>
        public static string[] GetVIPropertyNames( CApiVersion version )
        {
            return VIPropertyNames;
        }

        public static string[] VIPropertyNames
        {
            get
            {
                return UniquePropertyNames;
            }
        }

        public static PropertySpec CreatePropertySpec( string type , string [] props )
        {
            return new PropertySpec {
                                        type = type ,
                                        all = false ,
                                        allSpecified = true ,
                                        pathSet = props
                                    };
        }

        public string MoRefType
        {
            get
            {
                return m_VimObject.type;
            }
        }

        public string MoRefValue
        {
            get
            {
                return m_VimObject.Value;
            }
        }

        public static ManagedObjectReference CreateVimMoRef( IMoRef i_MoRef )
        {
            return new ManagedObjectReference {
                                                 type = i_MoRef.MoRefType ,
                                                 Value = i_MoRef.MoRefValue
                                             };
        }

        public ManagedObjectReference VimObject
        {
            get
            {
                return m_VimObject;
            }
        }

        public IMoRef Parent
        {
            get
            {
                return m_Parent;
            }
        }

        /// <summary>
        /// A non-IMoRef argument becomes null through the as cast and compares unequal, since this
        /// instance is not null. Any IMoRef with the same type and value is equal, whatever its
        /// class.
        /// </summary>
        public override bool Equals( object i_Object )
        {
            MoRefEqualityComparer comparer = new MoRefEqualityComparer();
            return comparer.Equals( this , i_Object as IMoRef );
        }

        /// <summary>
        /// Hashes the concatenation of type and value, which stays consistent with Equals. Type
        /// "ab" with value "c" and type "a" with value "bc" share a hash, but Equals still tells
        /// them apart.
        /// </summary>
        public override int GetHashCode()
        {
            MoRefEqualityComparer comparer = new MoRefEqualityComparer();
            return comparer.GetHashCode( this );
        }

        /// <summary>
        /// Compares against a raw reference by type and value; null gives false.
        /// </summary>
        internal bool IsEqual( ManagedObjectReference i_VimObject )
        {
            if ( i_VimObject == null )
            {
                return false;
            }
            return i_VimObject.type == m_VimObject.type && i_VimObject.Value == m_VimObject.Value;
        }

        internal bool IsEqual( MoRef i_Entity )
        {
            if ( i_Entity == null )
            {
                return false;
            }
            return this.IsEqual( i_Entity.m_VimObject );
        }
    }

    public class MoRefEqualityComparer : IEqualityComparer< IMoRef >
    {
        public MoRefEqualityComparer()
        {
        }

        /// <summary>
        /// Static form of Equals below, with the same rules: two nulls are equal, and one null
        /// against a non-null is not.
        /// </summary>
        public static bool IsEqual( IMoRef i_X , IMoRef i_Y )
        {
            if ( null == i_X && null == i_Y )
            {
                return true;
            }

            if ( null == i_X || null == i_Y )
            {
                return false;
            }

            return i_X.MoRefType == i_Y.MoRefType && i_X.MoRefValue == i_Y.MoRefValue;
        }

        public bool Equals(IMoRef i_X, IMoRef i_Y)
        {
            if (i_X == null && i_Y == null)
            {
                return true;
            }

            if (i_X == null || i_Y == null)
            {
                return false;
            }

            return i_X.MoRefType == i_Y.MoRefType && i_X.MoRefValue == i_Y.MoRefValue;
        }

        /// <summary>
        /// Null hashes to 0; otherwise this uses the same concatenated-string hash that
        /// MoRef.GetHashCode relies on.
        /// </summary>
        public int GetHashCode(IMoRef i_Object)
        {
            if (i_Object == null)
            {
                return 0;
            }

            return (i_Object.MoRefType + i_Object.MoRefValue).GetHashCode();
        }
    }
}
