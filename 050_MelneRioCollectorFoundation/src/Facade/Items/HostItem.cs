namespace MelneRio.Collector.Foundation.Facade.Items;

/// <summary>
/// A host of the host pool, known by name; "." and "localhost" and this machine's name are the local host.
/// </summary>
public class HostItem : IHost
{
    public Guid Id { get; init; } = Guid.NewGuid();

    public string Name { get; set; } = null!;

    public bool isLocal => Name is "." or "localhost" || string.Equals(Name, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
}
