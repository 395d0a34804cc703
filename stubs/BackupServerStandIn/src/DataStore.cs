// Stands in for the backup server's data service: the objects it serves, read from a JSON data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Text.Json;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace BackupServerStandIn;

/// <summary>
/// The data file holds, per object class of the data service, one object (a singleton such as
/// BackupServer) or an array of objects, each in the protobuf JSON form of that class (e.g.
/// "SbJob": [{"key": {"instanceUid": "..."}, "name": "Nightly"}]). "Accounts" lists the OS accounts
/// ({"name", "password"}) that the token endpoint accepts.
/// </summary>
public sealed class DataStore
{
    private readonly Dictionary<string, List<IMessage>> _objects = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, string> _accounts = new(StringComparer.OrdinalIgnoreCase);

    public static DataStore Load(string path) => Parse(File.ReadAllText(path));

    public static DataStore Parse(string json)
    {
        var store = new DataStore();
        using var document = JsonDocument.Parse(json, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
        foreach (var property in document.RootElement.EnumerateObject())
        {
            if (property.Name.Equals("Accounts", StringComparison.OrdinalIgnoreCase))
            {
                foreach (var account in property.Value.EnumerateArray())
                    store._accounts[account.GetProperty("name").GetString()!] = account.GetProperty("password").GetString()!;
                continue;
            }

            var descriptor = DescriptorOf(property.Name)
                ?? throw new InvalidDataException($"The data service has no object class '{property.Name}'");
            var items = property.Value.ValueKind == JsonValueKind.Array ? property.Value.EnumerateArray().ToList() : [property.Value];
            store._objects[property.Name] = items.Select(item => JsonParser.Default.Parse(item.GetRawText(), descriptor)).ToList();
        }

        return store;
    }

    /// <summary>
    /// The message class of that name in the data service's namespace (pelrinor).
    /// </summary>
    private static MessageDescriptor? DescriptorOf(string className) =>
        typeof(pelrinor.BackupServer).Assembly.GetType("pelrinor." + className, false, true)
            ?.GetProperty("Descriptor")?.GetValue(null) as MessageDescriptor;

    public IReadOnlyList<T> All<T>(string className) where T : IMessage =>
        _objects.TryGetValue(className, out var items) ? items.Cast<T>().ToList() : [];

    public bool IsAccount(string name, string password) =>
        _accounts.TryGetValue(name, out var expected) && expected == password;

    /// <summary>
    /// The object whose key (instance uid) is id.
    /// </summary>
    public T? ById<T>(string className, string id) where T : class, IMessage =>
        All<T>(className).FirstOrDefault(item => string.Equals(KeyOf(item), id, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// The objects of the class that the filter selects, in data file order.
    /// </summary>
    public IEnumerable<T> Select<T>(string className, pelrinor.GeneralFilter filter) where T : IMessage =>
        All<T>(className).Where(item => Filter.Matches(item, filter));

    /// <summary>
    /// How many objects of the class have a usn within [from, to] (to 0: no upper bound); a class
    /// without usn counts all its objects.
    /// </summary>
    public int Count(string className, long from, long to) =>
        _objects.TryGetValue(className, out var items)
            ? items.Count(item => Usn(item) is not { } usn || (usn >= from && (to == 0 || usn <= to)))
            : 0;

    private static long? Usn(IMessage item) =>
        item.Descriptor.FindFieldByName("usn") is { } field ? Convert.ToInt64(field.Accessor.GetValue(item), CultureInfo.InvariantCulture) : null;

    private static string? KeyOf(IMessage item) =>
        item.Descriptor.FindFieldByName("key") is { } key && key.Accessor.GetValue(item) is IMessage keyValue
            ? Filter.Text(keyValue, keyValue.Descriptor.Fields.InFieldNumberOrder()[0])
            : null;
}
