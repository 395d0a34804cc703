using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    /// <summary>
    /// Интерфейс доступа command-shell через IMonitor
    /// </summary>
    public interface IMonitorShellAccessor
    {
        /// <summary>
        /// Вызывает команду на указанном хосте с указанными учетными данными
        /// </summary>
        /// <param name="credentialId">Идентификатор учетных данных</param>
        /// <param name="scriptName">Скрипт для выполнения</param>
        /// <param name="scriptArguments">Аргументы скрипта</param>
        /// <param name="directory">Рабочий каталог</param>
        Task Execute(int credentialId, string scriptName, string scriptArguments, string directory);
    }
}
