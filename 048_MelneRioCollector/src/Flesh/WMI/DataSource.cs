using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Collector.Common.Management;
using MelneRio.Collector.Foundation.Apus;
using MelneRio.Collector.Foundation.Apus.Local.Connection.Management;
using ConnectionOptions = System.Management.ConnectionOptions;
using ChannelEvent = MelneRio.Collector.Foundation.Apus.Local.Connection.Management.ChannelEvent;

namespace MelneRio.Collector.Flesh.WMI
{
    /// <summary>
    /// A WMI namespace of a host, read through 050's Apus connection (_Connection) as the given user: a query gives
    /// one property map (name to value) per object; a procedure is a method called on an object (its path, the
    /// method's name and the in-parameters) and gives the out-parameters. Queries and calls run one at a time. An
    /// exception that the inspector accepts (returns true for) is not thrown: a query then gives what it read before
    /// it, a call null.
    /// </summary>
    public class DataSource : IDataSource
    {
        private readonly string _Path;
        private readonly ConnectionOptions _Options;
        private readonly SemaphoreSlim _Guard = new(1, 1);
        private readonly Dictionary<object, object> _Properties = new();
        private _Connection _Connection;

        /// <param name="hostName">The host ("." for this one).</param>
        /// <param name="namespace">The WMI namespace, e.g. root\cimv2.</param>
        /// <param name="user">The user's name and password, or null for the account the collector runs under.</param>
        public DataSource(Guid host, string hostName, Guid user, (string Name, string Password)? credentials, string @namespace)
        {
            Host = host;
            User = user;
            _Path = $@"\\{hostName}\{@namespace}";
            _Options = credentials is { } account ? new ConnectionOptions { Username = account.Name, Password = account.Password } : new ConnectionOptions();
        }

        public ILogEnvoy LogEnvoy { private get; set; }

        public Guid Host { get; }

        public Guid User { get; set; }

        public object this[object id]
        {
            get { lock (_Properties) return _Properties.TryGetValue(id, out var value) ? value : null; }
            set { lock (_Properties) _Properties[id] = value; }
        }

        public event EventHandler<IDataCollectionService.ServiceState> OnSourceStateChanged;

        public void Connect()
        {
            _Connection = new _Connection(_Path, _Options);
            OnSourceStateChanged?.Invoke(this, IDataCollectionService.ServiceState.Connected);
        }

        /// <summary>
        /// The namespace is connected by the first query or call that reaches it.
        /// </summary>
        public bool IsConnected => _Connection?.IsConnected() ?? false;

        public void Disconnect() => DisconnectAsync().GetAwaiter().GetResult();

        public Task DisconnectAsync() => DisconnectAsync(CancellationToken.None);

        public async Task DisconnectAsync(CancellationToken cancellation)
        {
            if (_Connection is null)
                return;
            await _Connection.Disconnect().WaitAsync(cancellation);
            _Connection = null;
            OnSourceStateChanged?.Invoke(this, IDataCollectionService.ServiceState.Disconnected);
        }

        #region Queries

        public IEnumerable ExecQuery(object query) => ExecQueryAsync(query).GetAwaiter().GetResult();
        public IEnumerable ExecQuery(object query, Func<Exception, bool> inspector) => ExecQueryAsync(query, inspector).GetAwaiter().GetResult();
        public IEnumerable ExecQuery(object query, CancellationToken cancellation) => ExecQueryAsync(query, cancellation).GetAwaiter().GetResult();
        public IEnumerable ExecQuery(object query, CancellationToken cancellation, Func<Exception, bool> inspector) => ExecQueryAsync(query, cancellation, inspector).GetAwaiter().GetResult();
        public IEnumerable ExecQuery(object query, int blockSize) => ExecQueryAsync(query, blockSize).GetAwaiter().GetResult();
        public IEnumerable ExecQuery(object query, int blockSize, Func<Exception, bool> inspector) => ExecQueryAsync(query, blockSize, inspector).GetAwaiter().GetResult();
        public IEnumerable ExecQuery(object query, int blockSize, CancellationToken cancellation) => ExecQueryAsync(query, blockSize, cancellation).GetAwaiter().GetResult();
        public IEnumerable ExecQuery(object query, int blockSize, CancellationToken cancellation, Func<Exception, bool> inspector) => ExecQueryAsync(query, blockSize, cancellation, inspector).GetAwaiter().GetResult();

