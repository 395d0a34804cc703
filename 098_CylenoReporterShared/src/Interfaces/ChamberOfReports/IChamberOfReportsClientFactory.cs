using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.ChamberOfReports
{
    /// <summary>
    /// Hands out a client with service credentials for work outside native requests. It may return
    /// an already prepared instance, so callers must not dispose or alter it per use.
    /// </summary>
    public interface IChamberOfReportsClientFactory
    {
        /// <summary>
        /// Создает или возвращает подготовленный клиент сервиса CoR со служебными данными доступа.
        /// Метод рассчитан на обращения за пределами нативных запросов
        /// </summary>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        /// <returns>Результат создания или подготовки клиента</returns>
        Task<IChamberOfReportsClient> GetOrCreateClientAsync(CancellationToken cancellationToken = default);
    }
}
