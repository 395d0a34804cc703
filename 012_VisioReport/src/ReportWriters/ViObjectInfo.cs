/*
 * Holds one object of a permission tree: its full path separated by backslashes, its type name and
 * its effective permissions.
 */
namespace ReportWriters
{
    public class ViObjectInfo
    {
        private string m_ObjectName;
        private string m_ObjectType;
        private ObjectPermission[] m_permissions;

        public string ObjectName { get { return m_ObjectName; } }
        public string ObjectType { get { return m_ObjectType; } }
        public ObjectPermission[] Permissions { get { return m_permissions; } }

        public ViObjectInfo(
            string objectName,
            string objectType,
            ObjectPermission[] permissions
            )
        {
            m_ObjectName = objectName;
            m_ObjectType = objectType;
            // The array is stored by reference, so later changes to it show through Permissions.
            m_permissions = permissions;
        }
    }
}
