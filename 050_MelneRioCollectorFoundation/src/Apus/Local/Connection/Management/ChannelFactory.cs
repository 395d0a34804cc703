/*
 * Creates WMI channels for one namespace, locally or on a remote host. The constructor builds the
 * factory's name, gets the "Connections" log and looks up the configured host's name once for the
 * Host property. Create then builds a ManagementScope for each call on the collector's scheduler.
 * It wraps that scope in a Connection, and the Connection in a Channel that shares the same
 * dispenser and id.
 */
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;
using MelneRio.Collector.Foundation.Apus.Dust.Cancellation;
using MelneRio.Collector.Foundation.Apus.Local.Instance;
using MelneRio.Collector.Foundation.Apus.Local.Log;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

public class ChannelFactory : Foundation.Apus.Connection.IChannelFactory, IChannelFactory
{
    private readonly Collector _Collector;
    private readonly IManagerService _Manager;
    private readonly string _Name;
    private readonly ChannelOptions _Options;
    private readonly string _Host;
    private readonly string _Namespace;
    private readonly Log.Log _Log;

    public ChannelFactory(Collector collector, IManagerService manager, ulong id, string @namespace, ChannelOptions options)
    {
        // Times the whole constructor so the "constructed" log entry at the end can report how
        // long setup took.
        var stopWatch = System.Diagnostics.Stopwatch.StartNew();

        _Collector = collector;
        _Manager = manager;
        _Name = _CreateName(_Manager as IManagerNamingService, id);
        _Namespace = @namespace;
        _Options = options;

        var manager_ = _Collector.Inventory.GetSync<LogManager>("Log.Manager");
        _Log = manager_.Get("Connections");

        _Host = Timeout.InfiniteTimeSpan.Function(async (token) => ((global::MelneRio.Collector.Foundation.Apus.Local.Instance.Host?)(await _Collector.Inventory.Get(_Options.Connection.Host.Value!)))!.Name);

        // Builds a nested name: the short Dispenser name for the id becomes the input for the
        // ChannelFactory name.
        string _CreateName(IManagerNamingService service, ulong f) => service.CreateName(IManagerNamingService.Component.ChannelFactory, service.CreateName(IManagerNamingService.Component.Dispenser, IManagerNamingService.Format.Short, f));

        stopWatch.Stop();
        _Log.Info().Header(_Name + ": constructed", stopWatch.Elapsed).Commit();
    }

    public Task<Foundation.Apus.Connection.Channel> Create(ulong id, Foundation.Apus.Connection.Dispenser dispenser, CancellationToken cancellation)
    {
        // The token only stops the work from being queued or started; once the delegate runs, it
        // does not check the token.
        return Task.Factory.StartNew<Foundation.Apus.Connection.Channel>(() =>
        {
            var hostInstance = _Manager.GetHost(_Options.Connection.Host.Value);
            // True when no host is configured or the configured host is local, so a local path
            // with no host prefix is used.
            var typeInstance = !_Options.Connection.Host.IsSpecified || (_Options.Connection.Host.IsSpecified && hostInstance.IsLocal);
            // For example, host "srv1" with namespace "root\cimv2" gives \\srv1\root\cimv2.
            var path = typeInstance ? new ManagementPath(_Namespace) : new ManagementPath(@"\\" + hostInstance.Name + @"\" + _Namespace);
            var options = (System.Management.ConnectionOptions)_Options.Connection;

            // Credentials are set only for remote connections, because WMI rejects user
            // credentials on local ones.
            if (!typeInstance && _Options.Connection.User.IsSpecified)
            {
                var userInstance = _Manager.GetUser(_Options.Connection.User.Value!);

                // If the configured user is the current user, no credentials are set, so the
                // process's own identity is used.
                if (!Net.Util.IsCurrentFullyQualifiedUser(userInstance.Name!))
                {
                    options.Username = userInstance.Name;
                    options.Password = userInstance.Password;
                }
            }

            var scope = new ManagementScope(path, options);
            var connection = new Connection(_Collector, dispenser, id, scope);

            return new Channel(_Collector, dispenser, id, new ConnectionOptions(_Options), connection);
        }, cancellation, TaskCreationOptions.None, _Collector.Scheduler);
    }

    public string Host => _Host;

    public string Namespace => _Namespace;
}
