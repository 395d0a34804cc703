/*
 * A user pool for one agent that forwards each lookup, creation and listing to the agent's
 * user-pool contract. Every returned user DTO is wrapped in a new UserProxyStub and nothing is
 * cached, so two lookups of the same id give two distinct objects.
 */
using System.Collections;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector.Vcf.Proxy.Items;

namespace MelneRio.Collector.Vcf.Proxy.Proxies
{
    public class UserPoolProxy : IUserPool
    {
        private readonly IVcfProxyProvider _proxyProvider;
        private readonly Guid _agentId;

        public UserPoolProxy(IVcfProxyProvider proxyProvider, Guid agentId)
        {
            _proxyProvider = proxyProvider;
            _agentId = agentId;
        }

        private IUserPoolContract RemoteContract => _proxyProvider.GetRemoteContract<IUserPoolContract>(_agentId);

        /// <summary>
        /// Each indexer read makes a remote Get call.
        /// </summary>
        public IUser this[Guid id] => new UserProxyStub(RemoteContract.Get(id));

        public IUser Create(string name, string password)
        {
            return new UserProxyStub(RemoteContract.Create(name, password));
        }

        public IUser CreateDefault(string name, string password)
        {
            return new UserProxyStub(RemoteContract.CreateDefault(name, password));
        }

        public IUser GetOrCreateCurrent()
        {
            return new UserProxyStub(RemoteContract.GetOrCreateCurrent());
        }

        public IEnumerator GetEnumerator()
        {
            // Users are requested through the paging wrapper with a page size of 100, and each one
            // is wrapped in a stub as the enumerator reaches it.
            var paging = new PagingWrapper<UserDto>(request => RemoteContract.List(request), pageSize: 100);
            return paging.GetEnumerable().Select(x => new UserProxyStub(x)).GetEnumerator();
        }
    }
}
