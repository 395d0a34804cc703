namespace MelneRio.Reporter.DocGen.Interfaces;

/// <summary>
/// Specifies type of an <see cref="IGroupData"/> object.
/// </summary>
public enum GroupDataType
{
    /// <summary>
    /// Undefined object type. Any consumer of this interface should not process objects of this type.
    /// </summary>
    None,

    /// <summary>
    /// Represents a data group definition.
    /// </summary>
    Group,

    /// <summary>
    /// Represents a data source definition.
    /// </summary>
    Source
}

/// <summary>
/// Represents a tree of data groups to be exported to a PDF report.
/// </summary>
public interface IGroupData : IDisposable
{
    /// <summary>
    /// Gets the type of an <see cref="IGroupData"/> object.
    /// </summary>
    GroupDataType Type { get; }

    /// <summary>
    /// Gets an <see cref="IGroupData"/> object itself.
    /// </summary>
    object Data { get; }
}
