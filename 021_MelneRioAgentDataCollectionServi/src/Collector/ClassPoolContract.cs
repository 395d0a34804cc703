/*
 * Exposes the collector's class pool through a remote contract: a single class by id, and paged
 * lists of classes and of one class's members. Each call gets the collector from the accessor,
 * which blocks until the collector exists. It then reads from the pool and converts the items into
 * DTOs. On failure it logs the error and rethrows it unchanged.
 */
using SPP = Cyleno.SPP;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector;
using MelneRio.Net;

namespace MelneRio.Agent.DataCollectionService.Collector
{
    [SPP.Communication.TypeProvider.ContractHost(ActivationMode = SPP.Communication.TypeProvider.TypeActivationMode.SinglePerHost)]
    public sealed class ClassPoolContract : IClassPoolContract
    {
        private ICollectorAccessor _collectorAccessor;
        private readonly ILogger<ClassPoolContract> _logger;

        public ClassPoolContract(
            ICollectorAccessor collectorAccessor,
            ILogger<ClassPoolContract> logger)
        {
            _collectorAccessor = collectorAccessor;
            _logger = logger;
        }

        public ClassDto Get(Guid id)
        {
            try
            {
                // What the indexer does for an unknown id is up to the pool; whatever it throws is
                // logged below and rethrown.
                var item = _collectorAccessor.Get().ClassPool[id];
                return Convert(item);
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to get class from ClassPool");
                throw;
            }
        }

        public List<ClassDto> List(PageRequest request)
        {
            try
            {
                // Paging walks the pool's enumerator from the start and skips Offset items, so
                // cost grows with the offset. For Offset 20 and Limit 10 this returns items 21 to
                // 30, or fewer or none if the pool is shorter.
                var enumerable = _collectorAccessor.Get().ClassPool.GetEnumerator()
                    .ToEnumerable<IClass>()
                    .Skip(request.Offset)
                    .Take(request.Limit)
                    .Select(Convert)
                    .ToList();
                return enumerable;
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to enumerate classes in ClassPool");
                throw;
            }
        }

        public List<MemberDto> MembersList(Guid classId, PageRequest request)
        {
            try
            {
                // Same paging as List, but over the members of the class found by classId.
                var enumerable = _collectorAccessor.Get().ClassPool[classId].GetEnumerator()
                    .ToEnumerable<IMember>()
                    .Skip(request.Offset)
                    .Take(request.Limit)
                    .Select(Convert)
                    .ToList();
                return enumerable;
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to enumerate members in a class with id {classId}");
                throw;
            }
        }

        /// <summary>
        /// Copies the fields into the transport DTO one to one, with no values transformed.
        /// </summary>
        private ClassDto Convert(IClass item)
        {
            return new ClassDto
            {
                Id = item.Id,
                Name = item.Name,
                Scope = item.Scope,
                Version = item.Version,
                IsSingleton = item.isSingleton,
            };
        }

        private MemberDto Convert(IMember item)
        {
            return new MemberDto
            {
                IsKey = item.isKey,
                Name = item.Name,
                Meta = item.Meta,
                IsArray = item.IsArray,
                Param = item.Param,
                Source = item.Source,
                Type = item.Type,
            };
        }
    }
}
