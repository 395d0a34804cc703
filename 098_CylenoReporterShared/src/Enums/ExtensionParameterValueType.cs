namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Value kind of an extension parameter type, stored in ExtensionParameterType.ValueType. The
    /// numbers are the ones the ExtensionParameterValueTypeMigration writes: 0 for the rest,
    /// 2 for CheckCombo, 4 for Interval and Spinner, 5 for Numeric, 6 for CheckBox.
    /// </summary>
    public enum ExtensionParameterValueType
    {
        Single = 0,
        Multiple = 2,
        Interval = 4,
        Numeric = 5,
        Boolean = 6,
    }
}
