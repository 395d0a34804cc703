/*
 * Represents an inventory folder built from property-collector content or updates.
 * CreatePropertySpec names the four properties to fetch: name, parent, childType and permission.
 * afterObjectUpdated reads them back when the base supplies data and sets the folder-kind flags,
 * decoded name, permission list and parent reference.
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    using System.Collections.Generic;

    using MelneRio.DataProvider.Api;
    using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
    using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
    using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;

    using Evteto.Calderex.Vim;

    public class VimFolder : ObjectWithContent, IFolder
    {
        #region Constants

        internal const string type_name = "Folder";

        internal const string prop_name = "name";

        internal const string prop_parent = "parent";

        internal const string prop_childType = "childType";

        internal const string prop_permission = "permission";

        #endregion

        #region Fields

        protected string m_Name;

        protected IMoRef m_Parent;

        protected bool m_IsDatastoreFolder;

        protected bool m_IsVmFolder;

        /// <summary>
        /// Null until permissions are read or appended. Users then returns a new array copy, and
        /// returns null while the list is still null.
        /// </summary>
        private List<IPermission> m_Permissions;

        #endregion

        internal VimFolder(ServiceImpl i_Service, ObjectContentAccessor i_Content)
            : base(i_Service, i_Content)
        {
        }

        internal VimFolder(ServiceImpl i_Service, ObjectUpdate i_Update)
            : base(i_Service, i_Update)
        {
        }
        #region Properties

        public IPermission[] Users => this.m_Permissions?.ToArray();

        #endregion

        public void ClearPermissions()
        {
            this.m_Permissions?.Clear();
        }
        #region Methods

        public override void AppendLocalPermissions()
        {
            // Passed by ref so the base can replace the list instance.
            base.appendLocalPermissions(ref this.m_Permissions);
        }
        protected override void afterObjectUpdated(bool i_InitialUpdate)
        {
            // Check what is this folder responsible for
            string[] names = null;
            // childType lists what the folder may contain. Each known kind sets its flag and
            // unknown kinds are ignored. Flags are only ever set to true and are never cleared by
            // a later update.
            if (this.FindProperty(prop_childType, ref names, i_InitialUpdate))
            {
                if (names != null)
                {
                    foreach (var item in names)
                    {
                        switch (item)
                        {
                            case "Datastore":
                                this.m_IsDatastoreFolder = true;
                                break;
                            case "VirtualMachine":
                                this.m_IsVmFolder = true;
                                break;
                            case "DistributedVirtualSwitch":
                                this.IsDvsFolder = true;
                                break;
                            case "Network":
                                this.IsNetworkFolder = true;
                                break;
                        }
                    }
                }
            }
            // The name is decoded only when it is found and non-empty.
            if (this.FindProperty(prop_name, ref this.m_Name, i_InitialUpdate) &&
                !string.IsNullOrEmpty(this.m_Name))
            {
                this.m_Name = decodeEscapeCharacters(this.m_Name);
            }
            this.updatePermissions(prop_permission, ref this.m_Permissions, i_InitialUpdate);

            ManagedObjectReference mor = null;
            this.FindProperty<ManagedObjectReference>(prop_parent, ref mor, i_InitialUpdate);
            // A null parent reference leaves any earlier parent in place.
            if (mor != null)
            {
                this.m_Parent = new MoRef(mor);
            }
        }
        #endregion
        public static PropertySpec CreatePropertySpec()
        {
            var pathes = new[] { prop_name, prop_parent, prop_childType, prop_permission };
            // all=false with this path list limits retrieval to these four properties.
            var propSpec = new PropertySpec { type = VimFolder.type_name, all = false, allSpecified = true, pathSet = pathes };
            return propSpec;
        }
        #region Public Properties

        public string Name => this.m_Name;

        public IMoRef Parent => this.m_Parent;

        public bool IsDatastoreFolder => this.m_IsDatastoreFolder;

        public bool IsVmFolder => this.m_IsVmFolder;

        public bool IsDvsFolder { get; private set; }

        public bool IsNetworkFolder { get; private set; }

        #endregion
    }
}
