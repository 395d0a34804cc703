// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: the repository itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace System.Management;

/// <summary>
/// The hosts, namespaces, classes, instances and methods that this stand-in serves, read from a JSON file (again when
/// the file changes): the one named by WMI_STANDIN_REPOSITORY, else wmi-repository.json beside the program (none there:
/// no hosts).
/// { "host": { "credentials": { "user": "password" },
///             "root\\cimv2": { "Class": [ { "Prop": value } ],
///                              "__types": { "Class": { "Prop": "UInt32" }, "Class.Method": { "ReturnValue": "UInt32" } },
///                              "__in": { "Class.Method": { "InParam": "String" } },
///                              "__keys": { "Class": [ "Prop" ] },
///                              "__methods": { "Class.Method": { out parameters }
///                                             | [ { "when": { in parameters }, "set": { "Prop": "InParam" or value },
///                                                   "out": { out parameters } } ] } } } }
/// "__in" declares a method's in parameters, which GetMethodParameters gives without values (undeclared: none).
/// "." / localhost / this machine's name mean the local host. Untyped numbers are SInt32 (SInt64, UInt64, Real64
/// when they do not fit), DMTF texts DateTime and object paths Reference; "Type[]" marks an array. Keys without
/// "__keys": the reference properties of an association, else DeviceID, InstanceID or Name, else a singleton.
/// </summary>
internal sealed class Repository
{
    internal const string Variable = "WMI_STANDIN_REPOSITORY";
    private static Repository _current;
    internal static readonly object Sync = new();
    private readonly Dictionary<string, RepositoryHost> _hosts = new(StringComparer.OrdinalIgnoreCase);
    private (string, DateTime, long) _stamp;

    private Repository(string source) => Source = source;

    /// <summary>The repository as its file is now: read again when the file's path, time or length has changed.</summary>
    internal static Repository Current
    {
        get
        {
            lock (Sync)
            {
                var path = Environment.GetEnvironmentVariable(Variable);
                var named = !string.IsNullOrEmpty(path);
                if (!named)
                    path = Path.Combine(AppContext.BaseDirectory, "wmi-repository.json");
                var file = new FileInfo(path);
                var stamp = (path, file.Exists ? file.LastWriteTimeUtc : default, file.Exists ? file.Length : -1);
                if (_current == null || _current._stamp != stamp)
                    (_current = Load(path, named))._stamp = stamp;
                return _current;
            }
        }
    }

    internal string Source { get; }

    private static Repository Load(string path, bool named)
    {
        var repository = new Repository(path);
        if (!named && !File.Exists(path))
            return repository;
        var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
        using var document = JsonDocument.Parse(File.ReadAllText(path), options);
        foreach (var host in document.RootElement.EnumerateObject())
            repository._hosts[host.Name] = new RepositoryHost(host.Name, host.Value, path);
        return repository;
    }

    /// <summary>What ManagementScope.Connect does: find the host, check the credentials, find the namespace.</summary>
    internal RepositoryNamespace Connect(string server, string @namespace, ConnectionOptions options)
    {
        var local = IsLocal(server);
        RepositoryHost host = null;
        // The host is found only by looking up the names the repository file lists (case aside),
        // with no name resolution or network call, unlike WMI, which connects to the named machine
        // over DCOM.
        foreach (var name in local ? new[] { server ?? ".", ".", "localhost", Environment.MachineName } : new[] { server })
            if (name != null && _hosts.TryGetValue(name, out host))
                break;
        if (host == null)
            throw new COMException($"The RPC server is unavailable. (Exception from HRESULT: 0x800706BA) Host '{server}' is not in the WMI repository '{Source}'.",
                unchecked((int)0x800706BA));
        if (!string.IsNullOrEmpty(options?.Username))
        {
            if (local)
                throw new ManagementException(ManagementStatus.LocalCredentials, "ConnectServer", options.Username);
            if (host.Credentials != null &&
                !(host.Credentials.TryGetValue(options.Username, out var password) && password == options.GetPassword()))
                throw new UnauthorizedAccessException("Access is denied. (Exception from HRESULT: 0x80070005 (E_ACCESSDENIED))");
        }
        return host.FindNamespace(@namespace) ??
               throw new ManagementException(ManagementStatus.InvalidNamespace, "ConnectServer", @namespace);
    }

