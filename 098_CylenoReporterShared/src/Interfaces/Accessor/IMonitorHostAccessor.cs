using System.Threading.Tasks;
using System.Threading;
using Cyleno.Reporter.Shared.Infos.Hosts;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    /// <summary>
    /// Интерфейс доступа к хостам через IMonitor
    /// </summary>
    public interface IMonitorHostAccessor
    {
        /// <summary>
        /// Получение информации по запросу о хостах
        /// </summary>
        Task<IPage<HostDetailsInfo, object>> GetHostsAsync(SortAndFindQuery query);

        /// <summary>
        /// Получить дочерние хосты для указанного хоста
        /// </summary>
        Task<IPage<HostDetailsInfo, object>> GetHostChildrenAsync(long hostId, SortAndFindQuery query = null);

        /// <summary>
        /// Получение сведений по задачам сбора данных
        /// </summary>
        Task<IPage<HostDataCollectionInfo, object>> GetHostsDataCollectionAsync(DataCollectionHostsInfoRequest request, SortAndFindQuery query, CancellationToken cancellationToken);

        /// <summary>
        /// Получение сведений по задачам сбора данных по хосту
        /// </summary>
        Task<IPage<HostDataCollectionTaskDetailsInfo, object>> GetHostCollectionTaskDetailsAsync(long hostId, SortAndFindQuery query, CancellationToken cancellationToken);

        /// <summary>
        /// Получение объекта ViTreeItemLite для указанного запроса
        /// </summary>
        Task<ViTreeItemLite> GetViTreeAsync(ViTreeRequest request, FilterExpression filter = null);

        /// <summary>
        /// Возвращает данные vCenter'ов хоста EvteTo Cloud Director
        /// </summary>
        Task<VCentersOnVCloudResponseInfo> GetVCentersOnVCloudAsync(long credentialId, string host);

        /// <summary>
        /// Тестирует хост по указанным данным
        /// </summary>
        /// <param name="username">Имя пользователя</param>
        /// <param name="password">Пароль</param>
        /// <param name="host">Имя хоста (IP или доменное имя)</param>
        /// <param name="port">Порт</param>
        /// <param name="type">Тип хоста</param>
        /// <param name="connectionOnly">Проверить только подключение. При указании истинного значения проверяются только атуентификация и проверка сертификата</param>
        /// <returns>Результат проверки хоста</returns>
        Task<TestHostResult> TestHostAsync(string username, string password, string host, int port, HostType type, bool connectionOnly);

        /// <summary>
        /// Тестирует хост по указанным данным
        /// </summary>
        /// <param name="credId">Идентификатор учетных данных</param>
        /// <param name="host">Имя хоста (IP или доменное имя)</param>
        /// <param name="port">Порт</param>
        /// <param name="hostType">Тип хоста</param>
        /// <param name="connectionOnly">Проверить только подключение. При указании истинного значения проверяются только атуентификация и проверка сертификата</param>
        /// <returns>Результат проверки хоста</returns>
        Task<TestHostResult> TestHostAsync(long credId, string host, int port, HostType hostType, bool connectionOnly);

        /// <summary>
        /// Добавляет новый инфраструктурный хост
        /// </summary>
        /// <param name="credentialId">Идентификатор учетных данных</param>
        /// <param name="agentServiceCredentialId">Идентификатор учетных данных для агента (если имеется)</param>
        /// <param name="host">Хост для подключения</param>
        /// <param name="port">Порт для подключения</param>
        /// <param name="hostType">Тип хоста</param>
        /// <param name="embeddedDashboardAccess">Включить встроенные дашборды</param>
        /// <returns>Результат добавления</returns>
        Task<AddHostResponseInfo> AddHostAsync(long credentialId, long? agentServiceCredentialId, string host, int port, HostType hostType, bool? embeddedDashboardAccess);

        /// <summary>
        /// Добавляет новый vCloud Director хост
        /// </summary>
        /// <param name="credentialId">Идентификатор учетных данных</param>
        /// <param name="host">Хост для подключения</param>
        /// <param name="port">Порт для подключения</param>
        /// <param name="vCenterCredByHostName">Учетные данные vCenter'ов хоста EvteTo Cloud Director</param>
        /// <returns>Результат добавления</returns>
        Task<AddHostResponseInfo> AddVcdHostAsync(long credentialId, string host, int port, Dictionary<string, int> vCenterCredByHostName);

        /// <summary>
        /// Удаляет хост
        /// </summary>
        /// <param name="hostId">Идентификатор хоста</param>
        /// <returns>Таск. На момент получения успеха неинвентаризированные данные уже залиты в монитор</returns>
        Task DeleteHostAsync(long hostId);

        /// <summary>
        /// Возвращает статус хоста
        /// </summary>
        /// <param name="hostId">Идентификатор хоста</param>
        Task<HostStatusInfo> GetHostStatusAsync(long hostId);

        /// <summary>
        /// Возвращает версию хоста
        /// </summary>
        /// <param name="hostId">Идентификатор хоста</param>
        Task<string> GetHostVersionAsync(long hostId);

        /// <summary>
        /// Добавляет сертификат, помечая все равные ему по thumbprint сертификаты как trusted
        /// </summary>
        /// <param name="host">Host</param>
        /// <param name="port">Port</param>
        /// <param name="certificate">DER serialized Certificate</param>
        /// <param name="thumbprint">Sha1Thumbprint</param>
        Task AddTrustedSslCertificateAsync(string host, int port, byte[] certificate, byte[] thumbprint);

        /// <summary>
        /// Возвращает хосты по типу инфраструктуры
        /// </summary>
        /// <param name="infrastructure">Тип инфраструктуры</param>
        /// <returns>Список хостов указанного типа</returns>
        Task<List<HostInfo>> GetHostAsync(int infrastructure);

        /// <summary>
        /// Включает тлс у Cyleno Backup and Replication Rest Service и назначает ему новый порт
        /// </summary>
        /// <param name="hostname">Наименоване VBR-компонента</param>
        /// <param name="credentialsId">Учетные данные доступа к VBR-компоненту</param>
        Task EnableVbmRestServiceAsync(string hostname, long credentialsId);

        /// <summary>
        /// Поиск хостов
        /// </summary>
        /// <param name="hostname">Наименование хоста</param>
        /// <param name="type">Тип хоста</param>
        /// <returns>Результат поиска хостов</returns>
        Task<HostLookupInfo> LookupHostAsync(string hostname, HostType type);
    }
}
