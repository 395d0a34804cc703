/*
 * Creates a new DataCollectionServiceContext on every Get call, using the connection string that
 * the notifications connection-string provider resolves at that moment; the caller owns and
 * disposes each returned context.
 */
using MelneRio.Agent.DataCollectionService.EF.Connection;

namespace MelneRio.Agent.DataCollectionService.EF
{
    public class ContextProvider : IContextProvider
    {
        private readonly INotificationsDbConnectionStringProvider _connectionStringProvider;

        public ContextProvider(INotificationsDbConnectionStringProvider connectionStringProvider)
        {
            _connectionStringProvider = connectionStringProvider;
        }

        public DataCollectionServiceContext Get()
        {
            return new DataCollectionServiceContext(_connectionStringProvider.Resolve());
        }
    }
}
