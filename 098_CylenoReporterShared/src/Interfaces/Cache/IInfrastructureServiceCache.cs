using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Interfaces.Cache
{
    /// <summary>
    /// Holds infrastructure composition and object-type data. Callers rely on
    /// OnInfrastructureChanged and InvalidateCache to notice changes, and handlers should be
    /// detached before Dispose.
    /// </summary>
    public interface IInfrastructureServiceCache : IDisposable
    {
        /// <summary>
        /// One raise carries both the added and the deleted component types, so a handler must
        /// process both collections, not just one.
        /// </summary>
        event OnInfrastructureChanged OnInfrastructureChanged;

        /// <summary>
        /// Возвращает состав инфраструктуры
        /// </summary>
        /// <param name="cancellationToken">Токен для отмены операции</param>
        /// <returns>Список типов инфраструктурных компонентов</returns>
        Task<InfrastructureType[]> GetInfrastructureTypesAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Возвращает состав инфраструктуры для VBR с указанным идентификатором
        /// </summary>
        /// <param name="vbrEntityId">Идентификатор VBR</param>
        /// <param name="cancellationToken">Токен для отмены операции</param>
        /// <returns>Список типов инфраструктурных компонентов</returns>
        Task<InfrastructureType[]> GetInfrastructureTypesForVbrAsync(long? vbrEntityId, CancellationToken cancellationToken);

        /// <summary>
        /// Возвращает данные о типах объекта 
        /// </summary>
        /// <param name="cancellationToken">Токен для отмены операции</param>
        /// <returns>Данные о типах объекта</returns>
        Task<byte[]> GetObjectTypesAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Инвалидирует кеш
        /// </summary>
        void InvalidateCache();
    }

    /// <summary>
    /// Добавлены или удалены инфраструктурные компоненты
    /// </summary>
    /// <param name="added">Коллекция добавленных инфраструктурных компонентов</param>
    /// <param name="deleted">Коллекция удаленных инфраструктурных компонентов</param>
    public delegate void OnInfrastructureChanged(IEnumerable<InfrastructureType> added, IEnumerable<InfrastructureType> deleted);
}
