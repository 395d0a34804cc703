using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.OneAgents;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared.Infos.Hosts;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    /// <summary>
    /// Интерфейс доступа к MelneRio Monitor
    /// </summary>
    public interface IMonitorOneAgentAccessor
    {
        /// <summary>
        /// Получить сводки по агентам
        /// </summary>
        /// <param name="query">Запрос</param>
        /// <exception cref="OperationCanceledException"></exception>
        Task<IPage<AgentSummaryInfo, object>> GetAgentsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Выполнить установку агента
        /// </summary>
        /// <param name="request">Запрос на установку агента на указанный хост</param>
        /// <param name="repair">Флаг, определяющий нужно ли обнаруживать, что управляемая агентом машина создана клонированием</param>
        /// <exception cref="OperationCanceledException"></exception>
        Task<AgentInstallInfo> InstallAgentAsync(AgentInstallRequest request, bool repair);

        /// <summary>
        /// Выполнить удаление агента
        /// </summary>
        /// <param name="request">Запрос на удаление указанного хоста</param>
        Task RemoveAgentAsync(AgentHostRequest request);

        /// <summary>
        /// Перевести агент в спящий режим
        /// </summary>
        /// <param name="request">Запрос на перевод в спящий режим указанного хоста </param>
        Task PutAgentOnHoldAsync(AgentHostRequest request);

        /// <summary>
        /// Перевести агент в рабочий режим
        /// </summary>
        /// <param name="request">Запрос на перевод в рабочий режим указанного хоста</param>
        Task ResumeAgentAsync(AgentHostRequest request);

        /// <summary>
        /// Разрешить агенту отправлять данные Expert Alarms 
        /// </summary>
        /// <param name="request">Запрос на разрешение агенту отправку данных Expert Alarms</param>
        Task ApproveAgentAsync(ApproveAgentRequest request);

        /// <summary>
        /// Выполнить удаленную конфигурацию агента
        /// </summary>
        /// <param name="request">Запрос на нужную конфигурацию агента</param>
        Task ConfigureAgentAsync(AgentConfigureRequest request);

        /// <summary>
        /// Запустить Logan
        /// </summary>
        /// <param name="request">Запрос на запуск Logan указанного хоста</param>
        Task StartLoganAsync(AgentHostRequest request);

        /// <summary>
        /// Остановить Logan
        /// </summary>
        /// <param name="request">Запрос на остановку Logan указанного хоста</param>
        Task StopLoganAsync(AgentHostRequest request);

        /// <summary>
        /// Настроить график работы Logan
        /// </summary>
        /// <param name="request">Запрос на настройку указанного хоста</param>
        Task ConfigureLoganScheduleAsync(LoganScheduleConfigureRequest request);

        /// <summary>
        /// Получить историю статусов Logan для хоста
        /// </summary>
        /// <param name="hostId">Идентификатор хоста</param>
        /// <param name="query">Запрос</param>
        /// <exception cref="OperationCanceledException"></exception>
        Task<IPage<AgentLoganStateHistoryInfo, object>> GetLoganStateHistoryAsync(long hostId, SortAndFindQuery query = null);

        /// <summary>
        /// Получить данные о master-агенте
        /// </summary>
        Task<MasterAgentInfo> GetMasterAgentDataAsync();

        /// <summary>
        /// Получить статус актуальности сигнатур агента
        /// </summary>
        Task<AgentSignaturesActionsInfo> GetAgentSignaturesActionsAsync();

        /// <summary>
        /// Получить сводку по текущим статусам агентов Cyleno ONE
        /// </summary>
        /// <param name="query">Запрос параметров сортировки и фильтрации</param>
        /// <exception cref="OperationCanceledException"></exception>
        Task<IPage<AgentsStatusOverviewInfo, object>> GetOneAgentsStatusesOverviewAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Получить сводку по срабатываниям алармов агентов, по сигнатурам
        /// </summary>
        /// <param name="query">Запрос параметров сортировки и фильтрации</param>
        /// <exception cref="OperationCanceledException"></exception>
        Task<IPage<TopAgentSignaturesByAlarmsOverviewInfo, object>> GetTopSignaturesByAlarmsOverviewAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Получить сводку по срабатываниям алармов агентов, по серверам
        /// </summary>
        /// <param name="query">Запрос параметров сортировки и фильтрации</param>
        /// <exception cref="OperationCanceledException"></exception>
        Task<IPage<TopAgentServersByAlarmsOverviewInfo, object>> GetTopServersByAlarmsOverviewAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Получить сводку по срабатываниям алармов агентов, по датам
        /// </summary>
        /// <param name="query">Запрос параметров сортировки и фильтрации</param>
        /// <exception cref="OperationCanceledException"></exception>
        Task<IPage<AgentAlarmsByDateOverviewInfo, object>> GetAlarmsByDateOverviewAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Проверить обновление пакетов
        /// </summary>
        /// <param name="request">Запрос на проверку обновления</param>
        Task<AgentPackageUpdatesInfo> CheckPackageUpdatesAsync(AgentCheckPackageUpdatesRequest request);

        /// <summary>
        /// Обновить сигнатуры
        /// </summary>
        /// <param name="request">Содержимое пакета</param>
        /// <returns>Идентификатор ресурса-результата</returns>
        Task<string> UpdateSignaturesAsync(AgentSignaturesUpdateRequest request);

        /// <summary>
        /// Импортировать сигнатуры
        /// </summary>
        /// <param name="fileStream">Поток с содержимым пакета</param>
        /// <param name="filename">Имя файла пакета</param>
        /// <param name="cancel">Токен отмены операции</param>
        /// <returns>Идентификатор ресурса-результата</returns>
        Task<string> ImportSignaturesAsync(Stream fileStream, string filename, CancellationToken cancel);

        /// <summary>
        /// Получить исполняемый файл агента
        /// </summary>
        /// <param name="type">Тип получаемого пакета</param>
        Task<AgentSetupPackageInfo> GetAgentSetupPackageAsync(AgentSetupPackageType type);

        /// <summary>
        /// Получить логи агентов
        /// </summary>
        /// <param name="request">Запрос на получение логов</param>
        /// <remarks>На данный момент поддерживается только один хост</remarks>
        Task<AgentLogsInfo> GetOneAgentLogsAsync(AgentLogsRequest request);

        /// <summary>
        /// Возвращает отчет о задачах, выполняемых агентом
        /// </summary>
        /// <param name="agentId">Id агента</param>
        /// <param name="query">запрос сортировки и фильтрации</param>
        Task<IPage<AgentTaskDetailInfo, object>> GetTaskDetailsAsync(Guid agentId, SortAndFindQuery query);
    }
}
