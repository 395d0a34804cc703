/*
 * Wraps a remote class description for one agent. The identity fields are copied from the DTO
 * once, while the member list is read only through a per-agent cache. Enumerating the object asks
 * that cache for its members. The cache is given GetAll as its loader, which pages the remote
 * MembersList call and maps each DTO to a member stub.
 */
using System.Collections;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.Items.Cache;

namespace MelneRio.Collector.Vcf.Proxy.Items
{
    public class ClassProxyStub : IClass, IHaveKey<Guid>
    {
        private readonly IVcfProxyProvider _proxyProvider;

        private readonly Guid _agentId;

        private readonly AgentRemoteItemsCache<string, MemberProxyStub> _membersCache;

        public ClassProxyStub(ClassDto dto, IVcfProxyProvider proxyProvider,
                              ILogger logger, Guid agentId)
        {
            _proxyProvider = proxyProvider;
            _agentId = agentId;

            Id = dto.Id;
            Name = dto.Name;
            Version = dto.Version;
            Scope = dto.Scope;
            isSingleton = dto.IsSingleton;

            // The label is built from Name and Id at construction, so a later change to the
            // settable Name does not change it.
            _membersCache = new AgentRemoteItemsCache<string, MemberProxyStub>(agentId, $"Class '{Name}' ({Id})", logger, GetAll);
        }

        public Guid Id { get; }

        public string Name { get; set; }

        public string Version { get; }

        public string Scope { get; }

        public bool isSingleton { get; }

        /// <summary>
        /// Evaluated on every access, so each remote call resolves this agent's contract anew.
        /// </summary>
        private IClassPoolContract RemoteContract => _proxyProvider.GetRemoteContract<IClassPoolContract>(_agentId);

        public IKeyFactory KeyFactory => throw new NotImplementedException("ClassProxyStub.KeyFactory");

        /// <summary>
        /// The member stubs are created by a deferred Select, so each DTO is mapped only as the
        /// sequence is enumerated.
        /// </summary>
        private IEnumerable<MemberProxyStub> GetAll()
        {
            var paging = new PagingWrapper<MemberDto>(request => RemoteContract.MembersList(Id, request), pageSize: 100);

            var memberDtos = paging.GetEnumerable();

            return memberDtos.Select(x => new MemberProxyStub(x));
        }

        /// <summary>
        /// Both explicit interface enumerators below route here.
        /// </summary>
        private IEnumerator GetEnumerator()
        {
            return _membersCache.GetAll().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IClass.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Guid Key => Id;
    }
}
