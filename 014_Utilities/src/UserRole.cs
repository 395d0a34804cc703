namespace Utilities
{
    /// <summary>
    /// Определяет роль пользователя
    /// </summary>
    public enum UserRole : int
    {
        /// <summary>
        /// Unknown is 0, so it is the default value of a role.
        /// </summary>
        Unknown,
        User,
        Admin,
        Tenant,
        Dashboard
    }
}
