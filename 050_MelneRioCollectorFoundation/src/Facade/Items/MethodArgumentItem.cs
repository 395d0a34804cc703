namespace MelneRio.Collector.Foundation.Facade.Items;

/// <summary>
/// An argument of a method call: the prototype's description and the value set for the call.
/// </summary>
public class MethodArgumentItem : IFieldMethodArgument
{
    public bool IsIn { get; init; }
    public bool IsOut { get; init; }
    public bool IsArray { get; init; }
    public string Name { get; init; } = null!;
    public EMemberType Type { get; init; }
    public EMeta Meta { get; init; } = EMeta.None;
    public object? Value { get; set; }

    /// <summary>
    /// A new argument described like the prototype, with no value yet.
    /// </summary>
    public static MethodArgumentItem FromPrototype(IMethodArgumentPrototype prototype)
        => new()
        {
            IsIn = prototype.IsIn,
            IsOut = prototype.IsOut,
            IsArray = prototype.IsArray,
            Name = prototype.Name,
            Type = prototype.Type,
            Meta = prototype.Meta,
        };
}
