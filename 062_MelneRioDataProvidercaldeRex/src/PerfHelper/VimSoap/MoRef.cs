using System;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap
{
    using VimSoap = Evteto.Calderex.Vim;

    /// <summary>
    /// Wraps a caldeRex managed-object reference and compares by type and value, so two wrappers for
    /// the same object are equal.
    /// </summary>
    public class MoRef : IMoRef
    {
        protected VimSoap.ManagedObjectReference m_VimObject;

        /// <summary>
        /// Keeps the given reference itself rather than a copy, so the Type and Value setters
        /// change that same object.
        /// </summary>
        internal MoRef(VimSoap.ManagedObjectReference i_VimEntity)
        {
            m_VimObject = i_VimEntity;
        }

        /// <summary>
        /// Copies type and value into a new caldeRex reference, so later changes to the source do
        /// not reach this wrapper.
        /// </summary>
        internal MoRef(IMoRef i_Src)
        {
            m_VimObject = CreateVimMoRef(i_Src);
        }

        public MoRef(string i_Type, string i_Value)
        {
            m_VimObject = new VimSoap.ManagedObjectReference()
            {
                type = i_Type,
                Value = i_Value
            };
        }

        #region IMoRef

        public string Type { get { return m_VimObject.type; } set { m_VimObject.type = value; } }
        public string Value { get { return m_VimObject.Value; } set { m_VimObject.Value = value; } }

        #endregion

        public static VimSoap.ManagedObjectReference CreateVimMoRef(IMoRef i_MoRef)
        {
            return new VimSoap.ManagedObjectReference()
            {
                type = i_MoRef.Type,
                Value = i_MoRef.Value
            };
        }

        public static VimSoap.ManagedObjectReference CreateVimVmMoref(string i_VmMoRef)
        {
            return new VimSoap.ManagedObjectReference()
            {
                Value = i_VmMoRef,
                type = "VirtualMachine"
            };
        }

        public static VimSoap.ManagedObjectReference CreateVimSnapshotMoref(string i_SnapshotMoRef)
        {
            return new VimSoap.ManagedObjectReference()
            {
                Value = i_SnapshotMoRef,
                type = "VirtualMachineSnapshot"
            };
        }

        public static VimSoap.ManagedObjectReference CreateVimNetworkMoref(string morefValue)
        {
            return new VimSoap.ManagedObjectReference()
            {
                Value = morefValue,
                type = "Network"
            };
        }

        public static IMoRef CreateMoRef(VimSoap.ManagedObjectReference i_Source)
        {
            // Returns the API's own MoRef type, not this wrapper, so the result carries no caldeRex
            // reference.
            IMoRef moRef = new Api.MoRef();
            moRef.Type = i_Source.type;
            moRef.Value = i_Source.Value;
            return moRef;
        }

        public VimSoap.ManagedObjectReference VimObject
        {
            get { return m_VimObject; }
        }

        #region Object
        /// <summary>
        /// Equality and hash both go through MoRefEqualityComparer so they stay consistent when
        /// used as dictionary keys.
        /// </summary>
        public override bool Equals(object i_Object)
        {
            return MoRefEqualityComparer.Instance.Equals(this, i_Object as IMoRef);
        }

        public override int GetHashCode()
        {
            return MoRefEqualityComparer.Instance.GetHashCode(this);
        }
        #endregion

        internal bool IsEqual(VimSoap.ManagedObjectReference i_VimObject)
        {
            // Casting to object forces a reference null check and skips any overloaded == on the
            // caldeRex type.
            if ((object)i_VimObject == null)
            {
                return false;
            }

            // Type and value are compared with ordinal, case-sensitive string equality.
            return i_VimObject.type == m_VimObject.type
                && i_VimObject.Value == m_VimObject.Value;
        }

        internal bool IsEqual(MoRef i_Entity)
        {
            if (i_Entity == null)
            {
                return false;
            }

            return IsEqual(i_Entity.m_VimObject);
        }
    }
}
