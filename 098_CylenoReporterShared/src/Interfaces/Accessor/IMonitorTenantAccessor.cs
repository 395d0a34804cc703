using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Credentials;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    /// <summary>
    /// Has tenant-level credential and permission operations. The monitor access token is passed to
    /// each call and not kept by the accessor. FreeTenantCredentials clears the in-memory copies,
    /// so later calls need them set again.
    /// </summary>
    public interface IMonitorTenantAccessor
    {
        /// <summary>
        /// Устанавливает учетную запись гостевой ос
        /// </summary>
        /// <param name="username">Имя пользователя</param>
        /// <param name="password">Пароль</param>
        Task<LocalCredentialsInfo> SetLocalCredentials(
            string username,
            string password);

        /// <summary>
        /// Ожидает следующей синхронизации прав учетной записи с разрешениями монитора
        /// </summary>
        /// <param name="accessToken">Токен доступа к монитору</param>
        Task WaitNextSyncUserPermissions(string accessToken);

        /// <summary>
        /// Заполняет таблицы
        /// </summary>
        /// <param name="accessToken">Токен доступа к монитору</param>
        Task FillAccessTables(
            string accessToken);

        /// <summary>
        /// Очищает учетные записи монитора в памяти
        /// </summary>
        Task FreeTenantCredentials();
    }
}
