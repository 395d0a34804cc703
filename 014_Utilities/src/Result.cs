namespace Utilities
{
    /// <summary>
    /// Определяет результат обработки задачи
    /// </summary>
    public enum Result : int
    {
        /// <summary>
        /// Задача завершена успешно
        /// </summary>
        Success,
        /// <summary>
        /// Задача завершена с ошибками
        /// </summary>
        Warning,
        /// <summary>
        /// Задача была прервана
        /// </summary>
        Error
    }
}
