/*
 * Datacenter holds the name, parent, datastore list and permissions of one datacenter managed
 * object. CreatePropertySpec asks for exactly these four properties. The afterObjectUpdated
 * override copies whatever values the received content carries into the fields, and the read-only
 * properties hand them out. The same constants serve both the request and the lookups, so a
 * renamed path changes both sides at once.
 */
using System.Collections.Generic;
using Evteto.Calderex.Vim;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;

namespace MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap
{
    public class Datacenter : ObjectWithContent, IDatacenter
    {
        internal const string type_name = "Datacenter";
        internal const string prop_name = "name";
        internal const string prop_parent = "parent";
        internal const string prop_datastores = "datastore";
        internal const string prop_permission = "permission";

        protected string m_Name;
        protected ManagedObjectReference[] m_Datastores;
        protected IMoRef m_Parent;

        /// <summary>
        /// Stays null until updatePermissions or appendLocalPermissions fills it, so Users can
        /// return null rather than an empty array.
        /// </summary>
        List<IPermission> m_Permissions = null;

        internal Datacenter( ServiceImpl i_Service, ObjectContentAccessor i_Content ) : base(i_Service, i_Content)
        {
        }

        internal Datacenter( ServiceImpl i_Service, ObjectUpdate i_Update ) : base(i_Service, i_Update)
        {
        }

        /////////////////////////////////////////////////////////////////////// Properties

        #region ManagedEntityInterface

        public string Name
        {
            get { return m_Name; }
        }

        internal ManagedObjectReference[] Datastores
        {
            get { return m_Datastores; }
        }

        public IMoRef Parent
        {
            get { return m_Parent; }
        }

        #endregion

        /////////////////////////////////////////////////////////////////////// ObjectWithPermissions implementation
        public IPermission[] Users
        {
            // ToArray returns a new array each call, so callers cannot change the stored list
            // through it.
            get { return m_Permissions?.ToArray(); }
        }

        public override void AppendLocalPermissions()
        {
            appendLocalPermissions(ref m_Permissions);
        }

        /////////////////////////////////////////////////////////////////////// ObjectUpdater implementation

        protected override void afterObjectUpdated( bool i_InitialUpdate )
        {
            // Unescaping runs only when the name was found and is non-empty, so a missing name
            // leaves m_Name as it was.
            if (FindProperty(prop_name, ref m_Name, i_InitialUpdate) && !string.IsNullOrEmpty(m_Name))
            {
                m_Name = decodeEscapeCharacters(m_Name);
            }

            updatePermissions(prop_permission, ref m_Permissions, i_InitialUpdate);

            ManagedObjectReference parentMoref = null;
            // The parent is replaced only when the property was found and is non-null; otherwise
            // the earlier parent stays.
            if (FindProperty(prop_parent, ref parentMoref, i_InitialUpdate) && parentMoref != null)
            {
                m_Parent = new MoRef(parentMoref);
            }

            FindProperty(prop_datastores, ref m_Datastores, i_InitialUpdate);
            // Callers of Datastores can always iterate, since an absent property yields an empty
            // array rather than null.
            if (m_Datastores == null)
            {
                m_Datastores = new ManagedObjectReference[0];
            }
        }

        public static PropertySpec CreatePropertySpec()
        {
            var spec = new PropertySpec();
            spec.type = type_name;
            // Setting allSpecified makes the serializer actually send all=false, so only the
            // pathSet properties are fetched.
            spec.all = false;
            spec.allSpecified = true;
            spec.pathSet = new string[] { prop_name, prop_parent, prop_datastores, prop_permission };
            return spec;
        }
    }
}
