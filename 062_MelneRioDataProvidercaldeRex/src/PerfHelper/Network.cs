/*
 * Holds a network's name, parent and permission properties taken from property-collector data, and
 * combines its own permissions with propagating ones from enclosing network folders. Merge must
 * run before AppendLocalPermissions, because Merge replaces the merged list and would drop any
 * local entries added earlier.
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    using System.Collections.Generic;

    using Api;
    using Api.EntityInterfaces.EvteTo;
    using VimSoap;
    using Evteto.Calderex.Vim;

    /// <summary>
    /// This class maps low-level object type and properties
    /// </summary>
    public class Network : ObjectWithContent, INetwork, IParentPermisionsMerger
    {
        public const string type_name = @"Network";

        internal const string prop_name       = @"name";
        internal const string prop_parent     = @"parent";
        internal const string prop_permission = @"permission";

        private          VimSoap.MoRef            m_Parent;
        private          List<IPermission> m_NetPermissions;
        private          List<IPermission> m_MergedPermissions;

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public IMoRef Datacenter { get; set; }

        private string            m_Name = string.Empty;

        internal Network(ServiceImpl i_Service, ObjectContentAccessor i_Content) : base(i_Service, i_Content)
        {
        }

        internal Network(ServiceImpl i_Service, ObjectUpdate i_Update) : base(i_Service, i_Update)
        {
        }

        /// <summary>
        /// Builds a request for exactly the three properties that afterObjectUpdated reads.
        /// </summary>
        public static PropertySpec CreatePropertySpec()
        {
            PropertySpec propSpec = new PropertySpec();
            propSpec.type = type_name;
            propSpec.all = false;
            propSpec.allSpecified = true;
            propSpec.pathSet  = new string[] {
                prop_name,
                prop_parent,
                prop_permission
            };
            return propSpec;
        }

        /// <summary>
        /// Runs after every content load or update to copy the stored values into fields.
        /// </summary>
        protected override void afterObjectUpdated(bool i_InitialUpdate)
        {
            // An initial update without a name sets m_Name to null, not to an empty string. Escape
            // decoding runs only when a non-empty name was found.
            if (FindProperty(prop_name, ref m_Name, i_InitialUpdate) && !string.IsNullOrEmpty(m_Name))
            {
                m_Name = decodeEscapeCharacters(m_Name);
            }

			updatePermissions(prop_permission, ref m_NetPermissions, i_InitialUpdate);

            ManagedObjectReference parent = null;
            FindProperty(prop_parent, ref parent, i_InitialUpdate);
            // m_Parent is replaced only when a parent arrives, so an update that clears the parent
            // leaves the old value in place.
            if (parent != null)
            {
                m_Parent = new VimSoap.MoRef(parent);
            }
        }

        void IParentPermisionsMerger.Merge(EntityManager i_EntityManager)
        {
			// Walks up only while the parents are network folders. The result is null when neither
			// the network nor those folders hold permissions.
			m_MergedPermissions = mergePermissionsFromParentFolders(
                i_EntityManager, m_Parent, 
                m_NetPermissions, 
                fldr => fldr.IsNetworkFolder);
        }

        public IPermission[] Users
        {
            get
            {
                // Returns a copy, or null before Merge has run or when there are no permissions.
                return m_MergedPermissions?.ToArray();
            }
        }

        public override void AppendLocalPermissions()
        {
            appendLocalPermissions(ref m_MergedPermissions);
        }
    }
}
