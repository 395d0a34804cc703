/*
 * Tells nullable analysis a parameter is non-null when the method returns ReturnValue.
 */
namespace System.Diagnostics.CodeAnalysis;

[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
internal sealed class NotNullWhenAttribute
    : Attribute
{
    public NotNullWhenAttribute(bool returnValue) =>
        ReturnValue = returnValue;

    public bool ReturnValue { get; }
}
