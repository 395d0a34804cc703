using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    /// <summary>
    /// Результат выполнения задачи
    /// </summary>
    public class RestTaskResult
    {
        /// <summary>
        /// Успешность задачи
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Id, созданного на сервере ресурса результата выполнения запроса
        /// </summary>
        public Guid ResourceId { get; set; }

        /// <summary>
        /// Строка ошибки 
        /// </summary>
        public string? Error { get; set; }
    }
}