    internal static bool IsLocal(string server) =>
        string.IsNullOrEmpty(server) || server == "." ||
        new[] { "localhost", "127.0.0.1", "::1", Environment.MachineName, Dns.GetHostName() }
            .Contains(server, StringComparer.OrdinalIgnoreCase);
}

internal sealed class RepositoryHost
{
    private readonly Dictionary<string, RepositoryNamespace> _namespaces = new(StringComparer.OrdinalIgnoreCase);

    internal RepositoryHost(string name, JsonElement entry, string source)
    {
        ServerName = Repository.IsLocal(name) ? Environment.MachineName : name;
        foreach (var item in entry.EnumerateObject())
        {
            if (item.Name.Equals("credentials", StringComparison.OrdinalIgnoreCase))
            {
                Credentials = item.Value.EnumerateObject()
                    .ToDictionary(p => p.Name, p => p.Value.GetString(), StringComparer.OrdinalIgnoreCase);
                continue;
            }
            var path = Normalize(item.Name);
            _namespaces[path] = new RepositoryNamespace(this, path, item.Value, source);
            // The namespaces above a listed one exist too (root above root\cimv2), empty unless listed.
            for (var end = path.LastIndexOf('\\'); end > 0; end = path.LastIndexOf('\\', end - 1))
                if (!_namespaces.ContainsKey(path.Substring(0, end)))
                    _namespaces[path.Substring(0, end)] = new RepositoryNamespace(this, path.Substring(0, end), default, source);
        }
    }

    /// <summary>The __SERVER of this host's objects.</summary>
    internal string ServerName { get; }

    internal Dictionary<string, string> Credentials { get; }

    internal RepositoryNamespace FindNamespace(string path) =>
        _namespaces.TryGetValue(Normalize(path), out var found) ? found : null;

