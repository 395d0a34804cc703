/*
 * Represents a distributed virtual switch. afterObjectUpdated reads its escape-decoded name, its
 * parent reference and its own permissions from the three properties that CreatePropertySpec
 * requests. Merge combines those permissions with ones from folders flagged as switch folders
 * above the parent, and Users returns the merged list as an array. Datacenter is only ever set
 * from outside.
 */
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using Evteto.Calderex.Vim;
using PerfHelperImpl = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class DistributedVirtualSwitch
        : ObjectWithContent
        , IDistributedVirtualSwitch
        , IParentPermisionsMerger
    {
        #region Public constants
        /// <summary>
        /// The type name sent in the property request; it differs from the class name.
        /// </summary>
        public const string type_name = "EvtetoDistributedVirtualSwitch";
        #endregion

        #region Internal constants

        internal const string prop_name = "name";
        internal const string prop_parent = "parent";
        internal const string prop_permission = "permission";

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
        public IMoRef? Datacenter { get; set; }
        #endregion

        #region Constructors

        internal DistributedVirtualSwitch( ServiceImpl i_Service, ObjectContentAccessor i_Content )
            : base( i_Service, i_Content )
        {
        } // end ctor

        internal DistributedVirtualSwitch( ServiceImpl i_Service, ObjectUpdate i_Update )
            : base( i_Service, i_Update )
        {
        } // end ctor

        #endregion
        public static PropertySpec CreatePropertySpec()
        {
            PropertySpec cPropSpec = new PropertySpec();
            cPropSpec.type = type_name;
            cPropSpec.all = false;
            cPropSpec.allSpecified = true;
            // Must list every property that afterObjectUpdated looks up.
            cPropSpec.pathSet = new[] { prop_name, prop_parent, prop_permission };
            return cPropSpec;
        } // end method CreatePropertySpec()

        #region Override ObjectContent members

        protected override void afterObjectUpdated( bool i_InitialUpdate )
        {
            // Only a non-empty name is decoded; a null or empty name is kept as FindProperty left
            // it.
            if( FindProperty( prop_name, ref m_Name, i_InitialUpdate ) && !string.IsNullOrEmpty( m_Name ) )
            {
                m_Name = decodeEscapeCharacters( m_Name );
            } // end if

            updatePermissions( prop_permission, ref m_DvsPermissions, i_InitialUpdate );

            ManagedObjectReference p_ParentRef = null;
            // The return value is ignored and a null reference is skipped, so the previous parent
            // stays.
            FindProperty( prop_parent, ref p_ParentRef, i_InitialUpdate );
            if( p_ParentRef != null )
            {
                m_Parent = new PerfHelperImpl.MoRef( p_ParentRef );
            } // end if
        } // end method afterObjectUpdated

        #endregion

        #region IParentPermisionsMerger

        /// <summary>
        /// The IsDvsFolder filter limits inherited permissions to switch folders, whereas the
        /// portgroup uses network folders.
        /// </summary>
        void IParentPermisionsMerger.Merge( EntityManager i_EntityManager )
        {
            m_MergedPermissions = mergePermissionsFromParentFolders(
                i_EntityManager,
                m_Parent,
                m_DvsPermissions,
                fldr => fldr.IsDvsFolder );
        } // end method Merge

        #endregion

        #region Private variables

        private PerfHelperImpl.MoRef? m_Parent;
        private List<IPermission>? m_DvsPermissions;
        private List<IPermission>? m_MergedPermissions;

        private string m_Name = string.Empty;

        #endregion
    } // end class DistributedVirtualSwitch
} // end namespace
