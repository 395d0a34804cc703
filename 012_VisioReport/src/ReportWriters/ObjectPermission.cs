/*
 * Holds one computed permission entry: the full path of the object, its type name, the user, the
 * role and whether the entry propagates down to child objects.
 */
using DataSets;

namespace ReportWriters
{
    public class ObjectPermission
    {
        private string m_objectName;
        private string m_objectType;
        private string m_UserName;
        private string m_Role;
        private bool m_Propagate;

        public string ObjectName { get { return m_objectName; } }
        /// <summary>
        /// ObjectType is the only member that can change after construction; the constructor fixes
        /// all the others.
        /// </summary>
        public string ObjectType { get { return m_objectType; } set { m_objectType = value; } }
        public string UserName { get { return m_UserName; } }
        public string Role { get { return m_Role; } }
        public bool Propagate { get { return m_Propagate; } }

        public ObjectPermission(string objectname, string objectType, string userName, string role, bool propagate)
        {
            m_objectName = objectname;
            m_objectType = objectType;
            m_UserName = userName;
            m_Role = role;
            m_Propagate = propagate;
        }
    }
}