        public Task<IEnumerable> ExecQueryAsync(object query) => ExecQueryAsync(query, 1, CancellationToken.None, null);
        public Task<IEnumerable> ExecQueryAsync(object query, Func<Exception, bool> inspector) => ExecQueryAsync(query, 1, CancellationToken.None, inspector);
        public Task<IEnumerable> ExecQueryAsync(object query, CancellationToken cancellation) => ExecQueryAsync(query, 1, cancellation, null);
        public Task<IEnumerable> ExecQueryAsync(object query, CancellationToken cancellation, Func<Exception, bool> inspector) => ExecQueryAsync(query, 1, cancellation, inspector);
        public Task<IEnumerable> ExecQueryAsync(object query, int blockSize) => ExecQueryAsync(query, blockSize, CancellationToken.None, null);
        public Task<IEnumerable> ExecQueryAsync(object query, int blockSize, Func<Exception, bool> inspector) => ExecQueryAsync(query, blockSize, CancellationToken.None, inspector);
        public Task<IEnumerable> ExecQueryAsync(object query, int blockSize, CancellationToken cancellation) => ExecQueryAsync(query, blockSize, cancellation, null);

        /// <summary>
        /// Runs the WQL query (a string) and gives a property map for each object, in the order they came.
        /// </summary>
        public async Task<IEnumerable> ExecQueryAsync(object query, int blockSize, CancellationToken cancellation, Func<Exception, bool> inspector)
        {
            var objects = new List<IDictionary<string, object>>();
            await Run(
                connection => connection.Query((string)query).BlockSize(blockSize).Execute(cancellation),
                @object => objects.Add(Map(@object)),
                inspector, cancellation);
            return objects;
        }

        #endregion

        #region Procedures

        public object ExecProcedure(object argument) => ExecProcedureAsync(argument).GetAwaiter().GetResult();
        public object ExecProcedure(object argument, Func<Exception, bool> inspector) => ExecProcedureAsync(argument, inspector).GetAwaiter().GetResult();
        public object ExecProcedure(object argument, CancellationToken cancellation) => ExecProcedureAsync(argument, cancellation).GetAwaiter().GetResult();
        public object ExecProcedure(object argument, CancellationToken cancellation, Func<Exception, bool> inspector) => ExecProcedureAsync(argument, cancellation, inspector).GetAwaiter().GetResult();

        public Task<object> ExecProcedureAsync(object argument) => ExecProcedureAsync(argument, CancellationToken.None, null);
        public Task<object> ExecProcedureAsync(object argument, Func<Exception, bool> inspector) => ExecProcedureAsync(argument, CancellationToken.None, inspector);
        public Task<object> ExecProcedureAsync(object argument, CancellationToken cancellation) => ExecProcedureAsync(argument, cancellation, null);

        /// <summary>
        /// The argument is (object path, method name, in-parameters or null); the result is the out-parameters'
        /// property map.
        /// </summary>
        public async Task<object> ExecProcedureAsync(object argument, CancellationToken cancellation, Func<Exception, bool> inspector)
        {
            var (path, method, arguments) = ((string, string, Dictionary<string, object>))argument;
            IDictionary<string, object> result = null;
            await Run(
                connection => connection.Call(path, method).Arguments(arguments).Execute(cancellation),
                @object => result = Map(@object),
                inspector, cancellation);
            return result;
        }