    /// <summary>The names of the namespaces one level below the given one.</summary>
    internal IEnumerable<string> Children(string path) =>
        _namespaces.Keys.Where(k => k.StartsWith(path + @"\", StringComparison.OrdinalIgnoreCase) && k.IndexOf('\\', path.Length + 1) < 0)
            .Select(k => k.Substring(path.Length + 1));

    private static string Normalize(string path) => (path ?? string.Empty).Replace('/', '\\').Trim('\\');
}

internal sealed class PropertyDef
{
    internal PropertyDef(string name, CimType type, bool isArray)
    {
        Name = name;
        Type = type;
        IsArray = isArray;
    }

    internal string Name { get; }
    internal CimType Type { get; }
    internal bool IsArray { get; }
}

internal sealed class RepositoryClass
{
    internal RepositoryClass(RepositoryNamespace @namespace, string name, List<PropertyDef> properties, string[] keys)
    {
        Namespace = @namespace;
        Name = name;
        Properties = properties;
        Keys = keys ?? DefaultKeys(properties);
    }

    internal RepositoryNamespace Namespace { get; }
    internal string Name { get; }
    internal List<PropertyDef> Properties { get; }
    internal string[] Keys { get; }
    internal List<Dictionary<string, object>> Instances { get; } = new();

    internal bool IsAssociation => Properties.Any(p => p.Type == CimType.Reference && !p.IsArray);

    internal PropertyDef Find(string name) => Properties.Find(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

    /// <summary>A copy of an instance that the caller may change; only the listed properties when given.</summary>
    internal WbemObject Snapshot(Dictionary<string, object> instance, ICollection<string> only = null)
    {
        var result = new WbemObject(Name, Namespace, Keys, instance == null);
        foreach (var property in Properties)
            if (only == null || only.Contains(property.Name, StringComparer.OrdinalIgnoreCase))
                result.Add(property, CimValue.Copy(instance == null ? null : instance.GetValueOrDefault(property.Name)));
        return result;
    }

    internal WbemObject[] SnapshotAll()
    {
        lock (Repository.Sync)
            return Instances.Select(i => Snapshot(i)).ToArray();
    }

    /// <summary>The instance that a path names: by its keys (a nameless key is the only key), or the singleton.</summary>
    internal Dictionary<string, object> FindInstance(ManagementPath path)
    {
        if (path.IsSingleton)
            return Keys.Length == 0 ? Instances.FirstOrDefault() : null;
        if (path.Keys.Count == 0)
            return null;
        return Instances.FirstOrDefault(instance => path.Keys.All(key =>
        {
            var property = Find(key.Name ?? (Keys.Length == 1 ? Keys[0] : string.Empty));
            return property != null && CimValue.KeyEquals(instance.GetValueOrDefault(property.Name), property, key.Value);
        }));
    }

    private static string[] DefaultKeys(List<PropertyDef> properties)
    {
        var references = properties.Where(p => p.Type == CimType.Reference && !p.IsArray).Select(p => p.Name).ToArray();
        if (references.Length > 0)
            return references;
        var key = new[] { "DeviceID", "InstanceID", "Name" }
            .FirstOrDefault(k => properties.Any(p => p.Name.Equals(k, StringComparison.OrdinalIgnoreCase)));
        return key == null ? Array.Empty<string>() : new[] { properties.First(p => p.Name.Equals(key, StringComparison.OrdinalIgnoreCase)).Name };
    }
}

internal sealed class RepositoryNamespace
{
    private readonly Dictionary<string, RepositoryClass> _classes = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, JsonElement> _methods = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, Dictionary<string, (CimType, bool)>> _types = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, Dictionary<string, (CimType, bool)>> _in = new(StringComparer.OrdinalIgnoreCase);

    internal RepositoryNamespace(RepositoryHost host, string path, JsonElement entry, string source)
    {
        Host = host;
        Path = path;
        if (entry.ValueKind != JsonValueKind.Object)
            return;
        var keys = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        foreach (var item in entry.EnumerateObject())
        {
            if (item.Name.Equals("__types", StringComparison.OrdinalIgnoreCase) || item.Name.Equals("__in", StringComparison.OrdinalIgnoreCase))
                foreach (var type in item.Value.EnumerateObject())
                    (item.Name.Equals("__in", StringComparison.OrdinalIgnoreCase) ? _in : _types)[type.Name] = type.Value.EnumerateObject()
                        .ToDictionary(p => p.Name, p => CimValue.Parse(p.Value.GetString()), StringComparer.OrdinalIgnoreCase);
            else if (item.Name.Equals("__keys", StringComparison.OrdinalIgnoreCase))
                foreach (var key in item.Value.EnumerateObject())
                    keys[key.Name] = key.Value.EnumerateArray().Select(k => k.GetString()).ToArray();
            else if (item.Name.Equals("__methods", StringComparison.OrdinalIgnoreCase))
                foreach (var method in item.Value.EnumerateObject())
                    _methods[method.Name] = method.Value.Clone();
        }
        foreach (var item in entry.EnumerateObject().Where(i => !i.Name.StartsWith("__") && i.Value.ValueKind == JsonValueKind.Array))
        {
            try
            {
                _classes[item.Name] = ReadClass(item.Name, item.Value.EnumerateArray().ToList(), keys.GetValueOrDefault(item.Name));
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidOperationException || e is ArgumentException)
            {
                throw new InvalidDataException($"{source}: {host.ServerName} {path}:{item.Name}: {e.Message}", e);
            }
        }
    }

    internal RepositoryHost Host { get; }

    /// <summary>The __NAMESPACE of this namespace's objects, e.g. root\cimv2.</summary>
    internal string Path { get; }

    /// <summary>A class of the repository; __NAMESPACE lists the namespaces below this one.</summary>
    internal RepositoryClass FindClass(string name)
    {
        if (_classes.TryGetValue(name ?? string.Empty, out var found))
            return found;
        if (!"__NAMESPACE".Equals(name, StringComparison.OrdinalIgnoreCase))
            return null;
        var result = new RepositoryClass(this, "__NAMESPACE", new List<PropertyDef> { new("Name", CimType.String, false) }, null);
        foreach (var child in Host.Children(Path))
            result.Instances.Add(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { ["Name"] = child });
        return result;
    }

    internal RepositoryClass GetClass(string name, string operation) =>
        FindClass(name) ?? throw new ManagementException(ManagementStatus.InvalidClass, operation, name);

    /// <summary>What ManagementObject.Get does: the class object for a class path, else a copy of the instance.</summary>
    internal WbemObject Get(ManagementPath path)
    {
        var found = FindClass(path.ClassName) ?? throw new ManagementException(ManagementStatus.NotFound, "GetObject", path.Path);
        if (path.IsClass)
            return found.Snapshot(null);
        lock (Repository.Sync)
            return found.Snapshot(found.FindInstance(path) ?? throw new ManagementException(ManagementStatus.NotFound, "GetObject", path.Path));
    }

    /// <summary>
    /// ASSOCIATORS OF: the objects that association instances (of assocClass when given) tie to self through self's
    /// reference (named role when given) and another one (named resultRole when given), of resultClass when given;
    /// each object once.
    /// </summary>
    internal List<WbemObject> Associators(WbemObject self, string resultClass, string assocClass, string resultRole, string role)
    {
        var result = new List<WbemObject>();
        var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var (association, instance) in Links(self, assocClass, role))
            foreach (var reference in association.Properties.Where(p => p.Type == CimType.Reference && !p.IsArray))
            {
                if (resultRole != null && !reference.Name.Equals(resultRole, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (instance.GetValueOrDefault(reference.Name) is not string target || RefersTo(target, self))
                    continue;
                var path = new ManagementPath(target);
                var space = path.NamespacePath.Length == 0 ? this : Host.FindNamespace(path.NamespacePath);
                var targetClass = space?.FindClass(path.ClassName);
                // resultClass matches only the exact class name because these classes have no
                // inheritance, unlike ASSOCIATORS OF in WQL, where ResultClass also admits classes
                // derived from the one named.
                if (targetClass == null || (resultClass != null && !targetClass.Name.Equals(resultClass, StringComparison.OrdinalIgnoreCase)))
                    continue;
                Dictionary<string, object> found;
                lock (Repository.Sync)
                    found = targetClass.FindInstance(path);
                if (found != null && seen.Add(targetClass.Name + ":" + path.RelativePath))
                    lock (Repository.Sync)
                        result.Add(targetClass.Snapshot(found));
            }
        return result;
    }

    /// <summary>REFERENCES OF: the association instances (of assocClass when given) that refer to self.</summary>
    internal List<WbemObject> References(WbemObject self, string assocClass, string role)
    {
        var result = new List<WbemObject>();
        foreach (var (association, instance) in Links(self, assocClass, role))
            lock (Repository.Sync)
                result.Add(association.Snapshot(instance));
        return result;
    }

    private IEnumerable<(RepositoryClass, Dictionary<string, object>)> Links(WbemObject self, string assocClass, string role)
    {
        var links = new List<(RepositoryClass, Dictionary<string, object>)>();
        if (self.RelativePath == null)
            return links;
        lock (Repository.Sync)
            foreach (var association in _classes.Values.Where(c => c.IsAssociation &&
                         (assocClass == null || c.Name.Equals(assocClass, StringComparison.OrdinalIgnoreCase))))
                foreach (var instance in association.Instances)
                    if (association.Properties.Any(p => p.Type == CimType.Reference && !p.IsArray &&
                                                        (role == null || p.Name.Equals(role, StringComparison.OrdinalIgnoreCase)) &&
                                                        instance.GetValueOrDefault(p.Name) is string target && RefersTo(target, self)))
                        links.Add((association, instance));
        return links;
    }

    private static bool RefersTo(string reference, WbemObject self)
    {
        var path = new ManagementPath(reference);
        if (!path.ClassName.Equals(self.ClassName, StringComparison.OrdinalIgnoreCase) ||
            (path.NamespacePath.Length > 0 && !path.NamespacePath.Equals(self.Namespace.Path, StringComparison.OrdinalIgnoreCase)))
            return false;
        return string.Equals(path.RelativePath, new ManagementPath(self.RelativePath).RelativePath, StringComparison.OrdinalIgnoreCase) ||
               (path.Keys.Count == 1 && path.Keys[0].Name == null && self.Keys.Length == 1 &&
                CimValue.KeyEquals(self.Get(self.Keys[0]), self.Find(self.Keys[0]), path.Keys[0].Value));
    }

    internal bool HasMethod(string className, string method) => _methods.ContainsKey(className + "." + method);

    /// <summary>The in parameters of a method as "__in" declares them, without values.</summary>
    internal WbemObject InParameters(string className, string method)
    {
        var result = new WbemObject("__PARAMETERS", null, null, false);
        foreach (var (name, (type, isArray)) in _in.GetValueOrDefault(className + "." + method) ?? new())
            result.Add(new PropertyDef(name, type, isArray), null);
        return result;
    }

    /// <summary>
    /// A method of "__methods": its out parameters, or those of the first case whose "when" values equal the in
    /// parameters; that case's "set" writes in parameters (or given values) into the target instance.
    /// </summary>
    internal WbemObject Invoke(WbemObject target, string method, WbemObject inParameters)
    {
        var name = target.ClassName + "." + method;
        // No provider code runs: the result comes only from the file's "__methods" entry, so a
        // method the class defines in WMI but the file does not list throws InvalidMethod here.
        if (!_methods.TryGetValue(name, out var entry))
            throw new ManagementException(ManagementStatus.InvalidMethod, "ExecMethod", name);
        var output = entry;
        if (entry.ValueKind == JsonValueKind.Array)
        {
            var chosen = entry.EnumerateArray().FirstOrDefault(c => !c.TryGetProperty("when", out var when) ||
                when.EnumerateObject().All(w => Equal(inParameters?.Get(w.Name), w.Value)));
            if (chosen.ValueKind != JsonValueKind.Object)
                throw new ManagementException(ManagementStatus.InvalidParameter, "ExecMethod", name);
            if (chosen.TryGetProperty("set", out var set) && !target.IsClass)
                Apply(target, set, inParameters);
            chosen.TryGetProperty("out", out output);
        }
        return Build("__PARAMETERS", output, name);
    }

    private static bool Equal(object actual, JsonElement expected) =>
        expected.ValueKind == JsonValueKind.Null
            ? actual == null
            : string.Equals(Convert.ToString(actual, System.Globalization.CultureInfo.InvariantCulture),
                expected.ValueKind == JsonValueKind.String ? expected.GetString() : expected.GetRawText(), StringComparison.OrdinalIgnoreCase);

    private void Apply(WbemObject target, JsonElement set, WbemObject inParameters)
    {
        var owner = GetClass(target.ClassName, "ExecMethod");
        lock (Repository.Sync)
        {
            var instance = target.RelativePath == null ? null : owner.FindInstance(new ManagementPath(target.RelativePath));
            if (instance == null)
                throw new ManagementException(ManagementStatus.NotFound, "ExecMethod", target.RelativePath);
            foreach (var change in set.EnumerateObject())
            {
                var property = owner.Find(change.Name) ??
                               throw new ManagementException(ManagementStatus.NotFound, "ExecMethod", owner.Name + "." + change.Name);
                var parameter = change.Value.ValueKind == JsonValueKind.String ? inParameters?.Find(change.Value.GetString()) : null;
                instance[property.Name] = parameter != null
                    ? CimValue.Coerce(inParameters.Get(parameter.Name), property)
                    : CimValue.FromJson(change.Value, property, this);
            }
        }
    }

    /// <summary>An object outside the classes (embedded value, method parameters), typed by "__types" under typesKey.</summary>
    internal WbemObject Build(string className, JsonElement values, string typesKey)
    {
        var result = new WbemObject(className, null, null, false);
        if (values.ValueKind != JsonValueKind.Object)
            return result;
        var declared = _types.GetValueOrDefault(typesKey ?? className);
        foreach (var value in values.EnumerateObject().Where(v => v.Name != "__CLASS"))
        {
            var (type, isArray) = declared != null && declared.TryGetValue(value.Name, out var known) ? known : CimValue.Infer(new[] { value.Value });
            var property = new PropertyDef(value.Name, type, isArray);
            result.Add(property, CimValue.FromJson(value.Value, property, this));
        }
        return result;
    }

    private RepositoryClass ReadClass(string name, List<JsonElement> instances, string[] keys)
    {
        var declared = _types.GetValueOrDefault(name) ?? new Dictionary<string, (CimType, bool)>();
        var names = new List<string>();
        foreach (var instance in instances)
            foreach (var property in instance.EnumerateObject())
                if (!names.Contains(property.Name, StringComparer.OrdinalIgnoreCase))
                    names.Add(property.Name);
        names.AddRange(declared.Keys.Where(k => !names.Contains(k, StringComparer.OrdinalIgnoreCase)));
        var properties = names.Select(n => declared.TryGetValue(n, out var known)
            ? new PropertyDef(n, known.Item1, known.Item2)
            : Infer(n, instances)).ToList();
        var result = new RepositoryClass(this, name, properties, keys);
        foreach (var instance in instances)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var property in instance.EnumerateObject())
            {
                var definition = result.Find(property.Name);
                values[definition.Name] = CimValue.FromJson(property.Value, definition, this);
            }
            result.Instances.Add(values);
        }
        return result;
    }

    private static PropertyDef Infer(string name, List<JsonElement> instances)
    {
        var values = instances.Select(i => i.EnumerateObject().FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
            .Where(p => p.Value.ValueKind != JsonValueKind.Undefined).Select(p => p.Value);
        var (type, isArray) = CimValue.Infer(values);
        return new PropertyDef(name, type, isArray);
    }
}
