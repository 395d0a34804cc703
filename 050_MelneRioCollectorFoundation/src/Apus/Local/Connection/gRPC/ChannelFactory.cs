/*
 * Builds gRPC channels on the collector's scheduler from shared channel options. The constructor
 * works out a name for its log lines, opens the "Connections" log, resolves the configured host's
 * instance name and logs how long construction took. Each Create call looks up the configured host
 * and user through the manager, then makes a new Connection and a new ConnectionOptions from the
 * factory options. It returns the two wrapped in a Channel.
 */
using System.Threading;
using System.Threading.Tasks;
using static MelneRio.Collector.Foundation.Apus.Dust.Cancellation.TimeSpanExtension;

using MelneRio.Collector.Foundation.Apus.Connection;
using static MelneRio.Collector.Foundation.Apus.Connection.IManagerNamingService;
using MelneRio.Collector.Foundation.Apus.Instance;
using MelneRio.Collector.Foundation.Apus.Local.Instance;
using MelneRio.Collector.Foundation.Apus.Local.Log;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
    public class ChannelFactory : Apus.Connection.IChannelFactory, IChannelFactory
    {
        #region Private

        /// <summary>
        /// The factory's log name is derived from the dispenser name for the same id, in its short
        /// format.
        /// </summary>
        private static string _CreateName(IManagerNamingService service, ulong id)
        {
            return service.CreateName(Component.ChannelFactory, service.CreateName(Component.Dispenser, Format.Short, id));
        }

        #endregion


        public ChannelFactory(Collector collector, IManagerService manager, ulong id, ChannelOptions options)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();

            _Collector = collector;
            _Manager = manager;

            _Name = _CreateName(_Manager as IManagerNamingService, id);
            _Options = options;

            var logs = _Collector.Inventory.GetSync<LogManager>("Log.Manager");
            _Log = logs.Get("Connections");

            // The async lambda looks up the configured host in the inventory and takes its Name;
            // the Function extension on Timeout.InfiniteTimeSpan produces the value kept as _Host.
            _Host = Timeout.InfiniteTimeSpan.Function(async token =>
                (await _Collector.Inventory.Get(_Options.Connection.Host.Value) as Apus.Local.Instance.Host).Name);

            clock.Stop();
            _Log.Info().Header($"{_Name}: constructed", clock.Elapsed).Commit();
        }


        public Task<Apus.Connection.Channel> Create(ulong id, Apus.Connection.Dispenser dispenser, CancellationToken cancellation)
        {
            // Runs on the collector's scheduler; if the token is already cancelled before the task
            // starts, the task ends cancelled and builds nothing.
            return Task.Factory.StartNew<Apus.Connection.Channel>(() =>
            {
                var host = _Manager.GetHost(_Options.Connection.Host.Value);
                var user = _Manager.GetUser(_Options.Connection.User.Value);

                var connection = new Connection(_Collector, dispenser, id, host, user);
                // Each channel gets its own ConnectionOptions built from the factory's
                // ChannelOptions, so channels from one factory never share an options object.
                var options = new ConnectionOptions(_Options);

                return new Channel(_Collector, dispenser, id, options, connection);
            }
            , cancellation
            , TaskCreationOptions.None
            , _Collector.Scheduler);
        }


        public string Host => _Host;


        #region Data

        private readonly Collector _Collector;
        private readonly IManagerService _Manager;

        private readonly string _Name;
        private readonly ChannelOptions _Options;
        private readonly string _Host;

        private readonly Log.Log _Log;

        #endregion
    }
}
