using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    /// <summary>
    /// Интерфейс менеджера доступа к виртуальным машинам
    /// </summary>
    public interface IMonitorVmAccessorManager
    {
        /// <summary>
        /// Включить указанную виртуальную машину
        /// </summary>
        /// <param name="id">Идентификатор виртуальной машины</param>
        Task VmPowerOnAsync(long id);

        /// <summary>
        /// Отключить указанную виртуальную машину
        /// </summary>
        /// <param name="id">Идентификатор виртуальной машины</param>
        Task VmPowerOffAsync(long id);

        /// <summary>
        /// Поставить на паузу указанную виртуальную машину
        /// </summary>
        /// <param name="id">Идентификатор виртуальной машины</param>
        Task VmSuspendAsync(long id);

        /// <summary>
        /// Отключить гостевую ОС указанной виртуальной машины
        /// </summary>
        /// <param name="id">Идентификатор виртуальной машины</param>
        Task VmShutDownAsync(long id);

        /// <summary>
        /// Переименовать указанную виртуальную машину
        /// </summary>
        /// <param name="host">Имя хоста, на котором расположена виртуальная машина</param>
        /// <param name="moref">Ключ для поиска</param>
        /// <param name="newName">Новое имя</param>
        Task VmRenameAsync(string host, string moref, string newName);

        /// <summary>
        /// Удалить указанную виртуальную машину
        /// </summary>
        /// <param name="host">Имя хоста, на котором расположена виртуальная машина</param>
        /// <param name="moref">Ключ для поиска</param>
        Task VmDeleteAsync(string host, string moref);
    }
}
