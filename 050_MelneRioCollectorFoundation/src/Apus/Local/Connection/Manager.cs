/*
 * Implements the local connection manager, which hands out dispensers that each serve channels to
 * one host as one user. The constructor reads tunable periods from the registry, opens the
 * 'Connections' log and completes the distributor task. The fluent builders from Management, gRPC
 * and Priority end in one of the two Create methods, which take an id, build a channel factory,
 * register the dispenser with the distributor, apply stored quotas and record it. Policy builds
 * the quota map that those Create calls read, Dismiss returns a dispenser and frees its id for
 * reuse, and CreateName gives every component its log name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;
using MelneRio.Collector.Foundation.Apus.Dust;
using MelneRio.Collector.Foundation.Apus.Instance;
using MelneRio.Collector.Foundation.Apus.Local.Connection.Management;
using MelneRio.Collector.Foundation.Apus.Local.Log;
using MelneRio.Collector.Foundation.Apus.Resource;

using Microsoft.Win32;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
        : Apus.Connection.Manager,
          IManagerService,
          IManagerNamingService,
          IManagerRegistryService
    {
        /// <summary>
        /// The log settings must be initialized before the log is created below; core may be null,
        /// in which case the registry is not read and the setting defaults stay.
        /// </summary>
        public Manager(Collector collector, Guid guid, ulong id,
                       Apus.Local.Resource.Producer.ConnectionManager.ICore core)
        {
            // Current time
            var time = Stopwatch.StartNew();

            // Imports
            _Id = id;
            // With no extra arguments CreateName resolves to its Default-format overload, which
            // gives CM#0 for the manager.
            _Name = CreateName(IManagerNamingService.Component.Manager);
            _Origin = guid;

            Descriptor = new Apus.Local.Resource.Producer.ConnectionManager.Resource.Descriptor();

            _Collector = collector;
            // This node is handed to the distributor and exposed as IManagerService.Termination.
            _Termination = CancellationNode.Create();
            _Catalog = collector.Catalog;
            // Fresh defaults; every builder works on a clone of these, so builder calls never
            // alter them.
            _CommonOptions = new CommonOptions();
            _ManagementOptions = new ManagementOptions();

            // Log
            LogSettingsManager.ThrowIfUninitialized();

            // The log is created through the inventory's log manager under the name Connections,
            // with level and file limits taken from LogSettingsManager.
            _Log = _Collector
                .Inventory
                .GetSync<LogManager>("Log.Manager")
                .Create("Connections", new LogConfig
                {
                    Name = "Common",
                    Path = Path.Combine(LogSettingsManager.BasePath, "MelneRio.Collector", "Connection.Manager"),
                    Level = LogSettingsManager.Level.Value,
                    FileSizeLimitBytes =
                        LogSettingsManager.FileSizeLimitBytes.Value,
                    FilesCountLimit = LogSettingsManager.FilesCountLimit.Value,
                    ArchivesCountLimit = LogSettingsManager.ArchivesCountLimit.Value,
                    LogWidth = 100
                });

            // Configurable values
            if (core is not null &&
                _RegistryKey(core, out var registry))
            {
                // The key from _RegistryKey is owned here and closed when the block ends; each
                // value below is read in its own try, so one bad entry loses only its own setting.
                using (registry)
                {
                    try
                    {
                        var value = registry.GetValue("Collector.Connection.Manager.Distributor.Plan.Period",
                                                      TimeSpan.FromMinutes(10).TotalMilliseconds);

                        DistributorPlanPeriod =
                            TimeSpan.FromMilliseconds(Convert.ToDouble(value));
                    }
                    catch { /* just keep default */ }

                    try
                    {
                        // A whole number of tries, 10 when the value is missing.
                        var value = registry.GetValue("Collector.Connection.AccessDenied.UpbeatTries",
                                                      10);

                        DispenserAccessDeniedUpbeatTries = Convert.ToInt32(value);
                    }
                    catch { /* just keep default */ }

                    try
                    {
                        // Stored in seconds; the default 3600 is one hour. Example: a value of 900
                        // gives a 15-minute interval.
                        var value = registry.GetValue("Collector.Connection.AccessDenied.RetryInterval",
                                                      TimeSpan.FromHours(1).TotalSeconds);

                        DispenserAccessDeniedRetryInterval =
                            TimeSpan.FromSeconds(Convert.ToDouble(value));
                    }
                    catch { /* just keep default */ }
                }
            }

            // Show representation
            _Log.Info()
                .Header("Log 'Connections' started.", time.Elapsed)
                    .Line("Objects relations chart:")
                    .Indent()
                    .Line("CM#0", "Connection Manager - Manages connections based on quotas.      ")
                    .Line("├─[1] .Distributor", "Distributor - Distributes connection quotas between dispensers.")
                    .Line("└─[*] .D#{…}", "Dispenser - Provides channels for requests.                    ")
                    .Line("       ├─[1] .CF", "Channel Factory - Creates channels.                            ")
                    .Line("       └─[*] .Ch#{…}", "Channel - Executes requests asynchronously.                    ")
                    .Line("              └─[1] .Cn", "Connection - Execute a request until get response.             ")
                    .Line(string.Empty)
                .Commit();

            // Create and notify distributor
            _Distributor.SetResult(new Distributor(_Collector, this, _Termination));

            // Show diagnostics
            time.Stop();

            // The elapsed time covers reading the registry, opening the log and creating the
            // distributor.
            _Log.Info()
                .Header($"{_Name}: constructed", time.Elapsed)
                .Commit();
        }

        #region fields
        private readonly Collector _Collector;
        private readonly CancellationNode _Termination;
        private readonly string _Name;
        private readonly Catalog _Catalog;
        private readonly CommonOptions _CommonOptions;
        private readonly ManagementOptions _ManagementOptions;
        /// <summary>
        /// The quota map last handed over by the policy builder's Apply; null until then, and
        /// Create applies no quotas while it is null.
        /// </summary>
        private Dictionary<string, uint> _Quotas;
        /// <summary>
        /// Last id issued by increment; ids start at 1 because the first Interlocked.Increment
        /// turns 0 into 1.
        /// </summary>
        private long DispenserId_;
        private readonly Apus.Local.Log.Log _Log;
        #endregion

        #region settings
        /// <summary>
        /// The three settings here keep these initial values unless the constructor reads a valid
        /// registry value; they are read-only afterwards.
        /// </summary>
        public TimeSpan DistributorPlanPeriod { get; } = TimeSpan.FromMinutes(10);

        public int DispenserAccessDeniedUpbeatTries { get; } = 10;

        public TimeSpan DispenserAccessDeniedRetryInterval { get; } = TimeSpan.FromHours(1);
        #endregion

        #region internals
        /// <summary>
        /// Completed at the end of the constructor; Create and Dismiss await its task rather than
        /// read a plain field.
        /// </summary>
        private readonly TaskCompletionSource<Distributor> _Distributor = new();
        /// <summary>
        /// Ids of dismissed dispensers. As a stack it hands out the most recently freed id first:
        /// after dismissing 2 and then 3, the next two dispensers get 3 and 2, and the one after
        /// that gets a new id.
        /// </summary>
        private readonly ConcurrentStack<ulong> Free_ = new();
        /// <summary>
        /// Live dispensers by id, always accessed under a lock on the dictionary itself.
        /// </summary>
        private readonly Dictionary<ulong, Apus.Connection.Dispenser> _Dispensers = new();

        /// <summary>
        /// Builds a management dispenser: takes an id, looks up host and user names from the ids in
        /// options, forms the names, then on the collector scheduler creates the channel factory
        /// and the dispenser, applies quotas, registers it and logs the result.
        /// </summary>
        private async Task<Apus.Connection.Dispenser> Create(string namespc, Management.ChannelOptions options,
                                                             CancellationToken cancellation)
        {
            // Takes free id or increment by 1.
            ulong NextId() => Free_.TryPop(out var id) ? id : Convert.ToUInt64(Interlocked.Increment(ref DispenserId_));
            var time = Stopwatch.StartNew();

            // NextId runs as a task on the collector scheduler, the same scheduler on which
            // Dismiss pushes freed ids.
            var result =
                await Task.Factory.StartNew(NextId, CancellationToken.None,
                                            TaskCreationOptions.None, _Collector.Scheduler);

            var DispenserId = result;
            // The host and user ids must already be in options; the builders write them before
            // calling Create, deploying catalog resources if any were given.
            var host = await _Collector.Inventory.Get(options.Connection.Host.Value);
            var Host = host as Host;
            var HostName = Host.Name;
            var user = await _Collector.Inventory.Get(options.Connection.User.Value);
            var User = user as User;
            var UserName = User.Name;
            var ShortName = CreateName(IManagerNamingService.Component.Dispenser,
                                       IManagerNamingService.Format.Short, DispenserId);
            // Example: id 7, host srv01 and root\cimv2 give the short name D#07 and the full name
            // D#07(wmi:srv01/ms.default).
            var FullName = CreateName(IManagerNamingService.Component.Dispenser,
                                      IManagerNamingService.Format.Full, DispenserId, HostName, namespc);

            // StartNew with an async lambda returns a task of a task; Unwrap yields the dispenser
            // task itself.
            var dispenser
                = await Task.Factory.StartNew(async () =>
                {
                    // Waits for the distributor that the constructor provides.
                    var distributor = await _Distributor.Task;

                    var factory = new Management.ChannelFactory(_Collector, this, DispenserId, namespc, options);
                    var dispenser = distributor.CreateDispenser(DispenserId, FullName, ShortName, this, factory);

                    if (_Quotas is not null)
                    {
                        foreach (var quota in _Quotas)
                        {
                            // A quota reaches only matching dispensers. The key @host stands for
                            // the dispenser's own host, so it always matches; @root and @wmi match
                            // every management dispenser; any other key, such as a host name, a
                            // user name or @user, matches only when it equals the host name.
                            string name = quota.Key == "@host"
                                ? HostName
                                : quota.Key;

                            var propagate = name switch
                            {
                                "@root" or "@wmi" => true,
                                _ => name == HostName,
                            };

                            if (!propagate)
                                continue;

                            // The limit can only tighten: with an existing limit of 10, a stored
                            // quota of 4 makes it 4, while a quota of 20 leaves it at 10.
                            var _quota = distributor.EnsureQuota(name).Propagate(dispenser);
                            _quota.Limit = Math.Min(_quota.Limit, quota.Value);
                        }
                    }

                    // Registered only after quotas are applied, so a dispenser found in the map
                    // already carries its limits.
                    lock (_Dispensers) _Dispensers[DispenserId] = dispenser;

                    return dispenser;
                }, CancellationToken.None,
                   TaskCreationOptions.None, _Collector.Scheduler)
                .Unwrap();

            time.Stop();

            // Report
            await _Log.Info()
                .Header($"{_Name}: Dispenser '{ShortName}' created", time.Elapsed)
                .Line("General features:")
                    .Indent()
                    .Line("Full name", FullName)
                    .Line("Channel type", "Management")
                    .Line("Host", HostName)
                    .Line("User", UserName)
                    .Line("Namespace", namespc)
                    .Async()
                .Commit();

            return dispenser;
        }

        /// <summary>
        /// Same steps as the management overload, for gRPC: the channel factory takes no namespace,
        /// and the full name puts gRPC in the namespace slot, for example D#03(wmi:srv01/gRPC).
        /// </summary>
        private async Task<Apus.Connection.Dispenser> Create(gRPC.ChannelOptions options,
                                                             CancellationToken cancellation)
        {
            // Takes free id or increment by 1.
            ulong NextId() => Free_.TryPop(out var id) ? id : Convert.ToUInt64(Interlocked.Increment(ref DispenserId_));
            var time = Stopwatch.StartNew();

            var result =
                await Task.Factory.StartNew(NextId, CancellationToken.None,
                                            TaskCreationOptions.None, _Collector.Scheduler);

            var DispenserId = result;
            var host = await _Collector.Inventory.Get(options.Connection.Host.Value);
            var Host = host as Host;
            var HostName = Host.Name;
            var user = await _Collector.Inventory.Get(options.Connection.User.Value);
            var User = user as User;
            var UserName = User.Name;
            var ShortName = CreateName(IManagerNamingService.Component.Dispenser,
                                       IManagerNamingService.Format.Short, DispenserId);
            var FullName = CreateName(IManagerNamingService.Component.Dispenser,
                                      IManagerNamingService.Format.Full, DispenserId, HostName, "gRPC");

            // Here the cancellation token is given to StartNew, so a token already cancelled
            // before the task starts cancels it.
            var dispenser
                = await Task.Factory.StartNew(async () =>
                {
                    var distributor = await _Distributor.Task;

                    var factory
                        = new gRPC.ChannelFactory(_Collector, this, DispenserId, options);

                    var dispenser = distributor.CreateDispenser(DispenserId, FullName, ShortName, this, factory);

                    if (_Quotas is not null)
                    {
                        foreach (var quota in _Quotas)
                        {
                            string name = quota.Key == "@host"
                                ? HostName
                                : quota.Key;

                            // The gRPC form of the quota match: @grpc takes the place of @wmi,
                            // while @root and the host-name rules are unchanged.
                            var propagate = name switch
                            {
                                "@root" or "@grpc" => true,
                                _ => name == HostName,
                            };

                            if (!propagate)
                                continue;

                            var _quota = distributor.EnsureQuota(name).Propagate(dispenser);
                            _quota.Limit = Math.Min(_quota.Limit, quota.Value);
                        }
                    }

                    // As in the management overload, registration follows quota setup.
                    lock (_Dispensers) _Dispensers[DispenserId] = dispenser;

                    return dispenser;
                }, cancellation, TaskCreationOptions.None, _Collector.Scheduler)
                .Unwrap();

            time.Stop();

            // Report
            await _Log.Info()
                .Header($"{_Name}: Dispenser '{ShortName}' created", time.Elapsed)
                .Line("General features:")
                    .Indent()
                    .Line("Full name", FullName)
                    .Line("Channel type", "gRPC")
                    .Line("Host", HostName)
                    .Line("User", UserName)
                    .Async()
                .Commit();

            return dispenser;
        }

        /// <summary>
        /// Opens the configured subkey under the local machine hive, or the default service path
        /// when core gives no RegistryBase. Returns false with key null when the subkey is absent
        /// or opening throws; on true the caller owns the key and must dispose it.
        /// </summary>
        internal static bool _RegistryKey(Apus.Local.Resource.Producer.ConnectionManager.ICore core, out RegistryKey key)
        {
            key = null;

            try
            {
                // Only the base key is disposed here; the subkey opened from it stays open and
                // goes to the caller.
                using (var root = RegistryKey.OpenBaseKey(_Defaults.HiveKey, RegistryView.Default))
                {
                    key = root.OpenSubKey(core.RegistryBase ?? "SOFTWARE\\Cyleno\\Cyleno One Monitor\\Service\\");
                    return key is not null;
                }
            }
            catch
            {
                return false;
            }
        }

        private static class _Defaults
        {
            public const RegistryHive HiveKey = RegistryHive.LocalMachine;
        }
        #endregion

        #region IManager

        public override ulong Id => _Id;
        private readonly ulong _Id;

        public override Guid Origin => _Origin;
        private readonly Guid _Origin;

        public override Apus.Descriptor Descriptor { get; }

        /// <summary>
        /// The descriptor is built once in the constructor, so both overloads return that same
        /// object at once.
        /// </summary>
        public override Task<Apus.Descriptor> CreateDescriptor()
        {
            return CreateDescriptor(CancellationToken.None);
        }

        public override Task<Apus.Descriptor> CreateDescriptor(CancellationToken cancellation) => Task.FromResult(Descriptor);

        /// <summary>
        /// Starts a builder whose common options are a copy carrying the given priority; the
        /// manager's own defaults keep their priority.
        /// </summary>
        public override nType Priority(Apus.Connection.Priority priority)
        {
            return new shType(this, priority);
        }

        /// <summary>
        /// The builder copies the manager's common and management options when it is constructed.
        /// </summary>
        public override nManagementDefalut Management()
        {
            return new shManagement(this, _CommonOptions);
        }

        public override nGrpcDefault gRPC()
        {
            return new shGrpc(this, _CommonOptions);
        }

        /// <summary>
        /// Each call starts a fresh policy builder with an empty quota map; only its Apply replaces
        /// the map Create reads.
        /// </summary>
        public override nCommonPolicy Policy()
        {
            return new shPolicy(this);
        }

        /// <summary>
        /// Blocks on the inventory lookup; the result is null when the id names an instance that is
        /// not a Host, and GetUser does the same for User.
        /// </summary>
        Host IManagerService.GetHost(ulong id) =>
            _Collector.Inventory.Get<Apus.Instance.Instance>(id).Result as Host;

        User IManagerService.GetUser(ulong id) =>
            _Collector.Inventory.Get<Apus.Instance.Instance>(id).Result as User;

        /// <summary>
        /// Order: release from the distributor, remove from the map, then free the id on the
        /// collector scheduler. If an earlier step throws, the later ones are skipped and the id is
        /// not freed.
        /// </summary>
        async Task IManagerService.Dismiss(ulong id, bool erase)
        {
            var Time = Stopwatch.StartNew();

            try
            {
                (await _Distributor.Task).ReleaseDispenser(id);
                lock (_Dispensers) _Dispensers.Remove(id);

                await Task.Factory
                    .StartNew(() => Free_.Push(id), CancellationToken.None, TaskCreationOptions.None, _Collector.Scheduler);

                Time.Stop();
            }
            catch (Exception Exception)
            {
                Time.Stop();

                // On failure the exception type, the message and each stack line go into one error
                // entry before the exception is rethrown unchanged.
                var body = _Log.Error()
                    .Header(_Name + ": Dispenser dismissal", Time.Elapsed)
                    .Indent()
                    .Line("Type", Exception.GetType().ToString())
                    .Line("Message", "'" + Exception.Message + "'")
                        .Indent()
                        .Line("Stack:");

                // A null stack trace becomes an empty array, so the entry then has no stack lines.
                await (Exception.StackTrace?.Split(new[] { Environment.NewLine },
                                                   StringSplitOptions.None) ?? System.Array.Empty<string>())
                    .Aggregate(body, (fluent, line) => fluent.Line(line))
                    .Async()
                    .Commit();

                throw;
            }
        }

        CancellationNode IManagerService.Termination { get => _Termination; }
        #endregion

        #region IManagerNamingService
        public string CreateName(IManagerNamingService.Component component, params object[] vs)
        {
            return CreateName(component, IManagerNamingService.Format.Default, vs);
        }
        /// <summary>
        /// The arguments in vs are positional and depend on the component: a dispenser takes its
        /// id, plus the host and namespace for the full format; the channel factory takes the
        /// dispenser name; a channel or connection takes the dispenser name and the channel id.
        /// </summary>
        public string CreateName(IManagerNamingService.Component component,
                                 IManagerNamingService.Format format, params object[] vs)
        {
            string _Dispenser(IManagerNamingService.Format e, object[] f) =>
                e switch
                {
                    IManagerNamingService.Format.Default => _DispenserShort(f),
                    IManagerNamingService.Format.Short => _DispenserShort(f),
                    IManagerNamingService.Format.Full => _DispenserFull(f),
                    _ => throw new NotImplementedException(),
                };

            string _DispenserFull(object[] m)
            {
                var id = Convert.ToUInt64(m[0]);
                var host = Convert.ToString(m[1]);
                var space = Convert.ToString(m[2]);
                // Known namespaces map to short tags, so root\cimv2 becomes ms.default; any other
                // string, gRPC included, is kept as given, and a null namespace converts to an
                // empty string.
                var space_ =
                    space switch
                    {
                        "root\\cimv2" => "ms.default",
                        "root\\CylenoBS" => "cyleno.bs",
                        "root\\CylenoEM" => "cyleno.em",
                        _ => space,
                    };

                return $"{_DispenserShort(new object[] { id })}(wmi:{host}/{space_})";
            }

            string _DispenserShort(object[] q)
            {
                var id = Convert.ToUInt64(q[0]);
                // The 00 format pads to at least two digits: 7 gives D#07 and 123 gives D#123.
                return $"D#{Convert.ToUInt64(id):00}";
            }

            string _ChannelFactory(object[] s) =>
                $"{Convert.ToString(s[0])}.CF";

            // Example: D#07 and channel 3 give D#07.Ch#03; the connection name adds .Cn, and the
            // factory name is D#07.CF.
            string _Channel(object[] x)
            {
                var name = Convert.ToString(x[0]);
                var id = Convert.ToUInt64(x[1]);
                return $"{name}.Ch#{id:00}";
            }

            string _Connection(object[] by)
            {
                var name = Convert.ToString(by[0]);
                var id = Convert.ToUInt64(by[1]);
                return $"{name}.Ch#{id:00}.Cn";
            }

            // The manager and distributor names are fixed strings; any component not listed throws
            // NotImplementedException.
            return component switch
            {
                IManagerNamingService.Component.Manager => "CM#0",
                IManagerNamingService.Component.Distributor => "CM#0.Distributor",
                IManagerNamingService.Component.Dispenser => _Dispenser(format, vs),
                IManagerNamingService.Component.ChannelFactory => _ChannelFactory(vs),
                IManagerNamingService.Component.Channel => _Channel(vs),
                IManagerNamingService.Component.Connection => _Connection(vs),
                _ => throw new NotImplementedException(),
            };
        }
        #endregion
    }
}
