/*
 * Property with access flags: Value checks CanRead and CanWrite and throws INVALID_OPERATION when
 * the flag is off, while ItemValue reads and writes the same storage with no check. Reset copies
 * Default into ItemValue, and IsArray and IsDefault both inspect ItemValue.
 */
using MelneRio.Enums;
using MelneRio.Net;

namespace MelneRio.Collector.Foundation.Facade.Items;

public class PropertyItem :
    IProperty
{
    public string Name { get; set; } = null!;
    /// <summary>
    /// Each instance gets a new identifier unless one is supplied at initialization.
    /// </summary>
    public Guid Uid { get; init; } = Guid.NewGuid();

    public bool CanRead { get; set; } = true;
    public bool CanWrite { get; set; } = true;
    public EPropertyType Type { get; set; } = EPropertyType.Other;

    public object Value
    {
        get => CanRead
                   ? ItemValue
                   : throw new HResultException($"Property[{Name}] cannot be read", HResult.INVALID_OPERATION);
        set
        {
            if (!CanWrite)
                throw new HResultException($"Property[{Name}] cannot be written", HResult.INVALID_OPERATION);
            ItemValue = value;
        }
    }
    public object? ItemValue { get; set; }
    public object? Default { get; set; }

    public bool IsArray => ItemValue is Array;
    public void Reset()
        => ItemValue = Default;
    public bool IsDefault => ItemValue == Default;
}
