/*
 * Holds one method argument: its in and out flags, array flag, name, member type, meta and a
 * settable value.
 */
using System.Runtime.InteropServices;

namespace MelneRio.Collector.Vcf.Proxy.Items;

/// <summary>
/// ClassInterfaceType.None stops COM from generating a class interface, so clients reach it only
/// through IFieldMethodArgument.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class FieldMethodArgument : IFieldMethodArgument
{
    public FieldMethodArgument(bool isIn, bool isOut, bool isArray, string name, EMemberType type, EMeta meta, object value)
    {
        IsIn = isIn;
        IsOut = isOut;
        IsArray = isArray;
        Name = name;
        Type = type;
        Meta = meta;
        Value = value;
    }

    public bool IsIn { get; }

    public bool IsOut { get; }

    public bool IsArray { get; }

    public string Name { get; }

    public EMemberType Type { get; }

    public EMeta Meta { get; }

    public object Value { get; set; }
}
