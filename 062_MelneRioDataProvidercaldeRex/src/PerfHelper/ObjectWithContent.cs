/*
 * Serves as the base for entity wrappers that keep an object's properties in a name-to-value map,
 * filled either from a full content listing or from an incremental change set. After each fill it
 * calls afterObjectUpdated so the subclass can copy values into typed fields through FindProperty.
 * It also builds permission lists from three sources: the object's own permission property,
 * propagating permissions of parent folders, and locally added permissions. Only the first entry
 * per user name is kept.
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
	using System;
	using System.Collections.Generic;

	using Api;
	using VimSoap;
	using Evteto.Calderex.Vim;

	public abstract class ObjectWithContent : VimSoap.MoRef
    {
        protected readonly ServiceImpl  m_Service;
		private readonly   ObjectContentAccessor          m_Content;

        protected abstract void afterObjectUpdated(bool i_InitialUpdate);

        /// <summary>
        /// Keys are property names. A removed property stays as a key with a null value.
        /// </summary>
        private readonly Dictionary<string, Object> m_Values = new Dictionary<string, Object>();

        internal ObjectWithContent(ServiceImpl i_Service, ObjectContentAccessor i_Content) : base(i_Content.VimObject)
        {
            m_Service = i_Service;
            m_Content = i_Content;

            foreach (DynamicProperty content in i_Content)
            {
                m_Values[content.name] = content.val;
            }

            // This call happens inside the base constructor, so subclass constructor bodies have
            // not run yet, although subclass field initializers have.
            afterObjectUpdated(true);
        }

        internal ObjectWithContent(ServiceImpl i_Service, ObjectUpdate i_Update) : base(i_Update.obj)
        {
            m_Service = i_Service;
            // Only the update path is used here, so m_Content stays null for objects built this
            // way.
            UpdateProperties(i_Update);
        }

		protected void updatePermissions(string i_PropName, ref List<IPermission> io_Permissions, bool i_InitialUpdate)
		{
			Evteto.Calderex.Vim.Permission[] perms = null;
			// An absent property leaves io_Permissions unchanged, even on an initial update,
			// because the default reaches only the local array.
			if (!FindProperty(i_PropName, ref perms, i_InitialUpdate))
			{
				return;
			}

			// A present but empty or null list clears the permissions to null.
			if ((perms == null) || (perms.Length == 0))
			{
				io_Permissions = null;
				return;
			}

			io_Permissions = new List<IPermission>(perms.Length);
			foreach (Evteto.Calderex.Vim.Permission perm in perms)
			{
				// Access is granted unless the role is the service's no-access role.
				io_Permissions.Add(new Api.Permission(perm.principal, perm.propagate, !m_Service.IsNoAccessRoleId(perm.roleId), false));
			}
		}

        protected void appendLocalPermissions(ref List<IPermission> io_Permissions)
        {
            List<IPermission> localPerms = new List<IPermission>();
            m_Service.AddLocalPermissions(this, localPerms);
            if (localPerms.Count > 0)
            {
                if (io_Permissions == null)
                {
                    io_Permissions = new List<IPermission>();
                }

                foreach (var perm in localPerms)
                {
                    // Entries already in the list win, so a local permission is added only for a
                    // user name not yet present.
                    if (io_Permissions.Find(x => x.Username == perm.Username) == null)
                    {
                        io_Permissions.Add(perm);
                    }
                }
            }
        }

        public static List<IPermission> mergePermissionsFromParentFolders(
            EntityManager i_EntityManager, IMoRef i_FirstParentFolder, List<IPermission> i_ObjectPermissions,
            Predicate<VimFolder> i_FolderCheck)
        {
            var permissions =
	            i_ObjectPermissions != null
		            ? new List<IPermission>(i_ObjectPermissions)
		            : new List<IPermission>();

            // Walks upward from i_FirstParentFolder while each entity is a VimFolder that passes
            // i_FolderCheck. The first non-folder or failing folder ends the walk.
            for (VimFolder parentFolder = i_EntityManager.FindEntity(i_FirstParentFolder) as VimFolder; 
                parentFolder != null && i_FolderCheck(parentFolder); parentFolder = i_EntityManager.FindEntity(parentFolder.Parent) as VimFolder)
			{
                IPermission[] parentPermissions = parentFolder.Users;
				if ((parentPermissions != null) && (parentPermissions.Length != 0))
				{
					foreach (IPermission parentPermission in parentPermissions)
					{
						if (!parentPermission.Propagate)
						{
							continue;
						}

						// Only propagating permissions for user names not yet present are added.
						// The object's own entries therefore win over folders, and nearer folders
						// win over farther ones. If user U appears on the object and on its
						// parent, the object's entry is kept.
						if (permissions.Find(arrPerm => arrPerm.Username == parentPermission.Username) == null)
						{
							permissions.Add(parentPermission);
						}
					}
				}
			}

            // Returns null instead of an empty list.
            return permissions.Count > 0 ? permissions : null;
        }

        /// <summary>
        /// Find a dynamic property
        /// </summary>
        /// <typeparam name="T">Type of the property, could be object or primitive type</typeparam>
        /// <param name="i_PropName">Name of the property</param>
        /// <param name="o_Value">Value of the property to get</param>
        /// <param name="i_SetDefault">If the property does not exist, true means use C# default value to set, </param>
        /// <returns>true if the property is found, otherwise false</returns>
        public bool FindProperty<T>(string i_PropName, ref T o_Value, bool i_SetDefault)
        {
            // An absent property returns false and touches o_Value only when i_SetDefault is true.
            if (!m_Values.TryGetValue(i_PropName, out var value))
            {
                if (i_SetDefault)
                    o_Value = default(T);

                return false;
            }

            //cannot use 'as' to cast here since 'T' could be primitive types
            if (value != null)
            {
                // The stored value must be of type T, or this cast throws InvalidCastException.
                o_Value = (T)value;
            }
            else
            {
                // A present but null value, such as a removed property, yields the default and
                // still returns true.
                o_Value = default(T);
            }

            return true;
        }

        protected string decodeEscapeCharacters(string i_Value)
        {
            // Replaces a fixed set of percent escapes in both hex cases, handling %25 first.
            if (!string.IsNullOrEmpty(i_Value))
            {
                i_Value = i_Value.Replace("%25", "%");
                i_Value = i_Value.Replace("%2f", "/");
                i_Value = i_Value.Replace("%2F", "/");
                i_Value = i_Value.Replace("%5c", "\\");
                i_Value = i_Value.Replace("%5C", "\\");
                i_Value = i_Value.Replace("%2d", "-");
                i_Value = i_Value.Replace("%2D", "-");
                i_Value = i_Value.Replace("%2e", ".");
                i_Value = i_Value.Replace("%2E", ".");
                i_Value = i_Value.Replace("%2b", "\"");
                i_Value = i_Value.Replace("%2B", "\"");
            }

            return i_Value;
        }

        public virtual void AppendLocalPermissions()
        {
        }

        public void UpdateProperties(ObjectUpdate i_Update)
        {
            if (i_Update.changeSet == null)
            {
                return;
            }

            foreach (var prop in i_Update.changeSet)
            {
                switch (prop.op)
                {
                    case PropertyChangeOp.add:
                    case PropertyChangeOp.assign:
                        m_Values[prop.name] = prop.val;
                        break;
                    default:
                        // Other operations, such as remove, keep the key but set its value to
                        // null.
                        m_Values[prop.name] = null;
                        break;
                }
            }

            // An enter update counts as initial, so missing names fall back to defaults. A null
            // change set returns earlier without calling afterObjectUpdated.
            afterObjectUpdated(i_Update.kind == ObjectUpdateKind.enter);
        }
    }
}
