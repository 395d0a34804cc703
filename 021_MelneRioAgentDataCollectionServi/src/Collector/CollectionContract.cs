/*
 * Forwards remote commands to one collection inside one task: reading its state, running,
 * stopping, migrating, resetting, paging its records and registering a named static method as a
 * proxied object. Every public call first resolves the collection through GetCollection, which
 * goes from the collector to the task pool to the task, then scans the task's collections for the
 * id. Failures, including a missing collection, are logged with the ids and rethrown to the
 * caller.
 */
using SPP = Cyleno.SPP;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;
using MelneRio.Net;

namespace MelneRio.Agent.DataCollectionService.Collector
{
    [SPP.Communication.TypeProvider.ContractHost(ActivationMode = SPP.Communication.TypeProvider.TypeActivationMode.SinglePerHost)]
    public sealed class CollectionContract : ICollectionContract
    {
        private ICollectorAccessor _collectorAccessor;
        private ProxiedObjectRepository _proxiedObjectRepository;
        private readonly ILogger<CollectionContract> _logger;

        public CollectionContract(
            ICollectorAccessor collectorAccessor,
            ProxiedObjectRepository proxiedObjectRepository,
            ILogger<CollectionContract> logger)
        {
            _collectorAccessor = collectorAccessor;
            _proxiedObjectRepository = proxiedObjectRepository;
            _logger = logger;
        }

        /// <summary>
        /// Scans the task's collections one by one. SingleOrDefault throws if two collections share
        /// the id, and a null result becomes an InvalidOperationException, so callers never receive
        /// null.
        /// </summary>
        private ICollection GetCollection(Guid taskId, Guid collectionId)
        {
            var collection = _collectorAccessor.Get()
                .TaskPool
                .At(taskId)
                .GetEnumerator()
                .ToEnumerable<ICollection>()
                .SingleOrDefault(x => x.Id == collectionId);

            return collection ?? throw new InvalidOperationException($"Cannot find collection with id {collectionId} in task with id {taskId}");
        }

        public ECollectionState GetState(Guid taskId, Guid collectionId)
        {
            try
            {
                return GetCollection(taskId, collectionId).State;
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to get state for Collection with id {collectionId} in Task with id {taskId}");
                throw;
            }
        }

        public void Run(Guid taskId, Guid collectionId)
        {
            try
            {
                GetCollection(taskId, collectionId).Run();
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to run Collection with id {collectionId} in Task with id {taskId}");
                throw;
            }
        }

        public async Task Stop(Guid taskId, Guid collectionId)
        {
            try
            {
                // Awaited inside the try, so an asynchronous failure of Stop is logged here just
                // like a synchronous one.
                await GetCollection(taskId, collectionId).Stop();
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to stop Collection with id {collectionId} in Task with id {taskId}");
                throw;
            }
        }

        public void Migrate(Guid taskId, Guid collectionId, string id)
        {
            try
            {
                GetCollection(taskId, collectionId).Migrate(id);
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to migrate Collection with id {collectionId} in Task with id {taskId}");
                throw;
            }
        }

        public void Reset(Guid taskId, Guid collectionId, ECollectionResetOptions options)
        {
            try
            {
                GetCollection(taskId, collectionId).Reset(options);
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to reset Collection with id {collectionId} in Task with id {taskId}");
                throw;
            }
        }

        /// <summary>
        /// Returns false without touching the repository when the collection has no static method
        /// of that name. Otherwise it stores the method under the caller-supplied uid and returns
        /// true.
        /// </summary>
        public bool TryCreateFieldMethodProxiedObject(Guid taskId, Guid collectionId, string name, Guid proxiedObjectUid)
        {
            try
            {
                var method = GetCollection(taskId, collectionId).GetStaticMethod(name);
                if (method == null)
                    return false;

                // The repository's Add decides what happens when proxiedObjectUid is already
                // present.
                _proxiedObjectRepository.Add(proxiedObjectUid, method);

                return true;
            }
            catch (Exception e)
            {
                // Passes the name and ids as arguments to a message template instead of
                // interpolating them into the string.
                _logger.Error(
                    e,
                    "Failed to get static method with name {Name} for Collection with id {CollectionId} in Task with id {TaskId}",
                    name,
                    collectionId,
                    taskId);

                throw;
            }
        }

        public List<RecordDto> List(PageRequest request, Guid taskId, Guid collectionId)
        {
            try
            {
                // Records are paged like the class pool lists: the enumerator is walked from the
                // start, Offset items are skipped, and at most Limit items are converted.
                // ConvertToDto receives the logger.
                var enumerable = GetCollection(taskId, collectionId).GetEnumerator()
                    .ToEnumerable<IRecord>()
                    .Skip(request.Offset)
                    .Take(request.Limit)
                    .Select(record => record.ConvertToDto(_logger))
                    .ToList();
                return enumerable;
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to enumerate records in Collection with id {collectionId} from Task ");
                throw;
            }
        }
    }
}
