namespace Cyleno.Reporter.Shared.Loggers.Attributes;

/// <summary>
/// Names the logger of the class it marks (e.g. "PublicAPI.Vb365JobsManager").
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class LoggerNameAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}
