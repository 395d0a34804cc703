using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        protected override Apus.Connection.Manager.Core CreateCore() => new Core(this);

        /// <summary>
        /// A management dispenser for what a Core chain recorded: its namespace, host and user, with this
        /// manager's option defaults.
        /// </summary>
        protected override async Task<Apus.Connection.Dispenser> Create(CancellationToken cancellation, Apus.Connection.Manager.Core core)
        {
            var (@namespace, host, user) = await ((Core)core).Resolve(_Catalog, cancellation);
            var options = new ChannelOptions(_CommonOptions, _ManagementOptions);
            options.Connection.Host.Value = host;
            options.Connection.User.Value = user;

            return await Create(@namespace, options, cancellation);
        }

        /// <summary>
        /// A dispenser this manager created and has not dismissed; another id throws KeyNotFoundException.
        /// </summary>
        public override Task<Apus.Connection.Dispenser> Get(int id)
        {
            lock (_Dispensers)
                return Task.FromResult(_Dispensers[Convert.ToUInt64(id)]);
        }

        // The manager-wide defaults chain: nothing in the build asks for it.
        public override nRootDefalut Default() => throw new NotSupportedException();
    }
}
