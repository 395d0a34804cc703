/*
 * Represents a distributed virtual portgroup. afterObjectUpdated reads its name, key, parent and
 * owning switch from the properties that CreatePropertySpec requests, decoding escape characters
 * in the name. The portgroup's own permissions are refreshed on each update and combined in Merge
 * with those of network folders above the parent; Users returns the merged list as an array.
 * Datacenter and IsUplink are not read from any update and have to be set by callers.
 */
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using Evteto.Calderex.Vim;
using PerfHelperImpl = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class DistributedVirtualPortgroup
        : ObjectWithContent
        , INetwork
        , IDistributedVirtualPortgroup
        , IParentPermisionsMerger
    {
        #region Public constants

        public const string type_name = "DistributedVirtualPortgroup";

        #endregion

        #region Internal constants

        internal const string prop_name = "name";
        internal const string prop_parent = "parent";
        internal const string prop_permission = "permission";
        internal const string prop_key = "key";
        internal const string prop_dvs = "config.distributedVirtualSwitch";

        #endregion

        #region IPermissionsOwner Members

        /// <summary>
        /// Null while no merged list exists; otherwise a copy of it.
        /// </summary>
        public IPermission[] Users
        {
            get
            {
                return m_MergedPermissions?.ToArray();
            } // end get
        } // end prop Users

        #endregion
        #region IPermissionsOwner impl

        /// <summary>
        /// Passes the merged list by reference, so the base class may create or extend it.
        /// </summary>
        public override void AppendLocalPermissions()
        {
            appendLocalPermissions( ref m_MergedPermissions );
        } // end method AppendLocalPermissions

        #endregion
        #region Public properties

        /// <summary>
        /// Gets network name
        /// </summary>
        public string Name { get { return m_Name; } }
        public string Key { get { return m_Key; } }
        /// <summary>
        /// Plain settable values that afterObjectUpdated never touches.
        /// </summary>
        public IMoRef? Datacenter { get; set; }
        public IMoRef? Dvs { get; private set; }
        public object? IsUplink { get; set; }
        #endregion

        #region Constructors

        internal DistributedVirtualPortgroup( ServiceImpl i_Service, ObjectContentAccessor i_Content )
            : base( i_Service, i_Content )
        {
        } // end ctor

        internal DistributedVirtualPortgroup( ServiceImpl i_Service, ObjectUpdate i_Update )
            : base( i_Service, i_Update )
        {
        } // end ctor

        #endregion
        /// <summary>
        /// The nested config.distributedVirtualSwitch path asks only for the switch reference under
        /// config, not the whole config object.
        /// </summary>
        public static PropertySpec CreatePropertySpec()
        {
            PropertySpec cPropSpec = new PropertySpec();
            cPropSpec.type = type_name;
            cPropSpec.all = false;
            cPropSpec.allSpecified = true;
            cPropSpec.pathSet = new[] { prop_name, prop_parent, prop_key, prop_dvs, prop_permission };
            return cPropSpec;
        } // end method CreatePropertySpec()

        #region Override ObjectContent members

        protected override void afterObjectUpdated( bool i_InitialUpdate )
        {
            // FindProperty writes straight into m_Name; decoding is skipped when the name is null
            // or empty, which is kept as it stands.
            if( FindProperty( prop_name, ref m_Name, i_InitialUpdate ) && !string.IsNullOrEmpty( m_Name ) )
            {
                m_Name = decodeEscapeCharacters( m_Name );
            } // end if

            updatePermissions( prop_permission, ref m_NetPermissions, i_InitialUpdate );

            ManagedObjectReference p_ParentRef = null;
            // The return value is ignored; only a non-null reference replaces m_Parent, so a
            // missing parent keeps the earlier one.
            FindProperty( prop_parent, ref p_ParentRef, i_InitialUpdate );
            if( p_ParentRef != null )
            {
                m_Parent = new PerfHelperImpl.MoRef( p_ParentRef );
            } // end if

            ManagedObjectReference p_DvsRef = null;
            if( FindProperty( prop_dvs, ref p_DvsRef, i_InitialUpdate ) &&
                p_DvsRef != null )
            {
                Dvs = new PerfHelperImpl.MoRef( p_DvsRef );
            } // end if

            // The key is written directly into m_Key, with no decoding.
            FindProperty( prop_key, ref m_Key, i_InitialUpdate );
        } // end method afterObjectUpdated

        #endregion

        #region IParentPermisionsMerger

        /// <summary>
        /// Only folders flagged as network folders contribute inherited permissions; if m_Parent is
        /// still null, the helper receives null.
        /// </summary>
        void IParentPermisionsMerger.Merge( EntityManager i_EntityManager )
        {
            m_MergedPermissions = mergePermissionsFromParentFolders(
                i_EntityManager,
                m_Parent,
                m_NetPermissions,
                fldr => fldr.IsNetworkFolder );
        } // end method Merge

        #endregion

        #region Private variables

        private PerfHelperImpl.MoRef? m_Parent;
        private List<IPermission>? m_NetPermissions;
        private List<IPermission>? m_MergedPermissions;

        private string m_Name = string.Empty;
        private string m_Key = string.Empty;

        #endregion
    } // end class DistributedVirtualPortgroup
} // end namespace
