using System.Xml.Serialization;

namespace Cyleno.Reporter.ReportProcessing.Models;

// If you need to add logic in CustomFilter then crate new type - do not expand this.
public enum CustomFilterCondition
{
    /// <summary>
    ///     Unspecified filter condition type.
    /// </summary>
    None,

    /// <summary>
    ///     Equals filter condition.
    /// </summary>
    Equals,

    /// <summary>
    ///     Notequals filter condition.
    /// </summary>
    Notequals,

    /// <summary>
    ///     Startswith filter condition.
    /// </summary>
    Startswith,

    /// <summary>
    ///     Endswith filter condition.
    /// </summary>
    Endswith,

    /// <summary>
    ///     Contains filter condition.
    /// </summary>
    Contains,

    /// <summary>
    ///     Notcontains filter condition.
    /// </summary>
    Notcontains,

    /// <summary>
    ///     Numequals filter condition.
    /// </summary>
    Numequals,

    /// <summary>
    ///     Numnotequals filter condition.
    /// </summary>
    Numnotequals,

    /// <summary>
    ///     Nummore filter condition.
    /// </summary>
    Nummore,

    /// <summary>
    ///     Numless filter condition.
    /// </summary>
    Numless,

    /// <summary>
    ///     Nummoreequals filter condition.
    /// </summary>
    Nummoreequals,

    /// <summary>
    ///     Numlessequals filter condition.
    /// </summary>
    Numlessequals,

    /// <summary>
    ///     Dateequals filter condition.
    /// </summary>
    Dateequals,

    /// <summary>
    ///     Datenotequals filter condition.
    /// </summary>
    Datenotequals,

    /// <summary>
    ///     Datemore filter condition.
    /// </summary>
    Datemore,

    /// <summary>
    ///     Dateless filter condition.
    /// </summary>
    Dateless,

    /// <summary>
    ///     Datemoreequals filter condition.
    /// </summary>
    Datemoreequals,

    /// <summary>
    ///     Datelessequals filter condition.
    /// </summary>
    Datelessequals
}

/// <summary>
/// None is implicitly 0, while And and Or are pinned to 1 and 2, so default(CustomFilterOperator)
/// is None. These are single choices, not flags: And | Or gives 3, which names no member. Any
/// member added later gets a number that does not depend on the order And and Or are written in.
/// </summary>
public enum CustomFilterOperator
{
    /// <summary>
    ///     Unspecified filter operator.
    /// </summary>
    None,

    /// <summary>
    ///     And filter operator.
    /// </summary>
    And = 1,

    /// <summary>
    ///     Or filter operator.
    /// </summary>
    Or = 2
}
