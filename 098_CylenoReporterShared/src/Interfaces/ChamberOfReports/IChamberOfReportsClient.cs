using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.Cor.AuditLog;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.ChamberOfReports
{
    /// <summary>
    /// Клиент для работы с API сервиса CoR
    /// </summary>
    public interface IChamberOfReportsClient
    {
        /// <summary>
        /// Проверить доступность сервиса
        /// </summary>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<AboutResponseDto> AboutAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Получить список доступных данных
        /// </summary>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<IEnumerable<DatasetResponseDto>> GetDataSetsAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Запросить загрузку данных
        /// </summary>
        /// <param name="createResourceRequestDto">Тело запроса</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<AsyncTaskResponseDto> PrepareReportResourceAsync(CreateReportResourceRequestDto createResourceRequestDto, CancellationToken cancellationToken);

        /// <summary>
        /// Запросить загрузку данных с уничтожением контекста запроса
        /// </summary>
        /// <param name="request">Тело запроса</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<DataPageResponseDto> QueryPreparedReportResourceAsync(ReportDataRequestDto request, CancellationToken cancellationToken);

        /// <summary>
        /// Прочитать страницу данных подготовленной загрузки
        /// </summary>
        /// <param name="queryId">Контекст строки запроса</param>
        /// <param name="batch">Номер страницы для чтения</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<DataPageResponseDto> ReadForwardQuery(Guid queryId, int batch, CancellationToken cancellationToken);

        /// <summary>
        /// Уничтожить страницы данных
        /// </summary>
        /// <param name="queryId">Контекст строки запроса</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task ReleaseForwardQuery(Guid queryId, CancellationToken cancellationToken);

        /// <summary>
        /// Продлить время жизни ресурса
        /// </summary>
        /// <param name="resourceId">Идентификатор ресурса</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task ExtendResourceLifeTime(Guid resourceId, CancellationToken cancellationToken);

        /// <summary>
        /// Уничтожить область видимости ресурсов
        /// </summary>
        /// <param name="scopeId">Идентификатор области видимости</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task ReleaseResourceScope(Guid scopeId, CancellationToken cancellationToken);

        /// <summary>
        /// Уничтожить ресурс
        /// </summary>
        /// <param name="resourceId">Идентификатор ресурса</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task ReleaseResource(Guid resourceId, CancellationToken cancellationToken);

        /// <summary>
        /// Получить статус задачи
        /// </summary>
        /// <param name="asyncTaskId">Идентификатор фоновой задачи</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<AsyncTaskResponseDto> GetAsyncTask(Guid asyncTaskId, CancellationToken cancellationToken);

        /// <summary>
        /// Отменить фоновую задачу в сервисе отчетов
        /// </summary>
        /// <param name="asyncTaskId">Идентификатор фоновой задачи</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task CancelAsyncTask(Guid asyncTaskId, CancellationToken cancellationToken);

        /// <summary>
        /// Запросить запуск задачи очистки данных
        /// </summary>
        /// <param name="retentionPolicy">Параметры очистки</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task StartCleanupTaskAsync(CorRetentionPolicy retentionPolicy, CancellationToken cancellationToken);

        /// <summary>
        /// Получить данные о подключении к базе данных
        /// </summary>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<DatabaseConnectionInfo> GetDatabaseConnectionInfoAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Обновляет данные о подключении к базе данных
        /// </summary>
        /// <param name="databaseTestConnectionModel">Новые параметры подключения</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task SetDatabaseConnectionAsync(DatabaseSetConnectionRequest databaseTestConnectionModel, CancellationToken cancellationToken);

        /// <summary>
        /// Выполнить проверку подключения к базе данных
        /// </summary>
        /// <param name="databaseTestConnectionModel">Параметры подключения</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<DatabaseConnectionTestResult> TestDatabaseConnectionAsync(DatabaseConnectionInfo databaseTestConnectionModel, CancellationToken cancellationToken);

        /// <summary>
        /// Получить данные о состоянии подключения к базе данных кэширования данных
        /// </summary>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<CacheDatabaseStateInfo> GetDatabaseStateAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Получить сведения о задачах
        /// </summary>
        /// <param name="queryModel">Параметры выборки данных</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<IPage<CacheTaskSessionInfo>> GetTaskSessionsAsync(SortAndFindQueryModel queryModel, CancellationToken cancellationToken);

        /// <summary>
        /// Получить сведения о под-задачах
        /// </summary>
        /// <param name="sessionId">Идентификатор сессии задачи</param>
        /// <param name="queryModel">Параметры выборки данных</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<IPage<CacheJobInfo>> GetJobsAsync(Guid sessionId, SortAndFindQueryModel queryModel, CancellationToken cancellationToken);

        /// <summary>
        /// Получить сведения о событиях под-задачи
        /// </summary>
        /// <param name="taskSessionId">Идентификатор сессии задачи</param>
        /// <param name="jobSessionId">Идентификатор сессии под-задачи</param>
        /// <param name="queryModel">Параметры выборки данных</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task<IPage<CacheJobEventInfo>> GetJobSessionEventsAsync(Guid taskSessionId, Guid jobSessionId, SortAndFindQueryModel queryModel, CancellationToken cancellationToken);

        /// <summary>
        /// Запрашивает запуск сбора масштабных коэффициентов для объектов хранения
        /// </summary>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task StartCollectMultipliersAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Запускает задачу очистки данных сервиса кэширования
        /// </summary>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        Task CleanupCachingServiceData(CancellationToken cancellationToken);

        /// <summary>
        /// Подготавливает загрузку данных для экспорта в CSV-файл
        /// </summary>
        /// <param name="request">Тело запроса</param>
        /// <param name="cancellationToken">Токен отмены задачи</param>
        /// <returns>Дескриптор подготовленной загрузки</returns>
        Task<Guid> CreateForwardQuery(ReportDataRequestDto request, CancellationToken cancellationToken);
    }
}