        /// <summary>
        /// The in-parameters of a method of the object at the path (a class, for a static method) as WMI declares them;
        /// null when WMI finds no such method (or object).
        /// </summary>
        public IReadOnlyList<(string Name, CimType Type, bool IsArray)> GetMethodParameters(string path, string method)
        {
            using var target = new ManagementObject(new ManagementScope(_Path, _Options), new ManagementPath(path), null);
            try
            {
                using var parameters = target.SafeGetMethodParameters(method);
                return parameters?.Properties.Cast<PropertyData>().Select(parameter => (parameter.Name, parameter.Type, parameter.IsArray)).ToList()
                       ?? new List<(string, CimType, bool)>();
            }
            catch (ManagementException e) when (e.ErrorCode == ManagementStatus.NotFound)
            {
                return null;
            }
        }

        #endregion

        private async Task Run(Func<_Connection, Task<Foundation.Apus.Outcome>> execute, Action<ManagementBaseObject> read,
                               Func<Exception, bool> inspector, CancellationToken cancellation)
        {
            var connection = _Connection ?? throw new InvalidOperationException("The data source is not connected.");
            // The objects are disposed once their event is over, so they are read within it.
            void OnEvent(object sender, Foundation.Apus.Connection.ChannelEvent @event)
            {
                if (@event is ChannelEvent portion)
                    read(portion.ManagementBaseObject);
            }

            await _Guard.WaitAsync(cancellation);
            connection.Events += OnEvent;
            try
            {
                var outcome = await execute(connection);
                if (outcome.Kind == OutcomeKind.Cancel)
                    throw new OperationCanceledException(cancellation);
                if (outcome.TryGetException(out var exception) && !(inspector?.Invoke(exception) ?? false))
                    throw exception;
            }
            finally
            {
                connection.Events -= OnEvent;
                _Guard.Release();
            }
        }

        private static IDictionary<string, object> Map(ManagementBaseObject @object)
        {
            var map = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyData property in @object.Properties)
                map[property.Name] = property.Value;
            return map;
        }

        #region Not for WMI

        // Instances by key, counts, segments and the requester's messages are the backup server's (SQL and RPC)
        // sources'; nothing in the build asks a WMI source for them.
        public object GetInstance(object key) => throw new NotSupportedException();
        public object GetInstance(object key, Func<Exception, bool> inspector) => throw new NotSupportedException();
        public object GetInstance(object key, CancellationToken cancellation) => throw new NotSupportedException();
        public object GetInstance(object key, CancellationToken cancellation, Func<Exception, bool> inspector) => throw new NotSupportedException();
        public Task<object> GetInstanceAsync(object key) => throw new NotSupportedException();
        public Task<object> GetInstanceAsync(object key, Func<Exception, bool> inspector) => throw new NotSupportedException();
        public Task<object> GetInstanceAsync(object key, CancellationToken cancellation) => throw new NotSupportedException();
        public Task<object> GetInstanceAsync(object key, CancellationToken cancellation, Func<Exception, bool> inspector) => throw new NotSupportedException();

        public Task<int> ExecCountProcedure(string table, long lower, long upper, CancellationToken cancellation, Func<Exception, bool> inspector)
            => throw new NotSupportedException();

        public IAsyncEnumerable<Response> ExecQuerySegment(string table, string scale, long lower, long upper, string filter,
            CancellationToken cancellation, Func<Exception, bool> inspector, bool checkResult = false) => throw new NotSupportedException();

        public IAsyncEnumerable<Response> ExecQueryFull(string table, string filter, CancellationToken cancellation,
            Func<Exception, bool> inspector, bool checkResult = false) => throw new NotSupportedException();

        public Task<Cyleno.DM.Requester.Response> GetResponse(Cyleno.DM.Requester.Message.Message message, CancellationToken cancellation,
            Func<Exception, bool> inspector) => throw new NotSupportedException();

        #endregion
    }
}
