using System;
using System.Collections.Generic;
using System.Threading;

// ReSharper disable once ArrangeNamespaceBody
namespace Cyleno.Reporter.CachingService.Common.Models.AsyncTasks;

/// <summary>
/// Задача асинхронного формирования набора данных.
/// </summary>
public sealed class AsyncTask
{
    /// <summary>
    /// Уникальный идентификатор задачи.
    /// </summary>
    public Guid TaskId { get; init; }

    /// <summary>
    /// Состояние задачи.
    /// </summary>
    public EAsyncTaskState State { get; init; }

    /// <summary>
    /// Текст ошибки.
    /// </summary>
    public string? Error { get; init; }

    /// <summary>
    /// Токен отмены.
    /// </summary>
    public CancellationToken CancellationToken { get; init; }

    /// <summary>
    /// Массив номеров готовых разделов.
    /// </summary>
    public IReadOnlyCollection<int> SectionsReady { get; init; }
}
