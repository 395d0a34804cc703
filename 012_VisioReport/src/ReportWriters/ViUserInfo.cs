/*
 * Holds one user's permission entries gathered from all objects of one saved tree; the array is
 * stored by reference, not copied.
 */
namespace ReportWriters
{
    public class ViUserInfo
    {
        private string m_UserName;
        private ObjectPermission[] m_permissions;

        public string UserName { get { return m_UserName; } }
        public ObjectPermission[] Permissions { get { return m_permissions; } }

        public ViUserInfo(
            string userName,
            ObjectPermission[] permissions
            )
        {
            m_UserName = userName;
            m_permissions = permissions;
        }
    }
}
