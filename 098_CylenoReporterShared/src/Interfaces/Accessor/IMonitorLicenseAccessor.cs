using System.Threading.Tasks;using Cyleno.Reporter.Shared.Dtos.Accessor;using Cyleno.Reporter.Shared.Infos.Licensing;
namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    /// <summary>
    /// Интерфейс доступа к лицензированию через IMonitor
    /// </summary>
    public interface IMonitorLicenseAccessor
    {
        /// <summary>
        /// Получить содержимое лицензии
        /// </summary>
        /// <returns>Содержимое лицензии</returns>
        Task<byte[]> GetLicenseContent();

        /// <summary>
        /// Получить содержимое chatbot-лицензии
        /// </summary>
        Task<byte[]> GetChatbotLicenseContent();

        /// <summary>
        /// Получить информацию о лицензии
        /// </summary>
        /// <param name="useServiceToken">Использовать сервисный токен</param>
        /// <returns>Информация о лицензии</returns>
        Task<MelneRioLicenseInfo> GetLicenseInfo(bool useServiceToken = false);

        /// <summary>
        /// Возвращает расширенную информацию об использовании лицензии. Включая необходимость отправки отчета на сервер лицензирования
        /// </summary>
        /// <returns>Расширенная информация об использовании лицензии</returns>
        Task<LicenseUsageExDto> GetLicenseUsageEx();

        /// <summary>
        /// Возвращает текущий отчет об использовании лицензий
        /// </summary>
        /// <returns>Информация об отчете об использовании лицензий</returns>
        Task<MelneRioLicenseUsageReport> GetLicenseUsageReport();

        /// <summary>
        /// Подтверждает отчет об использовании лицензий
        /// </summary>
        /// <param name="report">Подверждаемый отчет</param>
        /// <returns>Асинхронная задача взятия в обработку отчета об использовании лицензий и отправки его на сервер лицензирования</returns>
        Task ApproveLicenseUsageReport(MelneRioLicenseUsageReportApprove report);

        /// <summary>
        /// Возвращает текущую информацию об использовании лицензии
        /// </summary>
        /// <returns>Информация об использовании лицензий</returns>
        Task<MelneRioLicenseUsageTotal> GetCurrentLicenseUsage();

        /// <summary>
        /// Возвращает текущую информацию об использовании лицензии, содержащую детальные сведения
        /// </summary>
        /// <returns>Детальные сведения об использовании лицензий</returns>
        Task<MelneRioLicenseUsageCurrent> GetCurrentLicenseUsageDetails();

        /// <summary>
        /// Обновляет лицензию cyleno one с vspc, если это необходимо
        /// </summary>
        /// <returns>Асинхронная задача обновления лицензии Cyleno ONE</returns>
        Task UpdateLicenseFromWeb();

        /// <summary>
        /// Устанавливает лицензию cyleno one с веба
        /// </summary>
        /// <param name="license">Контент лицензии</param>
        /// <returns>Асинхронная задача установки лицензии Cyleno ONE</returns>
        Task InstallLicense(byte[] license);

        /// <summary>
        /// Обновляет InstallationId, для этого экземпляра cyleno one.
        /// </summary>
        /// <returns>Асинхронная задача обновления идентификатора установки</returns>
        Task RenewInstallationId();

        /// <summary>
        /// Удаляет лицензию cyleno one с инстанса
        /// </summary>
        Task RemoveLicense();

        /// <summary>
        /// Получить настройки лицензирования
        /// </summary>
        /// <returns>Настройки лицензирования</returns>
        Task<MelneRioLicenseSettings> GetLicenseSettings();

        /// <summary>
        /// Установить настройки лицензирования
        /// </summary>
        /// <param name="settings">Новые настройки лицензирования</param>
        /// <returns>Асинхронная задача установки настроек лицензирования</returns>
        Task SetLicenseSettings(MelneRioLicenseSettings settings);

        /// <summary>
        /// Возвращает платформу лицензирования (vspc/vcsp)
        /// </summary>
        Task<LicensingPlatformInfo> GetLicensingPlatformInfo();

        /// <summary>
        /// Возвращает текущую информацию об использовании лицензии с детализацией по провайдерам и тенантам
        /// </summary>
        Task<LicenseUsageInfo> GetLicensingUsageInfo();

        /// <summary>
        /// Возвращает текущий отчет об использовании лицензий с детализацией по провайдерам и тенантам
        /// </summary>
        Task<LicenseUsageReportInfo> GetLicensingUsageReportInfo();

        /// <summary>
        /// Возвращает текущий отчет об использовании лицензий с детализацией по провайдерам и тенантам с разделением на корпоративные инфраструктуры
        /// </summary>
        Task<LicenseUsageReportInfo> GetLicensingUsageReportInfo2();

        /// <summary>
        /// Корректирует текущий отчет об использовании лицензий
        /// </summary>
        /// <param name="adjust">Корректировка отчета</param>
        Task AdjustLicensingUsageReportInfo(AdjustLicensingUsageReportRequest adjust);
    }
}
