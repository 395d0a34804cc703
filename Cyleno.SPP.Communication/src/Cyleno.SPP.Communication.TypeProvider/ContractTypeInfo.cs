using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.SPP.Communication.TypeProvider;

/// <summary>
/// A remote contract interface as the wire sees it: its name and its methods by wire name.
/// </summary>
public sealed class ContractTypeInfo
{
    private const int DefaultTimeoutMilliseconds = 60000;

    private static readonly ConcurrentDictionary<Type, ContractTypeInfo> Cache = new();

    private readonly Dictionary<MethodInfo, RemoteMethod> _byMethod = new();
    private readonly Dictionary<string, RemoteMethod> _byWireName = new(StringComparer.Ordinal);

    private ContractTypeInfo(Type interfaceType)
    {
        InterfaceType = interfaceType;
        // A contract without a declared name goes by the interface's full name.
        Name = interfaceType.GetCustomAttribute<TypeContractDeclarationAttribute>()?.Name ?? interfaceType.FullName;

        // GetMethods on an interface does not return members of its base interfaces, so those are
        // added here. The members of IRemoteContract itself are left out.
        var methods = interfaceType.GetMethods()
            .Concat(interfaceType.GetInterfaces().Where(i => i != typeof(IRemoteContract)).SelectMany(i => i.GetMethods()));
        foreach (var method in methods)
        {
            var remote = new RemoteMethod(method);
            _byMethod[method] = remote;
            // Methods are keyed by wire name and wire argument count, so a later method with the
            // same name and count replaces an earlier one.
            _byWireName[Key(remote.Name, remote.WireArgCount)] = remote;
        }
    }

    public string Name { get; }

    public Type InterfaceType { get; }

    internal static ContractTypeInfo Get(Type interfaceType)
    {
        if (!interfaceType.IsInterface)
            throw new ArgumentException($"{interfaceType.FullName} is not an interface", nameof(interfaceType));
        // Under a race GetOrAdd may build more than one instance, but only one is kept and
        // returned for the type.
        return Cache.GetOrAdd(interfaceType, t => new ContractTypeInfo(t));
    }

    /// <summary>
    /// The contracts an object serves: its interfaces marked with TypeContractDeclaration or derived from
    /// IRemoteContract.
    /// </summary>
    internal static IReadOnlyList<ContractTypeInfo> ForImplementation(Type type)
    {
        return type.GetInterfaces()
            .Where(i => i.IsDefined(typeof(TypeContractDeclarationAttribute), false)
                        || (i != typeof(IRemoteContract) && typeof(IRemoteContract).IsAssignableFrom(i)))
            .Select(Get)
            .ToList();
    }

    internal RemoteMethod GetMethod(MethodInfo method) => _byMethod[method];

    internal RemoteMethod FindMethod(string wireName, int wireArgCount)
    {
        return _byWireName.TryGetValue(Key(wireName, wireArgCount), out var method) ? method : null;
    }

    /// <summary>
    /// For example, wire name "Ping" with 2 wire arguments gives "Ping/2".
    /// </summary>
    private static string Key(string name, int argCount) => name + "/" + argCount;

    /// <summary>
    /// One contract method: wire name, timeout, and how its parameters and result travel.
    /// </summary>
    internal sealed class RemoteMethod
    {
        public RemoteMethod(MethodInfo method)
        {
            var declaration = method.GetCustomAttribute<MethodDeclarationAttribute>();
            Method = method;
            Name = declaration?.Name ?? method.Name;
            OneWay = declaration?.OneWay ?? false;
            // Only a positive value or Timeout.Infinite (-1) is taken as declared. A missing
            // attribute, 0 or any other negative value gives 60000.
            TimeoutMilliseconds = declaration?.TimeoutMilliseconds is > 0 or Timeout.Infinite
                ? declaration.TimeoutMilliseconds
                : DefaultTimeoutMilliseconds;
            Parameters = method.GetParameters();
            // A CancellationToken parameter never travels, so (int, string, CancellationToken)
            // counts 2.
            WireArgCount = Parameters.Count(p => p.ParameterType != typeof(CancellationToken));

            var returnType = method.ReturnType;
            IsAsync = typeof(Task).IsAssignableFrom(returnType);
            // A non-generic Task leaves ValueType and TaskResult null.
            if (IsAsync && returnType.IsGenericType)
            {
                ValueType = returnType.GetGenericArguments()[0];
                TaskResult = typeof(Task<>).MakeGenericType(ValueType).GetProperty(nameof(Task<int>.Result));
            }
            else if (!IsAsync && returnType != typeof(void))
            {
                ValueType = returnType;
            }
        }

        public MethodInfo Method { get; }

        public string Name { get; }

        public bool OneWay { get; }

        public int TimeoutMilliseconds { get; }

        public ParameterInfo[] Parameters { get; }

        public int WireArgCount { get; }

        /// <summary>
        /// True when the method returns Task or Task of T.
        /// </summary>
        public bool IsAsync { get; }

        /// <summary>
        /// The type of the value that travels back; null for void and Task.
        /// </summary>
        public Type ValueType { get; }

        public PropertyInfo TaskResult { get; }
    }
}
