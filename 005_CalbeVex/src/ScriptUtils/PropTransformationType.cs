namespace ScriptUtils
{
    /// <summary>
    /// Whether a grouping expression is a bare property name (its value is the group) or an expression to compile.
    /// </summary>
    public enum PropTransformationType : byte
    {
        NoTransform = 0,
        ToType = 1
    }
}
