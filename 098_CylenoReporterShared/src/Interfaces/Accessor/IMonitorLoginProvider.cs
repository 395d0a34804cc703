using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    /// <summary>
    /// Провайдер сервисов беков для аутентификации пользователей
    /// </summary>
    public interface IMonitorLoginProvider
    {
        /// <summary>
        /// Аутентифицирует пользователя на сервисе бека
        /// </summary>
        /// <param name="username">Логин пользователя</param>
        /// <param name="password">Пароль пользователя</param>
        /// <returns>Данные аутентифицированного пользователя</returns>
        Task<LoginIdentity> Login(string username, string password);

        /// <summary>
        /// Синхронизирует права учетной записи с разрешениями монитора 
        /// </summary>
        /// <param name="username">Логин пользователя</param>
        /// <param name="accessToken">Токен доступа к монитору</param>
        /// <param name="sid">Security Identifier пользователя</param>
        /// <param name="needSync">true - если нужно синхронизировать права доступа немедленно,
        /// false - если подождать окончания синхронизации</param>
        /// <returns>Успешно ли завершена синхронизация</returns>
        Task<bool> SyncUserPermissions(
            string username,
            string accessToken,
            string sid,
            bool needSync);

        /// <summary>
        /// Проверяет, нужно ли текущему пользователю ждать окончания синхронизации
        /// </summary>
        /// <param name="sid">Security Identifier пользователя</param>
        /// <returns>true - если нужно, false - если ждать не нужно</returns>
        bool IsUserNeedsWaitToSync(string sid);
    }
}
