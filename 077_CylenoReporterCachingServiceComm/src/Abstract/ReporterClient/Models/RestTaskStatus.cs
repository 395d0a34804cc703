using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    /// <summary>
    /// Статус задачи
    /// </summary>
    public class RestTaskStatus
    {
        /// <summary>
        /// Id задачи
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Состояние задачи
        /// </summary>
        public RestTaskState State { get; set; }

        /// <summary>
        /// Результат задачи
        /// </summary>
        public RestTaskResult? Result { get; set; } = null;
    }
}
